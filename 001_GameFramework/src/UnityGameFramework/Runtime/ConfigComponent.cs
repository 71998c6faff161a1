/*
 * Loads two config text assets asynchronously through the resource component. The build info text
 * is parsed as JSON into m_BuildInfo, and the default dictionary text is passed to the
 * localization component. Both loads share one failure callback, which only writes to the log.
 * Until the build info has loaded and parsed, BuildInfo is null, and GetLaunchWebUrl and IsResolve
 * fall back to null and false. The form fields are only references set in the inspector.
 */
using GameFramework;
using GameFramework.Config;
using GameFramework.Resource;
using System;
using System.Text.Json;
using UnityEngine;

namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 配置组件。It reads the build information from its config text and holds the scene's
    /// configuration: the device model config and the forms shown before resources are ready.
    /// </summary>
    [DisallowMultipleComponent]
    public sealed class ConfigComponent : GameFrameworkComponent
    {
        /// <summary>
        /// This is the asset name passed to the resource component; the default dictionary name
        /// below is used the same way.
        /// </summary>
        [SerializeField]
        private string m_BuildInfoAssetName = "Assets/Configs/BuildInfo.txt";

        [SerializeField]
        private string m_DefaultDictionaryAssetName = "Assets/Configs/DefaultDictionary.txt";

        [SerializeField]
        private DeviceModelConfig m_DeviceModelConfig = DeviceModelConfig.Low;

        [SerializeField]
        private GameObject m_UpdateResourceFormTemplate = null;

        [SerializeField]
        private GameObject m_DialogForm = null;

        /// <summary>
        /// Set only by OnLoadBuildInfoSuccess after a successful parse; a load or parse failure
        /// leaves it unchanged.
        /// </summary>
        private BuildInfo m_BuildInfo = null;

        /// <summary>
        /// 获取构建信息，读取完成前为空。
        /// </summary>
        public BuildInfo BuildInfo
        {
            get
            {
                return m_BuildInfo;
            }
        }

        /// <summary>
        /// 获取设备机型配置。
        /// </summary>
        public DeviceModelConfig DeviceModelConfig
        {
            get
            {
                return m_DeviceModelConfig;
            }
        }

        /// <summary>
        /// 获取或设置资源更新界面模板。
        /// </summary>
        public GameObject UpdateResourceFormTemplate
        {
            get
            {
                return m_UpdateResourceFormTemplate;
            }
            set
            {
                m_UpdateResourceFormTemplate = value;
            }
        }

        /// <summary>
        /// 获取或设置对话框界面。
        /// </summary>
        public GameObject DialogForm
        {
            get
            {
                return m_DialogForm;
            }
            set
            {
                m_DialogForm = value;
            }
        }

        /// <summary>
        /// 初始化构建信息：通过资源组件加载构建信息配置文本并读取，失败时写入日志。
        /// </summary>
        public void InitBuildInfo()
        {
            // The load finishes later, so BuildInfo may still be null right after this returns.
            GameEntry.GetComponent<ResourceComponent>().LoadAsset(m_BuildInfoAssetName, new LoadAssetCallbacks(OnLoadBuildInfoSuccess, OnLoadConfigFailure));
        }

        /// <summary>
        /// 初始化默认字典：通过资源组件加载默认字典配置文本并交给本地化组件，失败时写入日志。
        /// </summary>
        public void InitDefaultDictionary()
        {
            GameEntry.GetComponent<ResourceComponent>().LoadAsset(m_DefaultDictionaryAssetName, new LoadAssetCallbacks(OnLoadDefaultDictionarySuccess, OnLoadConfigFailure));
        }

        /// <summary>
        /// 获取启动网页地址。
        /// </summary>
        /// <returns>构建信息中的启动网页地址，尚无构建信息时为空。</returns>
        public string GetLaunchWebUrl()
        {
            // Example: if called before the build info has loaded, this returns null instead of
            // throwing.
            return m_BuildInfo != null ? m_BuildInfo.LaunchWebUrl : null;
        }

        /// <summary>
        /// 获取是否解析。
        /// </summary>
        /// <returns>构建信息中的是否解析，尚无构建信息时为假。</returns>
        public bool IsResolve()
        {
            // The null check comes first, so with no build info this yields false without reading
            // Resolve.
            return m_BuildInfo != null && m_BuildInfo.Resolve;
        }

        private void OnLoadBuildInfoSuccess(string assetName, object asset, float duration, object userData)
        {
            try
            {
                // A cast or JSON error throws here and goes to the catch, so m_BuildInfo keeps its
                // previous value.
                m_BuildInfo = JsonSerializer.Deserialize<BuildInfo>(((TextAsset)asset).text);
            }
            catch (Exception exception)
            {
                Log.Error(string.Format("Can not parse build info from '{0}': {1}", assetName, exception.Message));
            }
            finally
            {
                // Runs whether parsing succeeds or fails; the text has already been read, so the
                // asset is no longer needed.
                GameEntry.GetComponent<ResourceComponent>().UnloadAsset(asset);
            }
        }

        private void OnLoadDefaultDictionarySuccess(string assetName, object asset, float duration, object userData)
        {
            // The text is read from the asset and parsed before the asset is unloaded on the next
            // line.
            GameEntry.GetComponent<LocalizationComponent>().ParseDictionary(((TextAsset)asset).text);
            GameEntry.GetComponent<ResourceComponent>().UnloadAsset(asset);
        }

        private void OnLoadConfigFailure(string assetName, LoadResourceStatus status, string errorMessage, object userData)
        {
            // Only the asset name and message are logged; the status is not included.
            Log.Error(string.Format("Can not load config '{0}': {1}", assetName, errorMessage));
        }
    }
}
