//------------------------------------------------------------
// Description : 下拉菜单扩展组件。
//------------------------------------------------------------
using System;
using System.Collections;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = System.Object;

namespace GameFramework.UI.Extension
{
    public class DropDownExt : Dropdown
    {
        /// <summary>
        /// When true, picking the already selected item still fires onValueChanged with the same
        /// index; otherwise only a different index is assigned to value.
        /// </summary>
        [SerializeField] private bool isAlwaysCallBack;
        /// <summary>
        /// Raised at the end of Show, after every item toggle has been rewired.
        /// </summary>
        public Action OnShowDropListHandler;
        
        /// <summary>
        /// Declared with new, so it hides Dropdown.Show only for calls through a DropDownExt
        /// reference; OnPointerClick below calls it.
        /// </summary>
        public new void Show()
        {
            base.Show();
            //清除onValueChange监听
            var toggleArr = transform.Find("Dropdown List/Viewport/Content").GetComponentsInChildren<Toggle>(false);
            for (int i = 0; i < toggleArr.Length; i++)
            {
                var toggle = toggleArr[i];
                // The stock listeners are removed and each toggle is cleared before the new
                // listener is attached, so setting isOn to false does not trigger OnSelectItemExt.
                toggle.onValueChanged.RemoveAllListeners();
                toggle.isOn = false;
                toggle.onValueChanged.AddListener(isOn => OnSelectItemExt(toggle));
            }
            OnShowDropListHandler?.Invoke();
        }

        /// <summary>
        /// 选中下拉项时的处理。
        /// </summary>
        /// <param name="toggle"></param>
        void OnSelectItemExt(Toggle toggle)
        {
            // A toggle switched off is forced back on. That raises onValueChanged again with isOn
            // true, so the selection is handled by the re-entrant call.
            if (!toggle.isOn)
            {
                toggle.isOn = true;
                return;
            }
            
            int selectedIndex = -1;
            Transform tf = toggle.transform;
            Transform parent = tf.parent;
            // The sibling position gives the option index. Example: an item at child 3 maps to
            // option 2.
            for (int i = 0; i < parent.childCount; i++)
            {
                if (parent.GetChild(i) == tf)
                {
                    //减1 必须的 因为这里子物体 包含了一个 template 模板
                    selectedIndex = i - 1;
                    break;
                }
            }

            // A toggle that is the first child or not found selects nothing and leaves the list
            // open.
            if (selectedIndex < 0)
            {
                return;
            }

            if (value == selectedIndex && isAlwaysCallBack)
            {
                onValueChanged.Invoke(value);
            }
            else
            {
                value = selectedIndex;
            }
            //关闭列表
            Hide();
        }
        /// <summary>
        /// Replaces Dropdown's own click handling, so a click opens the list only through this
        /// Show.
        /// </summary>
        public override void OnPointerClick(PointerEventData eventData)
        {
            // 避免 下拉两次的情况
            Show();
        }

        /// <summary>
        /// Rebuilds options from the Lua table's values in enumeration order, one text option per
        /// value.
        /// </summary>
        public void AddOptionData(LuaTable data)
        {
            options.Clear();
            foreach (DictionaryEntry one in data.ToDictTable())
            {
                Debug.Log(one.Value);
                OptionData option = new OptionData();
                option.text = one.Value.ToString();
                options.Add(option);
            }
        }
        
        public void AddOptionImageData(LuaTable data)
        {
            options.Clear();
            foreach (DictionaryEntry one in data.ToDictTable())
            {
                OptionData option = new OptionData();
                // A value that is not a Sprite gives an option with a null image.
                option.image = one.Value as Sprite;
                options.Add(option);
            }
        }
    }
}
