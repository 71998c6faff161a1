/*
 * Holds a string table for localized text. Start runs after the components' Awake calls, so
 * GameEntry can find the resource component; when an asset name is set, Start asks that component
 * to load the dictionary asynchronously. The success callback parses the text into the table and
 * then unloads the asset. The failure callback only logs, so the table stays empty.
 */
using GameFramework;
using GameFramework.Resource;
using System.Collections.Generic;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 本地化组件。Its dictionary is a text asset of "key=value" lines, loaded through the resource component at
    /// start.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class LocalizationComponent : GameFrameworkComponent
    {
        /// <summary>
        /// Filled only by ParseDictionary; later parses add to or overwrite earlier entries, and
        /// nothing removes them.
        /// </summary>
        private readonly Dictionary<string, string> m_Dictionary = new Dictionary<string, string>();
        private ResourceComponent m_ResourceComponent = null;

        [SerializeField]
        private string m_DictionaryAssetName = "Assets/Localization/Dictionary.txt";

        private void Start()
        {
            m_ResourceComponent = GameEntry.GetComponent<ResourceComponent>();
            if (m_ResourceComponent == null)
            {
                Log.Fatal("Resource component is invalid.");
                return;
            }

            // An empty asset name skips loading, so the table stays empty unless ParseDictionary
            // is called directly.
            if (!string.IsNullOrEmpty(m_DictionaryAssetName))
            {
                m_ResourceComponent.LoadAsset(m_DictionaryAssetName, new LoadAssetCallbacks(LoadDictionarySuccessCallback, LoadDictionaryFailureCallback));
            }
        }

        /// <summary>
        /// 根据字典主键获取字典内容字符串。A missing key gives "&lt;NoKey&gt;" followed by the key.
        /// </summary>
        /// <param name="key">字典主键。</param>
        /// <returns>要获取的字典内容字符串。</returns>
        public string GetString(string key)
        {
            // A null key makes TryGetValue throw ArgumentNullException instead of returning the
            // fallback text.
            return m_Dictionary.TryGetValue(key, out string value) ? value : string.Format("<NoKey>{0}", key);
        }

        /// <summary>
        /// 解析字典：each "key=value" line adds or replaces an entry.
        /// </summary>
        /// <param name="dictionaryString">要解析的字典字符串。</param>
        public void ParseDictionary(string dictionaryString)
        {
            foreach (string line in dictionaryString.Split('\n'))
            {
                int index = line.IndexOf('=');
                // index > 0 skips lines with no '=' and lines that start with it. Only the first
                // '=' splits a line, so "a=b=c" gives the key "a" and the value "b=c".
                if (index > 0)
                {
                    // Trim removes the spaces and the '\r' left by Windows line endings: " title =
                    // Hello \r" stores the key "title" with the value "Hello".
                    m_Dictionary[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
        }

        private void LoadDictionarySuccessCallback(string dictionaryAssetName, object dictionaryAsset, float duration, object userData)
        {
            ParseDictionary(((TextAsset)dictionaryAsset).text);
            // The parsed strings now live in the table, so the text asset is handed back at once.
            m_ResourceComponent.UnloadAsset(dictionaryAsset);
        }

        private void LoadDictionaryFailureCallback(string dictionaryAssetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            Log.Error(string.Format("Load dictionary '{0}' failure, status '{1}', error message '{2}'.", dictionaryAssetName, status, errorMessage));
        }
    }
}
