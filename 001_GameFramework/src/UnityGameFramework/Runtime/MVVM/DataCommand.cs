/*
 * Hooks a UI event up to the component's Invoke call and can later unhook it. AddEvent picks a
 * route by Type. Submit adds a listener to Button.onClick, and any other type adds a new entry for
 * that event ID to Trigger.triggers. The listener or entry it adds is kept in a private field so
 * RemoveEvent can detach that same object, which means AddEvent has to run first.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityGameFramework.Runtime.MVVM
{
    /// <summary>
    /// 数据命令。
    /// </summary>
    public partial class DataCommand:MonoBehaviour
    {
        
        /// <summary>
        /// 命令名称。
        /// </summary>
        public string Command;
        
        /// <summary>
        /// 事件类型。
        /// </summary>
        public EventTriggerType Type = EventTriggerType.Submit;
        
        /// <summary>
        /// 事件参数。
        /// </summary>
        public string[] Parameters;

        /// <summary>
        /// 目标按钮。
        /// </summary>
        public Button Button;
        
        /// <summary>
        /// 事件触发器。
        /// </summary>
        public EventTrigger Trigger;

        /// <summary>
        /// 已添加的按下回调。
        /// </summary>
        private UnityAction m_ClickAction;

        /// <summary>
        /// 已添加的触发器条目。
        /// </summary>
        private EventTrigger.Entry m_TriggerEntry;

        /// <summary>
        /// 增加事件。
        /// </summary>
        public void AddEvent()
        {
            // Nothing is attached unless Command is non-empty and Parameters holds at least one
            // element. A null array, an empty array or an empty Command all leave the fields
            // unset, so a later RemoveEvent finds nothing to detach.
            if (Parameters == null || Parameters.Length <= 0 || string.IsNullOrEmpty(Command))
            {
                return;
            }

            switch (Type)
            {
                // 按下。
                case EventTriggerType.Submit:
                {
                    if (Button == null)
                    {
                        return;
                    }
                    // 对按钮增加一个按下触发器。
                    m_ClickAction = delegate { Invoke(); };
                    // The delegate is stored before it is added because RemoveListener needs the
                    // same delegate instance to remove it.
                    Button.onClick.AddListener(m_ClickAction);
                    break;
                }
                default:
                {
                    // 对按钮的触发器增加指定事件。
                    UnityAction<BaseEventData> action = eventData => Invoke();

                    if (Trigger == null)
                    {
                        return;
                    }

                    m_TriggerEntry = new EventTrigger.Entry
                    {
                        eventID = Type
                    };
                    m_TriggerEntry.callback.AddListener(action);
                    // The entry itself is stored, not just its callback, so RemoveEvent can remove
                    // it from the list by reference.
                    Trigger.triggers.Add(m_TriggerEntry);
                    break;
                }
            }

        }
        
        /// <summary>
        /// 移除事件。
        /// </summary>
        public void RemoveEvent()
        {
            if (Type == EventTriggerType.Submit && Button == null)
            {
                return;
            }

            // The branch follows the current Type. For example, if Type was PointerClick during
            // AddEvent and is Submit now, only onClick is examined and the trigger entry stays in
            // the list.
            switch (Type)
            {
                // 按下事件。
                case EventTriggerType.Submit:
                {
                    if (m_ClickAction != null)
                    {
                        Button.onClick.RemoveListener(m_ClickAction);
                        m_ClickAction = null;
                    }
                    break;
                }
                default:
                {
                    // 从按钮的触发器移除指定事件。
                    if (Trigger == null || m_TriggerEntry == null)
                    {
                        return;
                    }

                    Trigger.triggers.Remove(m_TriggerEntry);
                    m_TriggerEntry = null;
                    break;
                }
            }
        }
    }
}
