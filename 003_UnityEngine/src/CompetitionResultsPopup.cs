/*
 * Shows the player's competition score, the competitor count and up to ten ranked rows for a
 * world, country or friends tab. Show clears the rows and requests fresh scores. When
 * COMPETITION_SCORES_UPDATED fires, the parameterless RenderItems fills the header and turns a tab
 * on, and OnTabChanged renders that tab's list. The list render records whether the player appears
 * in it, and FBShare combines that flag with the current tab to choose a share message.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CompetitionResultsPopup : BasePopup {
	/// <summary>
	/// Rows stop at the first entry whose score is below this value, so with zero any negative
	/// score ends the list.
	/// </summary>
	private const int MIN_SCORE_VALUE_TO_SHOW = 0;

	public Text ScoreValue;
	public Text CompetitorsValue;
	public GameObject CompetitorsPanel;
	public CompetitionScoreItem ListItemPrefab;
	public ToggleGroup TabsGroup;
	public Toggle WorldTab;
	public Toggle CountryTab;
	public Toggle FriendsTab;
	public Text CountryTabName;
	public GameObject LoadingIndicator;
	public ScrollRect ScrollView;

	/// <summary>
	/// Index of the rendered tab: 0 world, 1 country, 2 friends, or -1 when no tab has been
	/// rendered since Show.
	/// </summary>
	private int currentTabIndex;
	private bool isUserInTopTen;

	protected override GlobalEvent GetShowEvent() {
		return GlobalEvent.OPEN_COMPETITION_RESULTS_POPUP;
	}

	protected override void ExtraAwake() {
		GlobalEventManager.AddListener(GlobalEvent.COMPETITION_SCORES_UPDATED, RenderItems);
	}

	protected override void ExtraDestroy() {
		GlobalEventManager.RemoveListener(GlobalEvent.COMPETITION_SCORES_UPDATED, RenderItems);
	}

	protected override void Show() {
		LoadingIndicator.SetActive(true);
		CompetitionManager.RequestCompetitionScores();

		string countryName = CountryCodes.Instance.GetArCountryName(PlayerManager.Instance.Player.CountryCode);
		if (countryName != null) {
			CountryTabName.text = countryName;
			CountryTab.interactable = true;
		} else {
			CountryTab.interactable = false;
		}

		RenderItems(null);
		base.Show();

		TabsGroup.SetAllTogglesOff();
		// Resetting to -1 after the toggles go off lets the next OnTabChanged render any tab, even
		// the one shown last time.
		currentTabIndex = -1;
	}

	/// <summary>
	/// Answers the scores update. A negative score displays as 0, and the competitors panel appears
	/// only above ten players, so exactly ten hides it.
	/// </summary>
	private void RenderItems() {
		LoadingIndicator.SetActive(false);

		int score = PlayerManager.Instance.Player.CompetitionScore;
		if (score < 0) {
			score = 0;
		}
		ScoreValue.text = score.ToString();
		CompetitorsValue.text = CompetitionManager.NumPlayers.ToString();
		if (CompetitionManager.NumPlayers > 10) {
			CompetitorsPanel.SetActive(true);
		} else {
			CompetitorsPanel.SetActive(false);
		}

		// preselect the tab that should be open by defult (global -> country -> friends)
		bool isInGlobal = false;
		bool isInCountry = false;

		var countryTopTen = CompetitionManager.CountryTopTen;
		for (int i = countryTopTen.Count - 1; i >= 0; --i) {
			var item = countryTopTen[i];
			if (item.Id == PlayerManager.Instance.Player.UserId) {
				isInCountry = true;
				break;
			}
		}

		var globalTopTen = CompetitionManager.GlobalTopTen;
		for (int i = globalTopTen.Count - 1; i >= 0; --i) {
			var item = globalTopTen[i];
			if (item.Id == PlayerManager.Instance.Player.UserId) {
				isInGlobal = true;
				break;
			}
		}

		if (isInGlobal) {
			WorldTab.isOn = true;
		} else if (isInCountry) {
			CountryTab.isOn = true;
		} else {
			FriendsTab.isOn = true;
		}
	}

	public void OnTabChanged(int tabIndex) {
		if (currentTabIndex == tabIndex) {
			return;
		}
		ScrollView.verticalNormalizedPosition = 1f;
		currentTabIndex = tabIndex;

		switch (tabIndex) {
			case 0:
				RenderItems(CompetitionManager.GlobalTopTen);
				break;
			case 1:
				RenderItems(CompetitionManager.CountryTopTen);
				break;
			case 2:
				RenderItems(CompetitionManager.FriendsTopTen);
				break;
		}
	}

	/// <summary>
	/// Rows are reused: all existing children are hidden first, and child i is only instantiated
	/// when fewer than i+1 exist. With 14 entries, 10 rows show. A later list of 3 reactivates rows
	/// 0 to 2 and leaves the rest hidden.
	/// </summary>
	private void RenderItems(List<PlayerItem> playersItems) {
		for (int i = 0; i < ScrollView.content.transform.childCount; ++i) {
			ScrollView.content.transform.GetChild(i).gameObject.SetActive(false);
		}

		isUserInTopTen = false;

		if (playersItems == null || playersItems.Count == 0) {
			return;
		}

		int numItems = playersItems.Count;
		if (numItems > 10) {
			numItems = 10;
		}

		for (int i = 0; i < numItems; ++i) {
			PlayerItem item = playersItems[i];
			if (item.Score < MIN_SCORE_VALUE_TO_SHOW) {
				break;
			}
			if (item.Id == PlayerManager.Instance.Player.UserId) {
				isUserInTopTen = true;
			}

			if (ScrollView.content.transform.childCount <= i) {
				var itemView = Instantiate<CompetitionScoreItem>(ListItemPrefab);
				itemView.transform.SetParent(ScrollView.content.transform, false);
			}

			var view = ScrollView.content.transform.GetChild(i).GetComponent<CompetitionScoreItem>();
			view.UpdateUI(item);
			ScrollView.content.transform.GetChild(i).gameObject.SetActive(true);
		}
	}

	public void FBShare() {
		int viewId = 0;
		if (isUserInTopTen) {
			// The message index is 0 unless the player is in the rendered list, and then it is the
			// tab index plus one, so a player listed on the country tab (1) gets message 2.
			viewId = currentTabIndex + 1;
		}

		string message = FacebookManager.Instance.ShareMessages[viewId];
		message = message.Replace("%POINTS%", PlayerManager.Instance.Player.CompetitionScore.ToString());
		string countryName = CountryCodes.Instance.GetArCountryName(PlayerManager.Instance.Player.CountryCode);
		message = message.Replace("%COUNTRY%", countryName);

		FacebookManager.Instance.ShareWithMessage(message, "مسابقة الملك", string.Empty, "هل تعتقد انك الملك؟ شارك في المسابقة واثبت ذلك");
		Hide();
	}
}
