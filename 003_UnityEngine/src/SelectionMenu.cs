/*
 * A scrolling picker opened by SHOW_SELECTION_MENU broadcasts. Show lays out one text row per item
 * between a leading and a trailing padding row, reusing existing children of the scroll content,
 * and snaps to the current selection. Select passes the snapped index to the caller's callback and
 * hides the menu. Only one callback is kept, so each Show replaces the previous one.
 */
using System;
using System.Collections.Generic;
using com.galbetor.trix.protocol;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class SelectionMenu : MonoBehaviour {

    public ArabicText MenuItem;
    public ScrollRect ScrollView;
    public VerticalScrollSnap VerticalScrollSnap;
    Action<int> callback;

    void Awake() {
        // The menu starts hidden and becomes visible only through Show.
        Hide();
        GlobalEventManager.AddListener<List<string>, int, Action<int>>(GlobalEvent.SHOW_SELECTION_MENU, Show);
    }

    void OnDestroy() {
        GlobalEventManager.RemoveListener<List<string>, int, Action<int>>(GlobalEvent.SHOW_SELECTION_MENU, Show);
    }
    
    void Show(List<string> items, int currentSelection, Action<int> callback) {
        this.callback = callback;
        for (int i = 0; i < ScrollView.content.transform.childCount; i++) {
            ScrollView.content.transform.GetChild(i).gameObject.SetActive(false);
        }

        // Child 0 is a leading padding row that keeps whatever text it already has. Items fill
        // children 1 to Count. Example: with 3 items, children 1, 2 and 3 hold the items and child
        // 4 is the trailing row.
        int itemIndex = 0;
        if (ScrollView.content.transform.childCount <= itemIndex) {
            ArabicText tableViewItem = Instantiate(MenuItem);
            tableViewItem.transform.SetParent(ScrollView.content.transform, false);
        } else {
            ScrollView.content.transform.GetChild(itemIndex).gameObject.SetActive(true);
        }

        for (int itemViewIndex = 0; itemViewIndex < items.Count; itemViewIndex++) {
            itemIndex = itemViewIndex + 1;
            if (ScrollView.content.transform.childCount <= itemIndex) {
                ArabicText tableViewItem = Instantiate(MenuItem);
                tableViewItem.transform.SetParent(ScrollView.content.transform, false);
            }
            ArabicText itemMenu = ScrollView.content.transform.GetChild(itemIndex).GetComponent<ArabicText>();
            itemMenu.text = items[itemViewIndex];
            ScrollView.content.transform.GetChild(itemIndex).gameObject.SetActive(true);
        }

        // The trailing row sits at index Count + 1. A reused trailing row has its text cleared,
        // while a newly created one keeps the prefab's text.
        itemIndex ++;
        if (ScrollView.content.transform.childCount <= itemIndex) {
            ArabicText tableViewItem = Instantiate(MenuItem);
            tableViewItem.transform.SetParent(ScrollView.content.transform, false);
        } else {
            ScrollView.content.transform.GetChild(itemIndex).gameObject.SetActive(true);
            ArabicText endInvisibleItemMenu = ScrollView.content.transform.GetChild(itemIndex).GetComponent<ArabicText>();
            endInvisibleItemMenu.text = string.Empty;
        }
        gameObject.SetActive(true);
        // CurrentScreenIndex counts items from 0, ignoring the padding rows, and MaxScreens is
        // limited to the item count.
        VerticalScrollSnap.CurrentScreenIndex = currentSelection;
        VerticalScrollSnap.MaxScreens = items.Count;
    }   

    public void Hide() {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Needs a prior Show, since the callback is set only there.
    /// </summary>
    public void Select() {
        callback(VerticalScrollSnap.CurrentScreenIndex);
        Hide();
    }
}
