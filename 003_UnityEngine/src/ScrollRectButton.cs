/*
 * Turns a press on this object into one step of the linked horizontal scroll view, left or right
 * according to the LeftButton flag; Enable switches the Button that Awake found on the same
 * object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ScrollRectButton : MonoBehaviour, IPointerDownHandler
{

    public HorizontalScrollView ScrollView;
    public bool LeftButton;

    private Button button;

    void Awake()
    {
        button = GetComponent<Button>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (LeftButton)
        {
            ScrollView.HandleButtonLeft();
        }
        else
        {
            ScrollView.HandleButtonRight();
        }

    }

    public void Enable(bool state)
    {
        button.interactable = state;
    }

}
