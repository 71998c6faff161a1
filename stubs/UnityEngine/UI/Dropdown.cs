// Stand-in for the Unity engine's drop-down control (UnityEngine.UI.Dropdown): Show builds the list
// "Dropdown List/Viewport/Content" under the control, an inactive template item first, then one toggle
// per option (the one of the current value on); selecting a toggle sets the value and hides the list.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;

            public Sprite image;
        }

        public class DropdownEvent : UnityEvent<int>
        {
        }

        [SerializeField]
        private int m_Value;

        private GameObject m_Dropdown;

        public List<OptionData> options = new List<OptionData>();

        public DropdownEvent onValueChanged = new DropdownEvent();

        /// <summary>
        /// The selected option's index; setting another one calls onValueChanged.
        /// </summary>
        public int value
        {
            get
            {
                return m_Value;
            }
            set
            {
                if (m_Value == value || options.Count == 0)
                {
                    return;
                }

                m_Value = Mathf.Clamp(value, 0, options.Count - 1);
                onValueChanged.Invoke(m_Value);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            Show();
        }

        public void Show()
        {
            if (!isActiveAndEnabled || !interactable || m_Dropdown != null)
            {
                return;
            }

            // Unity clones the list from the control's template and adds a blocker behind it,
            // whereas this stub builds the list from new objects.
            m_Dropdown = new GameObject("Dropdown List");
            m_Dropdown.transform.SetParent(transform);
            GameObject viewport = new GameObject("Viewport");
            viewport.transform.SetParent(m_Dropdown.transform);
            GameObject content = new GameObject("Content");
            content.transform.SetParent(viewport.transform);
            GameObject template = new GameObject("Item", typeof(Toggle));
            template.SetActive(false);
            template.transform.SetParent(content.transform);
            new GameObject("Item Label", typeof(Text)).transform.SetParent(template.transform);
            new GameObject("Item Image", typeof(Image)).transform.SetParent(template.transform);
            for (int i = 0; i < options.Count; i++)
            {
                GameObject item = Instantiate(template, content.transform);
                item.name = "Item " + i + ": " + options[i].text;
                item.SetActive(true);
                item.GetComponentInChildren<Text>().text = options[i].text;
                item.GetComponentInChildren<Image>().sprite = options[i].image;
                Toggle toggle = item.GetComponent<Toggle>();
                toggle.isOn = i == m_Value;
                int index = i;
                toggle.onValueChanged.AddListener(on =>
                {
                    value = index;
                    Hide();
                });
            }
        }

        public void Hide()
        {
            if (m_Dropdown != null)
            {
                // The list is destroyed at once here, whereas Unity fades it out and destroys it
                // after a short delay.
                DestroyImmediate(m_Dropdown);
                m_Dropdown = null;
            }
        }
    }
}
