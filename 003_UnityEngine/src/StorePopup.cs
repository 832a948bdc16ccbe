/*
 * Runs the store screen, which has three tabs of items (card backs, table decorations and rings)
 * and a preview of what the player is using. Each tab's item views are built from StoreManager the
 * first time the tab opens and are then kept in tabsItems. All tabs share one scroll content.
 * installedStoreItems holds the view in use for each type: index 0 is card, 1 is table item and 2
 * is ring. The popup hides itself when a chips or diamonds purchase popup opens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using com.galbetor.trix.protocol;

public class StorePopup : BasePopup
{
	public StoreItemView BackCardPrefb;

	public StoreItemView DecorationsPrefb;

    public StoreItemView RingPrefb;

	public GameObject LoadingIndicator;

	public ScrollRect ScrollView;

    public ToggleGroup TabsGroup;

    public Toggle BackCardsSelector;

    public RawImage ProfilePicture;

	public Image PreviewVIPBackground;
    public Image PreviewDefultRingImage;

    public Image PreviewCardImage;

    public Image PreviewDecorationImage;

    public Image PreviewRingImage;

	private List<List<StoreItemView>> tabsItems;

	private List<StoreItemView> installedStoreItems;
	private int currentTabIndex;

	protected override GlobalEvent GetShowEvent()
	{
		return GlobalEvent.OPEN_STORE_POPUP;
	}

	protected override void ExtraAwake()
	{
		GlobalEventManager.AddListener(GlobalEvent.OPEN_CHIPS_PURCHASE_POPUP, Hide);
		GlobalEventManager.AddListener(GlobalEvent.OPEN_DIAMONDS_PURCHASE_POPUP, Hide);
		// One null slot is added per tab and per item type; a null tab list means that tab has not
		// been built yet.
		tabsItems = new List<List<StoreItemView>>();
		tabsItems.Add(null);
		tabsItems.Add(null);
        tabsItems.Add(null);
		installedStoreItems = new List<StoreItemView>();
		installedStoreItems.Add(null);
		installedStoreItems.Add(null);
        installedStoreItems.Add(null);

	}

	protected override void ExtraDestroy()
	{
		GlobalEventManager.RemoveListener(GlobalEvent.OPEN_CHIPS_PURCHASE_POPUP, Hide);
		GlobalEventManager.RemoveListener(GlobalEvent.OPEN_DIAMONDS_PURCHASE_POPUP, Hide);
	}

	void Start()
	{
		this.ProfilePicture.gameObject.SetActive(false);
		FacebookManager.Instance.LoadPicture(SetTexture);
	}

	private void SetTexture(Texture2D texture)
	{
		ProfilePicture.texture = texture;

		// Fills the frame with the centre of the picture. A 100x100 frame and a 100x400 texture
		// give wRatio 1 and hRatio 0.25, so the uvRect shows the middle quarter of the height,
		// starting at y 0.375.
		float wRatio = ProfilePicture.rectTransform.rect.width / ProfilePicture.texture.width;
		float hRatio = ProfilePicture.rectTransform.rect.height / ProfilePicture.texture.height;
		if (wRatio < hRatio)
		{
			wRatio /= hRatio;
			hRatio = 1;
		}
		else
		{
			hRatio /= wRatio;
			wRatio = 1;
		}

		ProfilePicture.uvRect = new Rect(
			(1 - wRatio) / 2,
			(1 - hRatio) / 2,
			wRatio,
			hRatio
			);

		ProfilePicture.gameObject.SetActive(true);
	}

	protected override void Show()
	{
		base.Show();
		PreviewVIPBackground.gameObject.SetActive(VIPManager.SubscribedUser);
		ShowInstalledItems();
		// -1 matches no tab, so the next OnTabChanged call is not skipped by its same-tab check.
		this.currentTabIndex = -1;

        // Turning all tabs off first makes setting the back-cards toggle a real change of value,
        // so its change event fires even when that toggle was already on.
        this.TabsGroup.SetAllTogglesOff();
        this.BackCardsSelector.isOn = true;
	}

	private void RenderItems(Dictionary<int, StoreItem> storeItems, List<StoreItemView> items)
	{
		int index = 0;
		foreach (KeyValuePair<int, StoreItem> entry in storeItems)
		{
		    StoreItemView storeItemView = null;
            // The item type decides both the prefab and the installed slot; items of any other
            // type get no view and are skipped.
            if (entry.Value.Type == "CARD")
            {
                index = 0;
                storeItemView = GameObject.Instantiate(BackCardPrefb);
                items.Add(storeItemView);
            }
            else if (entry.Value.Type == "TABLE_ITEM")
            {
                index = 1;
                storeItemView = GameObject.Instantiate(DecorationsPrefb);
                items.Add(storeItemView);
            }
            else if (entry.Value.Type == "RING")
            {
                index = 2;
                storeItemView = GameObject.Instantiate(RingPrefb);
                items.Add(storeItemView);
            }


			if (storeItemView == null)
				continue;

			storeItemView.transform.SetParent(ScrollView.content.transform, false);
			storeItemView.UpdateUI(entry.Value, this);
			if (storeItemView.IsInstalledItem())
			{
				installedStoreItems[index] = storeItemView;
			}
		}

		RenderItems(items);
	}

	private void RenderItems(List<StoreItemView> items)
	{
		foreach (StoreItemView storeItemView in items)
		{
			storeItemView.gameObject.SetActive(true);
		}
		HideLoading();
	}

    public void OnTabChanged(int tabIndex)
    {
        if (currentTabIndex == tabIndex)
            return;

		// The views of every tab live under the same content, so all of them are hidden before the
		// chosen tab's views are shown.
		for (int i = 0; i < ScrollView.content.transform.childCount; ++i)
		{
			ScrollView.content.transform.GetChild(i).gameObject.SetActive(false);
		}

        ShowLoading();
		ScrollView.verticalNormalizedPosition = 1;

        currentTabIndex = tabIndex;
		List<StoreItemView> items = tabsItems[currentTabIndex];
		// This is the first visit to the tab. The empty list is stored before rendering, so later
		// visits reuse its views instead of building them again. tabIndex must be 0 to 2, the
		// three slots made in ExtraAwake.
		if (items == null)
		{
			items = new List<StoreItemView>();
			tabsItems[currentTabIndex] = items;		



            switch (tabIndex)
            {
                case 0:
                    RenderItems(StoreManager.CardItems, items);
                    break;
                case 1:
                    RenderItems(StoreManager.TableItems, items);
                    break;
                case 2:
                    RenderItems(StoreManager.RingItems, items);
                    break;
            }
		}
		else
		{
			RenderItems(items);
		}
    }

	public void UpdateInstalledItem(StoreItemView storeItemView, StoreItem storeItem)
	{
		UpdatePreviewUI(storeItem);
		// The slot is picked by the open tab, so this relies on the tab order matching the type
		// order used in RenderItems. The old view refreshes its buttons before the new view takes
		// the slot.
		StoreItemView oldInstalledItem = installedStoreItems[currentTabIndex];
		if (oldInstalledItem != null)
		{
			oldInstalledItem.UpdateButtons();
		}
		installedStoreItems[currentTabIndex] = storeItemView;
	}
	public void UpdatePreviewUI(StoreItem storeItem)
	{
        switch (storeItem.Type)
        {
            case "CARD":
				// Sprites are loaded from Resources by item id; card backs put a "c" before the
				// id.
				PreviewCardImage.overrideSprite = Resources.Load<Sprite>("Backcards/c" + storeItem.ItemId);
                break;
            case "TABLE_ITEM":
                PreviewDecorationImage.overrideSprite = Resources.Load<Sprite>("Decorations/" + storeItem.ItemId);
                PreviewDecorationImage.gameObject.SetActive(true);
                break;
            case "RING":
                PreviewRingImage.overrideSprite = Resources.Load<Sprite>("Rings/" + storeItem.ItemId);
                PreviewRingImage.gameObject.SetActive(true);
                PreviewDefultRingImage.gameObject.SetActive(false);
                break;
        }
	}

	private void ShowInstalledItems()
	{
        // A value of -1 or less means nothing of that type is in use, and the preview falls back.
        // A decoration is hidden, a ring shows the default ring image, and a card gets no override
        // sprite, so the Image shows its own sprite.
        int decorationInUse = PlayerManager.Instance.Player.GetStoreItemInUse("TABLE_ITEM");
        if (decorationInUse > -1) {
            PreviewDecorationImage.overrideSprite = Resources.Load<Sprite>("Decorations/" + decorationInUse);
            PreviewDecorationImage.gameObject.SetActive(true);
        } else {
            PreviewDecorationImage.gameObject.SetActive(false);
        }

        int ringInUse = PlayerManager.Instance.Player.GetStoreItemInUse("RING");
        if (ringInUse > -1) {
            PreviewRingImage.overrideSprite = Resources.Load<Sprite>("Rings/" + ringInUse);
            PreviewRingImage.gameObject.SetActive(true);
            PreviewDefultRingImage.gameObject.SetActive(false);
        } else {
            PreviewRingImage.gameObject.SetActive(false);
            PreviewDefultRingImage.gameObject.SetActive(true);
        }
        int cardInUse = PlayerManager.Instance.Player.GetStoreItemInUse("CARD");
        if (cardInUse > -1) {
            PreviewCardImage.overrideSprite = Resources.Load<Sprite>("Backcards/c" + cardInUse);
		} else {
            PreviewCardImage.overrideSprite = null;
        }
	}

	public void ShowLoading()
	{
		this.LoadingIndicator.SetActive(true);
	}

	public void HideLoading()
	{
		this.LoadingIndicator.SetActive(false);
	}
}
