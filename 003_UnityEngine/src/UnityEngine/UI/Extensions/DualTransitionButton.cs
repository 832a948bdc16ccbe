/*
 * A Button that drives a second graphic next to its usual target, with its own transition type,
 * colors and sprites for the same selection states. Every state change goes through the
 * DoStateTransition override: the base Button updates the first graphic, and then the override
 * tints or sprite-swaps the second. Changing any second-graphic property re-applies the current
 * state at once, with a faded rather than instant transition.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Serialization;

namespace UnityEngine.UI.Extensions
{
	[AddComponentMenu("UI/Dual Transition Button")]
	public class DualTransitionButton : Button
	{
        /// <summary>
        /// The FormerlySerializedAs attributes let values saved under older field names load into
        /// these fields.
        /// </summary>
        [FormerlySerializedAs("secondSpriteState")]
        [SerializeField]
		private SpriteState m_SecondSpriteState;

        [FormerlySerializedAs("m_SecondHighlightGraphic")]
        [FormerlySerializedAs("secondHighlightGraphic")]
        [SerializeField]
        private Graphic m_SecondTargetGraphic;

        [FormerlySerializedAs("secondTransition")]
        [SerializeField]
        private Selectable.Transition m_SecondTransition = Selectable.Transition.ColorTint;

        [SerializeField]
        [FormerlySerializedAs("secondColors")]
        private ColorBlock m_SecondColors = ColorBlock.defaultColorBlock;


		public Selectable.Transition secondTransition
		{
			get { return m_SecondTransition; }
			set { m_SecondTransition = value; OnSetSecondProperty(); }
		}

		public ColorBlock secondColors
		{
			get { return m_SecondColors; }
			set { m_SecondColors = value; OnSetSecondProperty(); }
		}

		public SpriteState secondSpriteState
		{
			get { return m_SecondSpriteState; }
			set { m_SecondSpriteState = value; OnSetSecondProperty(); }
		}

		public Graphic secondTargetGraphic
		{
			get { return m_SecondTargetGraphic; }
			set { m_SecondTargetGraphic = value; OnSetSecondProperty(); }
		}

		public Image secondImage
		{
			get { return m_SecondTargetGraphic as Image; }
		}

		void OnSetSecondProperty()
		{
			InternalEvaluateAndTransitionToSecondSelectionState(false);
		}

		void InternalEvaluateAndTransitionToSecondSelectionState(bool instant)
		{
			var state = currentSelectionState;

			// An active but non-interactable button is shown as Disabled, whatever its last
			// recorded state.
			if (IsActive() && !IsInteractable())
			{
				state = SelectionState.Disabled;
			}

			DoStateTransition(state, instant);
		}

		protected override void DoStateTransition(SelectionState state, bool instant)
		{
			base.DoStateTransition(state, instant);

			Color secondTintColor;
			Sprite tempSecondSprite;

			switch (state)
			{
			case SelectionState.Normal:
				secondTintColor = m_SecondColors.normalColor;
				// A null sprite clears overrideSprite, so the Normal state shows the Image's own
				// sprite.
				tempSecondSprite = null;
				break;
			case SelectionState.Highlighted:
				secondTintColor = m_SecondColors.highlightedColor;
				tempSecondSprite = m_SecondSpriteState.highlightedSprite;
				break;
			case SelectionState.Pressed:
				secondTintColor = m_SecondColors.pressedColor;
				tempSecondSprite = m_SecondSpriteState.pressedSprite;
				break;
			case SelectionState.Disabled:
				secondTintColor = m_SecondColors.disabledColor;
				tempSecondSprite = m_SecondSpriteState.disabledSprite;
				break;
			default:
				// Any other state gets black and no sprite.
				secondTintColor = Color.black;
				tempSecondSprite = null;
				break;
			}

			// Only ColorTint and SpriteSwap affect the second graphic; other transition types
			// leave it unchanged, and so does an inactive object.
			if (gameObject.activeInHierarchy)
			{
				switch (m_SecondTransition)
				{
					case Transition.ColorTint:
						// colorMultiplier scales every channel, alpha included: pressedColor (0.4,
						// 0.4, 0.4, 1) with multiplier 2 becomes (0.8, 0.8, 0.8, 2).
						StartSecondColorTween(secondTintColor * m_SecondColors.colorMultiplier, instant);
						break;
                    case Transition.SpriteSwap:
						DoSecondSpriteSwap(tempSecondSprite);
						break;
				}
			}
		}

        void StartSecondColorTween(Color targetColor, bool instant)
		{
			if (m_SecondTargetGraphic == null)
				return;
			
			// The two true arguments make the fade ignore time scale and include alpha; an instant
			// transition uses a zero fade.
			m_SecondTargetGraphic.CrossFadeColor(targetColor, instant ? 0f : m_SecondColors.fadeDuration, true, true);
		}

        void DoSecondSpriteSwap(Sprite newSprite)
        {
            // secondImage is null when the second graphic is missing or is not an Image, and then
            // the swap is skipped.
            if (secondImage == null)
                return;

            secondImage.overrideSprite = newSprite;
        }
    }
}
