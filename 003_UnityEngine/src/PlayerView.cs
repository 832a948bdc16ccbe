/*
 * Seat view for one player. It shows the name, chips, profile picture, store decorations, dealer
 * and fold indicators, score and turn timer. From Awake until OnDestroy it listens for the global
 * turn-started and turn-ended events, and it reacts only when the event's seat equals its Seat.
 * UpdateUI binds a Player. If that player's store items are not loaded yet, it subscribes to the
 * items-retrieved event until the matching player arrives. When UpdatePosition is called with
 * animation, the panels stay hidden until OnPositionUpdated.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerView : MonoBehaviour
{
	public Sprite ScoreIncreasedSprite;
	public Sprite ScoreDecreasedSprite;

    public int Seat;
    public RawImage ProfileImage;
    public Image TimerImage;
    public Image RingFrame;
    public Image DefaultFrame;
    public GameObject DealerIndicator;
    public GameObject FoldIndicator;
    public GameObject SitHerePanel;
    public GameObject PlayerDataPanel;
    public GameObject OnTablePanel;
    public Transform PlayerImagePanel;
    public Text PlayerName;
    public RectTransform PlayerNameContainer;
    public Text ChipsCount;
    public RectTransform ChipsContainer;
	public Text ScoreValue;
	public Image ScoreContainer;
    public TableDecoration DecorationView;

    private Player player;
    /// <summary>
    /// The last score shown by SetScore. It decides whether the increase or decrease sprite is
    /// used. Reset sets it back to 0.
    /// </summary>
    private int score;

    /// <summary>
    /// True from this seat's turn start until its turn end. Update does nothing while it is false.
    /// </summary>
    private bool ticking;
    private float timerDuration;
    /// <summary>
    /// Makes sure the end-of-turn warning is broadcast only once per turn. It is cleared when the
    /// turn ends.
    /// </summary>
    private bool tickSoundPlaying;

    /// <summary>
    /// Subscribes for the whole life of the view and hides the per-player elements until UpdateUI
    /// or the other methods turn them on.
    /// </summary>
    private void Awake()
    {
		GlobalEventManager.AddListener<int, bool>(GlobalEvent.TURN_STARTED, PlayerTurnStarted);
        GlobalEventManager.AddListener<int>(GlobalEvent.TURN_ENDED, PlayerTurnEnded);
        PlayerNameContainer.gameObject.SetActive(false);
        ChipsContainer.gameObject.SetActive(false);
		ScoreContainer.gameObject.SetActive(false);
		DealerIndicator.SetActive(false);
        FoldIndicator.SetActive(false);
        ProfileImage.gameObject.SetActive(false);
        TimerImage.gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
		GlobalEventManager.RemoveListener<int, bool>(GlobalEvent.TURN_STARTED, PlayerTurnStarted);
        GlobalEventManager.RemoveListener<int>(GlobalEvent.TURN_ENDED, PlayerTurnEnded);
        // Unsubscribes only under the same condition under which UpdateUI subscribed, which means
        // items were still missing. If they arrived, PlayerItemsLoaded has already removed the
        // listener.
        if (player != null && player.PurchasedStoreItems == null)
        {
            GlobalEventManager.RemoveListener<Player>(GlobalEvent.PLAYER_STORE_ITEMS_RETRIEVED, PlayerItemsLoaded);
        }
    }

    /// <summary>
    /// OnTablePanel is rotated by vSeat × 90 degrees, so vSeat 2 gives 180. The switch places the
    /// name and chips containers, and the score always shares the chips anchor point. A vSeat
    /// outside 0 to 3 still rotates the panel but leaves the anchors unchanged. If withAnimation is
    /// set, both panels stay hidden until OnPositionUpdated.
    /// </summary>
    public void UpdatePosition(int vSeat, bool withAnimation)
    {
        SitHerePanel.SetActive(false);
        PlayerDataPanel.SetActive(!withAnimation);
        OnTablePanel.SetActive(!withAnimation);
        OnTablePanel.transform.eulerAngles = new Vector3(0, 0, vSeat * 90);
        switch (vSeat)
        {
            case 0:
                PlayerNameContainer.anchorMax = new Vector2(2.1f, 0.45f);
                // Setting anchorMin equal to anchorMax pins the container to one relative point.
                // Values above 1 or below 0 place it outside the parent rect.
                PlayerNameContainer.anchorMin = PlayerNameContainer.anchorMax;
                ChipsContainer.anchorMax = new Vector2(-0.26f, 0.45f);
                ChipsContainer.anchorMin = ChipsContainer.anchorMax;
				ScoreContainer.rectTransform.anchorMax = ChipsContainer.anchorMax;
				ScoreContainer.rectTransform.anchorMin = ScoreContainer.rectTransform.anchorMax;
				break;
            case 1:
                PlayerNameContainer.anchorMax = new Vector2(1, -0.27f);
                PlayerNameContainer.anchorMin = PlayerNameContainer.anchorMax;
                ChipsContainer.anchorMax = new Vector2(2.1f, 0.45f);
                ChipsContainer.anchorMin = ChipsContainer.anchorMax;
				ScoreContainer.rectTransform.anchorMax = ChipsContainer.anchorMax;
				ScoreContainer.rectTransform.anchorMin = ScoreContainer.rectTransform.anchorMax;
				break;
            case 2:
                PlayerNameContainer.anchorMax = new Vector2(2.1f, 0.45f);
                PlayerNameContainer.anchorMin = PlayerNameContainer.anchorMax;
                ChipsContainer.anchorMax = new Vector2(-0.26f, 0.45f);
                ChipsContainer.anchorMin = ChipsContainer.anchorMax;
				ScoreContainer.rectTransform.anchorMax = ChipsContainer.anchorMax;
				ScoreContainer.rectTransform.anchorMin = ScoreContainer.rectTransform.anchorMax;
				break;
            case 3:
                PlayerNameContainer.anchorMax = new Vector2(1, -0.27f);
                PlayerNameContainer.anchorMin = PlayerNameContainer.anchorMax;
                ChipsContainer.anchorMax = new Vector2(-0.26f, 0.45f);
                ChipsContainer.anchorMin = ChipsContainer.anchorMax;
				ScoreContainer.rectTransform.anchorMax = ChipsContainer.anchorMax;
				ScoreContainer.rectTransform.anchorMin = ScoreContainer.rectTransform.anchorMax;
                break;
        }
    }

    public void OnPositionUpdated()
    {
        PlayerDataPanel.SetActive(true);
        OnTablePanel.SetActive(true);
    }

    public void UpdateUI(Player player)
    {
        this.player = player;
        // This FbId value shows a fixed display name instead of FirstName. LoadImage also checks
        // it to choose the picture source.
        if (player.FbId == -1000L)
        {
            PlayerName.text = "روبوت";
        }
        else
        {
			PlayerName.text = player.FirstName;
        }
        PlayerNameContainer.gameObject.SetActive(true);

        ChipsCount.text = NumberUtils.FormatNumber(player.TableChips);
        ChipsContainer.gameObject.SetActive(true);
        FoldIndicator.SetActive(player.DidFold);

        LoadImage();

        if (player.PurchasedStoreItems == null)
        {
            // The listener stays until the items for this seat's player arrive, the seat is cleaned
            // up or the view destroyed; events for other players are ignored.
            GlobalEventManager.AddListener<Player>(GlobalEvent.PLAYER_STORE_ITEMS_RETRIEVED, PlayerItemsLoaded);
        }
        else
        {
            // The items are already loaded, so the decorations can be applied right away without
            // waiting for the event.
            ShowStoreItems();
        }

        SitHerePanel.SetActive(false);
    }

    /// <summary>
    /// Picks the picture source from FbId. One special value loads a texture from Resources. A
    /// second special value loads from a URL built from the absolute UserId, unless ImageUrl is
    /// set, in which case ImageUrl is used. Every other FbId is passed to FacebookManager. All
    /// three sources hand the texture to SetTexture.
    /// </summary>
    private void LoadImage()
    {
        if (player.FbId == -1000L)
        {
            SetTexture(Resources.Load<Texture2D>("Robot"));
        }
        else if (player.FbId == -2000L)
        {
            string profileUrl = "http://profiles.example/guest/bimgs/p" +
                                Mathf.Abs(player.UserId) + ".jpg";
            if (player.ImageUrl != null)
            {
                profileUrl = player.ImageUrl;
            }
            ImageLoader.LoadImage(profileUrl, SetTexture);
        }
        else
        {
            FacebookManager.Instance.LoadPicture(player.FbId.ToString(), SetTexture);
        }
    }

    private void PlayerItemsLoaded(Player forPlayer)
    {
        // The event is broadcast for any player, so only a matching UserId counts. The listener
        // removes itself here so that UpdateUI can subscribe again later without a duplicate.
        if (player != null && player.UserId == forPlayer.UserId)
        {
            GlobalEventManager.RemoveListener<Player>(GlobalEvent.PLAYER_STORE_ITEMS_RETRIEVED, PlayerItemsLoaded);
            ShowStoreItems();
        }
    }

    /// <summary>
    /// Crops the texture to fill the image rect without stretching it, centered on the texture. For
    /// a 100×100 rect and a 200×100 texture, scaleW is 0.5 and scaleH is 1, which gives a uvRect of
    /// (0.25, 0, 0.5, 1). That shows only the middle half of the width.
    /// </summary>
    private void SetTexture(Texture2D texture)
    {
        ProfileImage.texture = texture;
        float scaleW = ProfileImage.rectTransform.rect.width / ProfileImage.texture.width;
        float scaleH = ProfileImage.rectTransform.rect.height / ProfileImage.texture.height;
        if (scaleW < scaleH)
        {
            scaleW /= scaleH;
            scaleH = 1f;
        }
        else
        {
            scaleH /= scaleW;
            scaleW = 1;
        }
        ProfileImage.uvRect = new Rect((1 - scaleW) / 2f, (1 - scaleH) / 2f, scaleW, scaleH);
        ProfileImage.gameObject.SetActive(true);
    }

    public void SitHere()
    {
        Brain.Instance.PlayerWantToSit(Seat);
    }

    /// <summary>
    /// The listener is removed before player is set to null, because the check reads
    /// player.PurchasedStoreItems.
    /// </summary>
    public void CleanUp()
    {
        if (player != null && player.PurchasedStoreItems == null)
        {
            GlobalEventManager.RemoveListener<Player>(GlobalEvent.PLAYER_STORE_ITEMS_RETRIEVED, PlayerItemsLoaded);
        }
        player = null;
        PlayerNameContainer.gameObject.SetActive(false);
        ChipsContainer.gameObject.SetActive(false);
        ProfileImage.gameObject.SetActive(false);
        PlayerName.text = string.Empty;
        ChipsCount.text = string.Empty;
        TimerImage.gameObject.SetActive(false);
        CleanStoreItems();
        // Also hides the dealer and fold indicators and sets the stored score back to 0.
        Reset();
    }

    private void CleanStoreItems()
    {
        DecorationView.UpdateDecoration(null);
        RingFrame.overrideSprite = null;
        RingFrame.enabled = false;
        DefaultFrame.gameObject.SetActive(true);
    }

    private void ShowStoreItems()
    {
        // An index above -1 means an item is in use. The index is also the sprite name under the
        // Decorations and Rings resource folders. A ring replaces the default frame.
        int decorationIndex = player.GetStoreItemInUse("TABLE_ITEM");
        if (decorationIndex > -1)
        {
            DecorationView.UpdateDecoration(Resources.Load<Sprite>("Decorations/" + decorationIndex));
        }

        int ringIndex = player.GetStoreItemInUse("RING");
        if (ringIndex > -1)
        {
            DefaultFrame.gameObject.SetActive(false);
            RingFrame.overrideSprite = Resources.Load<Sprite>("Rings/" + ringIndex);
            RingFrame.enabled = true;
        }
    }

	void PlayerTurnStarted(int seat, bool playSound)
    {
        if (playSound)
        {
            GlobalEventManager.Broadcast(GlobalEvent.PLAY_TURN_STARTED_SOUND);
        }
        // Every view receives the event, but only the view whose Seat matches starts its own
        // timer.
        if (seat == Seat)
        {
            TimerImage.gameObject.SetActive(true);
            TimerImage.fillAmount = 1;
            // Restarts the countdown from a full round, so the timer image fills again.
            timerDuration = GameConstants.PLAYER_ROUND_TIME;
            ticking = true;
        }
    }
    private void PlayerTurnEnded(int seat)
    {
        if (seat == this.Seat)
        {
            TimerImage.gameObject.SetActive(false);
            ticking = false;
            tickSoundPlaying = false;
            GlobalEventManager.Broadcast(GlobalEvent.STOP_REPEATING_SOUND);
        }
    }

    /// <summary>
    /// Counts down while ticking. The fill shows the fraction of time left, so half the round left
    /// gives a fillAmount of 0.5. Once less than 3.5 s remain, the warning sound is broadcast a
    /// single time. ticking stays true after the time reaches zero and is cleared only by the
    /// turn-ended event.
    /// </summary>
    private void Update()
    {
        if (!ticking)
        {
            return;
        }
        if (timerDuration > 0)
        {
            timerDuration -= Time.deltaTime;
            TimerImage.fillAmount = timerDuration / GameConstants.PLAYER_ROUND_TIME;
        }
        if (timerDuration < 3.5f && !tickSoundPlaying)
        {
            tickSoundPlaying = true;
            SendEventToPlayTickTock();
        }
    }

    void SendEventToPlayTickTock()
    {
        GlobalEventManager.Broadcast(GlobalEvent.PLAY_TURN_END_WARNING_SOUND);
    }

    public void DidFold()
    {
        FoldIndicator.SetActive(true);
    }

    /// <summary>
    /// Shows the chip count, or "0" when no player is bound, and hides the score container that
    /// would share the same spot.
    /// </summary>
    public void UpdateTableChips()
	{
		if (player != null)
		{
            ChipsCount.text = NumberUtils.FormatNumber(player.TableChips);
        }
		else
		{
            ChipsCount.text = "0";
		}
        ChipsContainer.gameObject.SetActive(true);
		ScoreContainer.gameObject.SetActive(false);
    }

    public void UpdateDealer()
    {
		if (player != null)
		{
			DealerIndicator.SetActive(player.Dealer);
		}
    }

    public void Reset()
    {
        DealerIndicator.SetActive(false);
        FoldIndicator.SetActive(false);
        score = 0;
    }

    public void StartPlaying()
    {
        ChipsContainer.gameObject.SetActive(false);
		DealerIndicator.SetActive(false);
    }

    /// <summary>
    /// The text is always updated. The pop animation and the colored sprite appear only when the
    /// value changes. For example, going from 10 to 7 shows the decrease sprite, and the tween's
    /// callback removes that sprite when the tween finishes.
    /// </summary>
    public void SetScore(int score)
    {
		ScoreValue.text = score.ToString();
		ScoreContainer.gameObject.SetActive(true);
		
		if (this.score != score)
		{
			TweenAnimator.AddAnimation(new ScaleTweenAnimation(ScoreContainer.transform, new Vector3(1.5f, 1.5f ,1f), 0.25f, true, 0f, () => {
				ScoreContainer.overrideSprite = null;
			}));
			if (score < this.score)
			{
				ScoreContainer.overrideSprite = ScoreDecreasedSprite;
			}
			else
			{
				ScoreContainer.overrideSprite = ScoreIncreasedSprite;
			}
		    this.score = score;
		}
    }
    
    public void ShowSitPanel()
    {
        SitHerePanel.SetActive(true);
    }

    public void ScaleImage()
    {
        // Grows the picture panel to 1.2 over 1 s. ResetScaleImage snaps it back to 1 at once.
        TweenAnimator.AddAnimation(new ScaleTweenAnimation(PlayerImagePanel, new Vector3(1.2f, 1.2f, 1f), 1f));
    }

    public void ResetScaleImage()
    {
        PlayerImagePanel.localScale = Vector3.one;
    }
}
