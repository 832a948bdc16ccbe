/*
 * Drives a horizontal ScrollRect with two hold-to-scroll arrow buttons. Pressing an arrow sets
 * flags, and Update turns them into steps of 0.02 of the normalized range each frame until the
 * left mouse button is released. OnValueChanged stops the scroll and disables the arrow at
 * whichever end is reached, and enables both arrows in between. OnWidthUpdated rechecks both
 * arrows at the end of the frame, once layout has given the rects their new sizes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HorizontalScrollView : MonoBehaviour
{
    public ScrollRectButton LeftButton;
    public ScrollRectButton RightButton;
    /// <summary>
    /// Fetched from the same GameObject in Awake, so a ScrollRect must sit beside this component.
    /// </summary>
    private ScrollRect scrollRect;
    private bool mouseDown;
    private bool buttonLeft;
    private bool buttonRight;

    private void Awake()
    {
        // Get scrollRect
        scrollRect = GetComponent<ScrollRect>();
        // Disable the buttons on awake
        LeftButton.Enable(false);
        RightButton.Enable(false);
    }

    private void Update()
    {
        if (mouseDown)
        {
            if (buttonLeft)
            {
                ScrollLeft();
            }
            else if (buttonRight)
            {
                ScrollRight();
            }
        }
    }

    public void OnWidthUpdated()
    {
        StartCoroutine(UpdateButtons());
    }

    private IEnumerator UpdateButtons()
    {
        // Waiting lets the viewport and content rects reflect the new width before they are
        // compared.
        yield return new WaitForEndOfFrame();

        // Determine if the left/right buttons should be shown: only an arrow that can still move
        // the content is enabled. The 0.001 margin absorbs float drift.
        bool scrollable = scrollRect.viewport.rect.size.x < scrollRect.content.rect.size.x;
        LeftButton.Enable(scrollable && scrollRect.normalizedPosition.x > 0.001f);
        RightButton.Enable(scrollable && scrollRect.normalizedPosition.x < 0.999f);
    }

    public void HandleButtonLeft()
    {
        mouseDown = true;
        buttonLeft = true;
    }

    public void HandleButtonRight()
    {
        mouseDown = true;
        buttonRight = true;
    }

    private void ScrollLeft()
    {
        // The release is detected on the frame it happens, and no step is taken on that frame.
        if (Input.GetMouseButtonUp(0))
        {
            mouseDown = false;
            buttonLeft = false;
        }
        else
        {
            // The step size is per frame, so speed depends on frame rate: going from 1 to 0 takes
            // about 50 frames.
            scrollRect.horizontalNormalizedPosition -= 0.02f;
        }
    }

    private void ScrollRight()
    {
        if (Input.GetMouseButtonUp(0))
        {
            mouseDown = false;
            buttonRight = false;
        }
        else
        {
            scrollRect.horizontalNormalizedPosition += 0.02f;
        }
    }

    public void OnValueChanged(Vector2 vector)
    {
        // At an end, the held scroll stops and only that side's arrow is disabled; any position
        // strictly between 0 and 1 enables both arrows.
        if (vector.x <= 0)
        {
            // Left
            mouseDown = false;
            buttonLeft = false;
            LeftButton.Enable(false);
        }
        else if (vector.x >= 1)
        {
            // Right
            mouseDown = false;
            buttonRight = false;
            RightButton.Enable(false);
        }
        else
        {
            // Middle
            LeftButton.Enable(true);
            RightButton.Enable(true);
        }
    }
}
