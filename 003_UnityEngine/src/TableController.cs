/*
 * Drives the card table screen from global game events: seating, zooming the table around the
 * local player, blinds and bids, rounds, game end and the final payout animation. Awake subscribes
 * every handler and OnDestroy removes the same set. Start records the unzoomed seat positions
 * before InitTable replays the current players, because zooming out depends on those positions.
 * Handlers share flags and amounts: gameRunning and zoomedIn gate zooming, the bid amounts decide
 * which betting popup opens, and winAmount carries the local win from the winners coroutine to
 * GameEnded. The seat arithmetic and several loops assume exactly four seats.
 */
using System.Collections;
using System.Collections.Generic;
using com.galbetor.trix.protocol;
using UnityEngine;
using UnityEngine.UI;
using BidType = com.galbetor.trix.protocol.BidType;

public class TableController : MonoBehaviour {

    public Sprite VIPTableSprite;
    public Image TableImage;
    public Text InfoLabel;
    public List<PlayerView> PlayersViews;
    public RaiseBetPopup RaiseCheckPopup;
    public OtherRaiseBetPopup RaiseCallPopup;
    public Transform SittingPanel;
    public PotView PotView;
    public GameTypeView GameTypeView;
    public GameTypeSpinner GameTypeSpinner;
    public ResultPopup ResultPopup;
    public ShareWinPanel ShareWin;

    public List<RectTransform> PlayingSittingPositions;

    private bool gameRunning;
    private bool zoomedIn;
    private bool gamblingRoundActive;
    /// <summary>
    /// Holds the local player's win from the last payout, or -1 when none is pending. GameEnded
    /// shows the share panel for a positive value and then resets it.
    /// </summary>
    private long winAmount = -1;
    /// <summary>
    /// Sum of the local player's positive bids in the current gambling round; it is passed to the
    /// call popup and reset when a round starts.
    /// </summary>
    private long betAmount;
    /// <summary>
    /// Running total reported by the latest placed bid. Zero means nobody has bet yet this round,
    /// which selects the check popup.
    /// </summary>
    private long totalAmount;

    /// <summary>
    /// The zoom tween now running. Its completion callback clears it, and a new zoom removes any
    /// unfinished one first.
    /// </summary>
    private GroupAnimation zoomAnimation;

    /// <summary>
    /// Unzoomed local position of each player view, captured in Start and returned by
    /// GetPlayerViewLocalPosition while zoomed out.
    /// </summary>
    private List<Vector3> initialSittingPositions;

    private void Awake() {
        gameRunning = false;
        betAmount = 0;
        totalAmount = 0;
        zoomedIn = false;

        GlobalEventManager.AddListener(GlobalEvent.TABLE_OPENED, HandleTableOpened);
        GlobalEventManager.AddListener<Player>(GlobalEvent.PLAYER_SAT_DOWN, PlayerSatDown);
        GlobalEventManager.AddListener<int, int>(GlobalEvent.PLAYER_LEFT_TABLE, HandlePlayerLeftTable);
        GlobalEventManager.AddListener<int>(GlobalEvent.GAME_STARTED, GameStarted);
        GlobalEventManager.AddListener<int, int>(GlobalEvent.COLLECTED_BLIND, HandleCollectedBlind);

        GlobalEventManager.AddListener(GlobalEvent.START_PLAYING, HandleStartPlaying);
        GlobalEventManager.AddListener(GlobalEvent.GAMBLING_ROUND_STARTED, HandleGamblingRoundStarted);
        GlobalEventManager.AddListener(GlobalEvent.GAMBLING_ROUND_ENDED, HandleGamblingRoundEnded);
        GlobalEventManager.AddListener(GlobalEvent.PLAYER_GAMBLING_TURN_STARTED, HandleGamblingTurnStarted);
        GlobalEventManager.AddListener<List<object>>(GlobalEvent.PLAYER_PLACED_BID, HandlePlayerPlacedBid);
        GlobalEventManager.AddListener<bool>(GlobalEvent.START_DOUBLING, DoublingStarted);
        GlobalEventManager.AddListener<bool>(GlobalEvent.END_DOUBLING, DoublingEnded);
        GlobalEventManager.AddListener<bool>(GlobalEvent.ROUND_STARTED, HandleRoundStarted);
        GlobalEventManager.AddListener<int, List<int>>(GlobalEvent.ROUND_ENDED, HandleRoundEnded);
        GlobalEventManager.AddListener<int>(GlobalEvent.GAME_TYPE_SELECTED, GameTypeSelected);
        GlobalEventManager.AddListener(GlobalEvent.GAME_ENDED, GameEnded);

        GlobalEventManager.AddListener(GlobalEvent.PREPARE_FOR_NEW_GAME, PrepareForNewGame);
        GlobalEventManager.AddListener<List<FinalWins>>(GlobalEvent.FINAL_WINNERS_ARRIVED, HandleWinners);
    }

    private void OnDestroy() {
        GlobalEventManager.RemoveListener(GlobalEvent.TABLE_OPENED, HandleTableOpened);
        GlobalEventManager.RemoveListener<Player>(GlobalEvent.PLAYER_SAT_DOWN, PlayerSatDown);
        GlobalEventManager.RemoveListener<int, int>(GlobalEvent.PLAYER_LEFT_TABLE, HandlePlayerLeftTable);
        GlobalEventManager.RemoveListener<int>(GlobalEvent.GAME_STARTED, GameStarted);
        GlobalEventManager.RemoveListener<int, int>(GlobalEvent.COLLECTED_BLIND, HandleCollectedBlind);

        GlobalEventManager.RemoveListener(GlobalEvent.START_PLAYING, HandleStartPlaying);
        GlobalEventManager.RemoveListener(GlobalEvent.GAMBLING_ROUND_STARTED, HandleGamblingRoundStarted);
        GlobalEventManager.RemoveListener(GlobalEvent.GAMBLING_ROUND_ENDED, HandleGamblingRoundEnded);
        GlobalEventManager.RemoveListener(GlobalEvent.PLAYER_GAMBLING_TURN_STARTED, HandleGamblingTurnStarted);
        GlobalEventManager.RemoveListener<List<object>>(GlobalEvent.PLAYER_PLACED_BID, HandlePlayerPlacedBid);
        GlobalEventManager.RemoveListener<bool>(GlobalEvent.START_DOUBLING, DoublingStarted);
        GlobalEventManager.RemoveListener<bool>(GlobalEvent.END_DOUBLING, DoublingEnded);
        GlobalEventManager.RemoveListener<bool>(GlobalEvent.ROUND_STARTED, HandleRoundStarted);
        GlobalEventManager.RemoveListener<int, List<int>>(GlobalEvent.ROUND_ENDED, HandleRoundEnded);
        GlobalEventManager.RemoveListener<int>(GlobalEvent.GAME_TYPE_SELECTED, GameTypeSelected);
        GlobalEventManager.RemoveListener(GlobalEvent.GAME_ENDED, GameEnded);

        GlobalEventManager.RemoveListener(GlobalEvent.PREPARE_FOR_NEW_GAME, PrepareForNewGame);
        GlobalEventManager.RemoveListener<List<FinalWins>>(GlobalEvent.FINAL_WINNERS_ARRIVED, HandleWinners);
    }

    private void Start() {
        // Captured before InitTable so that the values reflect the scene layout before any seat is
        // zoomed.
        initialSittingPositions = new List<Vector3>();
        for (int i = 0; i < PlayersViews.Count; i++) {
            PlayerView view = PlayersViews[i];
            initialSittingPositions.Add(view.transform.localPosition);
        }
        InitTable();
    }

    private void InitTable() {
        Table requestedTable = Brain.Instance.requestedTable;
        if (requestedTable.VIPTable) {
            TableImage.overrideSprite = VIPTableSprite;
        }
        // A table that isn't closed is treated as a game in progress, and its visible state is
        // restored below.
        gameRunning = !requestedTable.Closed;

        // Null entries are skipped. Each other player goes through the same path as a live
        // sit-down, including the local player's zoom and sounds.
        for (int i = 0; i < Brain.Instance.GetPlayers().Count; i++) {
            Player player = Brain.Instance.GetPlayers()[i];
            if (player != null) {
                PlayerSatDown(player);
            }
        }

        GameTypeSpinner.gameObject.SetActive(false);
        GameTypeView.gameObject.SetActive(false);
        if (gameRunning) {
            InfoLabel.gameObject.SetActive(false);
            UserJoinedRunningGame();
        }
    }

    private void HandleTableOpened() {
        // Zooms as if the local player sat at seat 0; this does nothing if the table is already
        // zoomed in.
        ZoomIn(0);
    }

    /// <summary>
    /// Restores the visible state for a user joining mid-game, based on the current table state;
    /// IDLE needs nothing extra.
    /// </summary>
    private void UserJoinedRunningGame() {
        
        GameTypeView.SetType(Brain.Instance.gameType);
        // Uses the seat 0 rotation whatever the local player's seat is, and does nothing if
        // already zoomed in.
        ZoomIn(0);

        switch ((TableState)Brain.Instance.tableState) {
            case TableState.IDLE:
                break;
            case TableState.GAMBLING:
                PotView.ShowPot(true);
                break;
            case TableState.PLAYING:
            case TableState.RESULTS:
                PotView.ShowPot(false);
                GameTypeView.gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Zooms the table in and rotates it so the given seat's view takes offset 0. Calls made while
    /// already zoomed in are ignored.
    /// </summary>
    private void ZoomIn(int seat) {
        if (zoomedIn) {
            return;
        }
        // Set before any position is looked up, so GetPlayerViewLocalPosition returns the playing
        // positions.
        zoomedIn = true;
        // Removes an unfinished zoom so that two zoom tweens don't drive the same transforms.
        if (zoomAnimation != null) {
            TweenAnimator.RemoveAnimation(zoomAnimation);
        }
        zoomAnimation = new GroupAnimation(delegate { zoomAnimation = null; });

        // Scales the table 2.4 times and turns it a quarter turn per seat: seat 2 gives -180
        // degrees.
        zoomAnimation.AddAnimation(new ScaleTweenAnimation(TableImage.transform,
            new Vector3(2.4f, 2.4f, 1f), 1));
        zoomAnimation.AddAnimation(new LocalPositionRotationTweenAnimation(TableImage.transform,
            new Vector3(0, 280), seat * -90, 1));
        for (int i = 0; i < PlayersViews.Count; i++) {
            PlayerView view = PlayersViews[i];
            // Reparenting keeps each view's world position, so its tween starts from where the
            // view was.
            view.transform.SetParent(transform, true);
            // Second-to-last child index keeps every view below this object's last child.
            view.transform.SetSiblingIndex(transform.childCount - 2);
            // Rotates seat indices so the given seat becomes offset 0. With seat 2, view 0 gets
            // offset 2 and view 3 gets offset 1. Adding 4 keeps the value non-negative.
            int offset = (4 + i - seat) % 4;
            view.UpdatePosition(offset, true);
            zoomAnimation.AddAnimation(new LocalPositionTweenAnimation(view.transform, GetPlayerViewLocalPosition(offset), 1f,
                0f, () => { view.OnPositionUpdated();  }));
        }

        // A seat of -1 means the local player isn't seated. Otherwise their view is moved to the
        // same index again, after the others, so it draws above them.
        if (PlayerManager.Instance.Player.Seat != -1) {
            PlayersViews[PlayerManager.Instance.Player.Seat].transform.SetSiblingIndex(transform.childCount - 2);
        }

        TweenAnimator.AddAnimation(zoomAnimation);
    }

    /// <summary>
    /// Reverses ZoomIn. It restores the table's scale, position and rotation and returns each view
    /// to the sitting panel at its captured position; it is ignored when not zoomed in.
    /// </summary>
    private void ZoomOut() {
        if (!zoomedIn) {
            return;
        }
        // Cleared first so GetPlayerViewLocalPosition returns the captured unzoomed positions.
        zoomedIn = false;
        if (zoomAnimation != null) {
            TweenAnimator.RemoveAnimation(zoomAnimation);
        }
        zoomAnimation = new GroupAnimation(delegate { zoomAnimation = null; });

        zoomAnimation.AddAnimation(new ScaleTweenAnimation(TableImage.transform,
            Vector3.one, 1));
        zoomAnimation.AddAnimation(new LocalPositionRotationTweenAnimation(TableImage.transform,
            Vector3.zero, 0f, 1));
        for (int i = 0; i < PlayersViews.Count; i++) {
            PlayerView view = PlayersViews[i];
            view.transform.SetParent(SittingPanel, true);
            zoomAnimation.AddAnimation(new LocalPositionTweenAnimation(view.transform,
                GetPlayerViewLocalPosition(i), 1f));
        }

        TweenAnimator.AddAnimation(zoomAnimation);
    }

    private Vector3 GetPlayerViewLocalPosition(int seat) {
        // Depends on zoomedIn at the moment of the call, which is why both zoom methods flip the
        // flag before building their tweens.
        return zoomedIn ? PlayingSittingPositions[seat].localPosition : initialSittingPositions[seat];
    }

    private void PlayerSatDown(Player player) {
        // Only the local player's own sit-down zooms and rotates the table to their seat; other
        // players just trigger a sound.
        if (player.UserId == PlayerManager.Instance.Player.UserId) {
            ZoomIn(player.Seat);
            PlayersViews[player.Seat].ScaleImage();
            InfoLabel.text = "انتظار اللاعبين";
            GlobalEventManager.Broadcast(GlobalEvent.PLAY_PLAYER_SAT_DOWN_SOUND);
        } else {
            GlobalEventManager.Broadcast(GlobalEvent.PLAY_OTHER_PLAYER_SAT_SOUND);
        }
        PlayersViews[player.Seat].UpdateUI(player);
    }

    /// <summary>
    /// Undoes the seat rotation after the local player leaves. View i moves to the spot held by the
    /// view whose offset was i, so seat and offset match again: with seat 1, view 0 takes view 1's
    /// old position. Seat 0 needs no change.
    /// </summary>
    private void RearrangeTable(int seat) {
        if (seat == 0) {
            return;
        }

        Vector3[] positions = new Vector3[PlayersViews.Count];
        for (int i = 0; i < PlayersViews.Count; i++) {
            PlayerView view = PlayersViews[i];
            int offset = (4 + i - seat) % 4;
            // Indexed by offset, so positions[k] holds the current world position of the view
            // shown at offset k.
            positions[offset] = view.transform.position; 
        }
        for (int i = 0; i < PlayersViews.Count; i++) {
            PlayerView view = PlayersViews[i];
            view.UpdatePosition(i, false);
            view.transform.position = positions[i];
        }
        
        // While a gambling round is open, the bid views beside the players must follow the moved
        // views.
        if (gamblingRoundActive) {
            StartCoroutine(RearrangeBidViews());
        }
    }

    private IEnumerator RearrangeBidViews() {
        // Waits until the end of the frame before reading the views' new positions.
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < 4; i++) {
            PotView.UpdateBidViewPosition(i, PlayersViews[i].transform.position);
        }
    }

    private void HandlePlayerLeftTable(int seat, int playerId) {
        // Only when the local player leaves are their image scale, the table rotation and any open
        // betting popups reset.
        if (playerId == PlayerManager.Instance.Player.UserId) {
            PlayersViews[seat].ResetScaleImage();
            RearrangeTable(seat);
            RaiseCheckPopup.Hide();
            RaiseCallPopup.Hide();
        }
        PlayersViews[seat].CleanUp();
        // Zooms out only when no game is running and the local player holds no seat.
        if (!gameRunning && PlayerManager.Instance.Player.Seat == -1) {
            ZoomOut();
            PlayersViews[seat].ShowSitPanel();
        }
    }

    private void GameStarted(int dealerSeat) {
        PlayersViews[dealerSeat].UpdateDealer();
        gameRunning = true;
        // Has no effect if the table is already zoomed in, for example after the local player sat
        // down.
        ZoomIn(0);
        PotView.CollectBids();
    }

    private void HandleCollectedBlind(int seat, int blind) {
        // Hides any info message, then places the blind on the pot beside that seat.
        InfoLabel.gameObject.SetActive(false);
        PotView.SetBid(BidType.BLIND, blind, seat, PlayersViews[seat].transform.position);
        PlayersViews[seat].UpdateTableChips();
        GlobalEventManager.Broadcast(GlobalEvent.PLAY_COINS_SOUND);
    }

    private void HandleStartPlaying() {
        HideGameSpinner();
        PotView.AnimateToCorner(); 
    }

    /// <summary>
    /// Starts a fresh betting round. Both amounts return to zero, so the first turn opens the check
    /// popup.
    /// </summary>
    private void HandleGamblingRoundStarted() {
        gamblingRoundActive = true;
        betAmount = 0;
        totalAmount = 0;
        PotView.Reset();
        HideGameSpinner();
    }

    private void HandleGamblingRoundEnded() {
        gamblingRoundActive = false;
        PotView.CollectBids();
    }

    private void HandleGamblingTurnStarted() {
        // A zero total means no one has bet yet, so the check-or-raise popup opens. Otherwise the
        // call-or-raise popup gets the running total and this player's own bets.
        if (totalAmount == 0) {
            RaiseCheckPopup.Show(PlayerManager.Instance.Player.TableChips, Brain.Instance.blind, PlaceBid);
        } else {
            RaiseCallPopup.Show(totalAmount, betAmount, PlayerManager.Instance.Player.TableChips,
                Brain.Instance.blind, PlaceBid);
        }
    }

    /// <summary>
    /// Callback given to both betting popups. It forwards the choice to Brain and adds only
    /// positive amounts to the round sum and to the player's overall bet total.
    /// </summary>
    private void PlaceBid(BidType type, long amount) {
        Brain.Instance.PlayerWantsToBid(type, amount);
        if (amount > 0) {
            betAmount += amount;
            PlayerManager.Instance.Player.TotalBetAmount += amount;
        }
    }

    private void HandlePlayerPlacedBid(List<object> data) {
        // Expects four boxed values in the order seat, bid type, amount and round total. Unboxing
        // needs the exact boxed types, int, int, long and long, or the cast throws.
        int seat = (int)data[0];
        BidType type = (BidType)(int)data[1];
        long amount = (long)data[2];
        // Overwritten on every bid, so the next turn compares against the latest total.
        totalAmount = (long)data[3];
        PotView.SetBid(type, amount, seat, PlayersViews[seat].transform.position);
        // A fold marks the player as folded instead of refreshing their chip count.
        if (type == BidType.FOLD) {
            PlayersViews[seat].DidFold();
        } else {
            PlayersViews[seat].UpdateTableChips();
        }
        // Raise, blind and call share the coins sound; a type with no case plays nothing.
        switch (type) {
            case BidType.RAISE:
                GlobalEventManager.Broadcast(GlobalEvent.PLAY_COINS_SOUND);
                break;
            case BidType.BLIND:
                GlobalEventManager.Broadcast(GlobalEvent.PLAY_COINS_SOUND);
                break;
            case BidType.CALL:
                GlobalEventManager.Broadcast(GlobalEvent.PLAY_COINS_SOUND);
                break;
            case BidType.FOLD:
                GlobalEventManager.Broadcast(GlobalEvent.PLAY_FOLD_SOUND);
                break;
            case BidType.CHECK:
                GlobalEventManager.Broadcast(GlobalEvent.PLAY_PASS_SOUND);
                break;
        }
    }

    /// <summary>
    /// Shows the doubling message until DoublingEnded hides it.
    /// </summary>
    private void DoublingStarted(bool currentlyPlaying) {
        InfoLabel.text = "فترة التدبيل";
        InfoLabel.gameObject.SetActive(true);
    }

    private void DoublingEnded(bool currentlyPlaying) {
        InfoLabel.gameObject.SetActive(false);
    }

    private void HandleRoundStarted(bool isFirstRound) {
        // Player views are switched to playing only once, on the first round.
        if (isFirstRound) {
            for (int i = 0; i < 4; i++) {
                PlayersViews[i].StartPlaying();
            }
        }
    }

    private void HandleRoundEnded(int collectorSeat, List<int> scores) {
        // Scores are indexed by seat, so the list needs at least four entries.
        for (int i = 0; i < 4; i++) {
            PlayersViews[i].SetScore(scores[i]);
        }
    }

    private void GameEnded() {
        gameRunning = false;
        // Resetting to -1 shows the share panel once per win and keeps it from appearing again at
        // the next game end.
        if (winAmount > 0) {
            ShareWin.Show(winAmount);
            winAmount = -1;
        }
        for (int i = 0; i < 4; i++) {
            PlayersViews[i].UpdateTableChips();
            PlayersViews[i].Reset();
        }
        ResultPopup.Hide();
        PotView.CleanUp();
        GameTypeSpinner.gameObject.SetActive(false);
        GameTypeView.gameObject.SetActive(false);
        GameTypeView.CleanUp();
    }

    /// <summary>
    /// Shows the chosen type and spins the spinner to it; HideGameSpinner later moves the spinner
    /// onto the type view.
    /// </summary>
    private void GameTypeSelected(int gameType) {
        GameTypeView.SetType(gameType);
        GameTypeSpinner.gameObject.SetActive(true);
        GameTypeSpinner.Spin(Brain.Instance.tableType, gameType);
        GlobalEventManager.Broadcast(GlobalEvent.PLAY_GAME_TYPE_TICKER_SOUND);
    }

    private void HideGameSpinner() {
        // When the spinner is visible, it fades over 0.4 seconds while it flies to the type view
        // over 0.5 seconds. Only then is the type view shown and the spinner reset. Without a
        // visible spinner, a type already chosen is shown directly.
        if (GameTypeSpinner.gameObject.activeSelf) {
            TweenAnimator.AddAnimation(new AlphaTweenAnimation(GameTypeSpinner.AlphaGroup, 0F,0.4f));
            TweenAnimator.AddAnimation(new PositionTweenAnimation(GameTypeSpinner.transform,
                GameTypeView.transform.position, .5f, 0f, () => {
                    GameTypeView.gameObject.SetActive(true);
                    GameTypeSpinner.Reset();
                }));
        } else if (GameTypeView.IsTypeSelected()) {
            GameTypeView.gameObject.SetActive(true);
        }
    }

    private void PrepareForNewGame() {
        InfoLabel.text = "الرجاء الانتظار";
        InfoLabel.gameObject.SetActive(true);
    }

    private void HandleWinners(List<FinalWins> winners) {
        StartCoroutine(HandleWinnersCoroutine(winners));
    }

    /// <summary>
    /// Pays out the other winners one after another, 0.7 seconds each, and leaves the local
    /// player's share for last so their result popup follows every other chip move.
    /// </summary>
    private IEnumerator HandleWinnersCoroutine(List<FinalWins> winners) {
        float animationTime = 0.7f;
        // Default experience for a local player who didn't win; the winning entry's points replace
        // it if they did.
        int expPoints = Brain.Instance.experienceGained;
        for (int i = 0; i < winners.Count; ++i) {
            FinalWins finalWin = winners[i];
            WinnerMsg winner = finalWin.winner;
            int seat = winner.seat;
            // Example with the local player at seat 0 and winners at seats 1, 0 and 3: seat 1
            // animates, seat 0 is only recorded, seat 3 animates, and the local chips move after
            // about 1.4 seconds.
            if (seat == PlayerManager.Instance.Player.Seat) {
                winAmount = finalWin.amount;
                expPoints = finalWin.experiencePoints;
            } else {
                PotView.MoveChipsToPlayer(finalWin.amount, seat, animationTime, PlayersViews[seat].transform.position);
                yield return new WaitForSeconds(animationTime);
            }
        }

        // The win popup waits for the local chip animation to finish. A seated player who won
        // nothing sees the loss popup at once, and an unseated local player sees no popup.
        if (winAmount > 0) {
            int seat = PlayerManager.Instance.Player.Seat;
            PotView.MoveChipsToPlayer(winAmount, seat, animationTime, PlayersViews[seat].transform.position, () => {
                ResultPopup.Show(true, expPoints, winAmount);
            });
        } else if (PlayerManager.Instance.Player.Seat != -1) {
            ResultPopup.Show(false, expPoints, winAmount);
        }
    }
}
