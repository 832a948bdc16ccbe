/*
 * A Toggle that also raises a Button-style onClick event after its normal toggle handling, on left
 * clicks and on submit.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Serialization;

namespace UnityEngine.UI.Extensions
{
    [AddComponentMenu("UI/Click Toggle")]
    public class ClickToggle : Toggle
    {
        [SerializeField]
        [FormerlySerializedAs("onClick")]
        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        void Press()
        {
            m_OnClick.Invoke();
        }

        // Trigger all registered callbacks.
        public override void OnPointerClick(PointerEventData eventData)
        {
            base.OnPointerClick(eventData);

            // Other mouse buttons still get the base toggle handling but raise no onClick.
            if (eventData.button != PointerEventData.InputButton.Left)
                return;

            Press();
        }

        public override void OnSubmit(BaseEventData eventData)
        {
            base.OnSubmit(eventData);
            Press();
        }

        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }
    }
}
