using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.galbetor.trix.protocol;
using System;
using System.Linq;

/// <summary>
/// Owns the pooled card objects for the four seats. It moves them between the hands, the table, the
/// doubled row and the hidden containers, and never destroys them.
/// </summary>
public class CardsManager : MonoBehaviour {

	private const float BACK_CARD_RADIUS = 30f;
	private const float BACK_CARD_ANGLE = 10f;
	private const float DOUBLED_CARD_RADIUS = 100f;
	private const int AUTO_PASS_DELAY = 3;

	public Transform GameCardsContainerTranform;
	public Transform BackcardsContainerTranform;
	public Transform DealerPanel;
	public List<Transform> PlayersCardsContainers;
	public Transform PassButton;
	public GameCard CardGamePrefab;
	public BackCard BackCardPrefab;
	public CanvasGroup TableCardsContainer;
	public TrixTable TrixTablePanel;

	private List<GameCard> gameCards;
	private List<BackCard> backCards;
	private List<GameCard> currentPlayerCards;
	private List<List<BaseCard>> playersCards;
	private Dictionary<int, List<GameCard>> doubledCards;
	private List<int> trixMinCards;
	private List<int> trixMaxCards;
	private int hokomHighestRank;
	private List<GameCard> tableCards;
	private bool isDoublingPeriod;
	private CardsSelectionManager cardsSelectionManager;

	private void Awake() {
		cardsSelectionManager = gameObject.AddComponent<CardsSelectionManager>();
		cardsSelectionManager.SetCardsManager(this);
		Init();
		PassButton.gameObject.SetActive(false);
		GlobalEventManager.AddListener<List<Card>,int>(GlobalEvent.CARDS_DEALT,HandleCardsDealt);
		GlobalEventManager.AddListener(GlobalEvent.PLAYING_TURN_STARTED,RegisterEventListeners);
		GlobalEventManager.AddListener(GlobalEvent.PLAYING_TURN_ENDED,UnregisterEventListeners);
		GlobalEventManager.AddListener<bool>(GlobalEvent.START_DOUBLING,DoublingStarted);
		GlobalEventManager.AddListener<bool>(GlobalEvent.END_DOUBLING,DoublingEnded);
		GlobalEventManager.AddListener<int,Card>(GlobalEvent.PLAYER_DOUBLED_CARD,PlayerDoubledCard);
		GlobalEventManager.AddListener<int,Card>(GlobalEvent.PLAYER_PLAYED_CARD,HandlePlayedCard);
		GlobalEventManager.AddListener<int, List<int>>(GlobalEvent.ROUND_ENDED,CollectTrick);
		GlobalEventManager.AddListener<int, int>(GlobalEvent.PLAYER_LEFT_TABLE,HandlePlayerLeftTable);
		GlobalEventManager.AddListener(GlobalEvent.GAME_ENDED,GameEnded);
	}

	private void OnDestroy(){
		GlobalEventManager.RemoveListener<List<Card>,int>(GlobalEvent.CARDS_DEALT,HandleCardsDealt);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAYING_TURN_STARTED,RegisterEventListeners);
		GlobalEventManager.RemoveListener(GlobalEvent.PLAYING_TURN_ENDED,UnregisterEventListeners);
		GlobalEventManager.RemoveListener<bool>(GlobalEvent.START_DOUBLING,DoublingStarted);
		GlobalEventManager.RemoveListener<bool>(GlobalEvent.END_DOUBLING,DoublingEnded);
		GlobalEventManager.RemoveListener<int,Card>(GlobalEvent.PLAYER_DOUBLED_CARD,PlayerDoubledCard);
		GlobalEventManager.RemoveListener<int,Card>(GlobalEvent.PLAYER_PLAYED_CARD,HandlePlayedCard);
		GlobalEventManager.RemoveListener<int, List<int>>(GlobalEvent.ROUND_ENDED,CollectTrick);
		GlobalEventManager.RemoveListener<int, int>(GlobalEvent.PLAYER_LEFT_TABLE,HandlePlayerLeftTable);
		GlobalEventManager.RemoveListener(GlobalEvent.GAME_ENDED,GameEnded);
	}

		//**** this function creates all cards at first, then when needed these cards are deloyied to the game ****//
		//*** the main bottleneck is the creation of Image, setting up the Renect transform for every card ***//
	private void Init(){
		this.gameCards = new List<GameCard>();
		for (int i = 0; i < 4; i++) {
			for (int j = 2; j < 15; j++) {
				gameCards.Add(CreateGameCard(j,i));
			}
		}
		this.backCards = new List<BackCard>();
		for (int i = 0; i < 52; i++) {
			backCards.Add(CreateBackCard());
		}
		currentPlayerCards = new List<GameCard>();
		trixMinCards = new List<int> ();
		trixMaxCards = new List<int> ();
		doubledCards = new Dictionary<int, List<GameCard>> ();
		tableCards = new List<GameCard> ();
		playersCards = new List<List<BaseCard>> ();
		for (int i = 0; i < 4; i++) {
			doubledCards [i] = new List<GameCard> ();
			trixMinCards.Add (-1);
			trixMaxCards.Add (-1);
			// One slot per seat, null until that seat plays into the current trick.
			tableCards.Add (null);
			playersCards.Add (new List<BaseCard> ());
		}
	}

	private void Start () {
		Table table = Brain.Instance.requestedTable;
		if (!table.Closed) {
			//-- add doubled cards to the doubledCards list. this list will be used when calculating card positions --//
			foreach (TableCard doubled_card in table.DoubledCards) {
				GameCard gameCard = GetGameCard ((int)doubled_card.Card.Figure, (int)doubled_card.Card.Suite);
				doubledCards [doubled_card.Seat].Add (gameCard);
			}
			for (int seat = 0; seat < 4; seat++) {
				Player player = Brain.Instance.GetPlayers () [seat];
				if (player != null) {
					//-- create placeholder back cards for other players. we don't care if these other players have doubled cards. they will be maybe doubled when we (this player) will start the doubling period. --//
					int currentCardPackId = player.GetStoreItemInUse ("CARD");
					var seatCards = playersCards [seat];
					// Back cards exclude this seat's doubled cards, which are already in doubledCards.
					int numCardsToAdd = player.NumCards - doubledCards [player.Seat].Count;
					for (int i = 0; i < numCardsToAdd; i++) {
						BackCard backCard = GetBackCard ();
						backCard.ChangeBackImage (currentCardPackId);
						seatCards.Add (backCard);
						backCard.transform.SetParent (PlayersCardsContainers [seat], false);
					}
				}
			}
			//-- show players cards. all but this player's are back cards at this time --//
			ShowPlayersCards ();
			//-- add table cards to the table --//
			foreach (TableCard table_card in table.TableCards) {
				GameCard card = GetGameCard ((int)table_card.Card.Figure, (int)table_card.Card.Suite);
				PlaceCardOnTable (table_card.Seat, card, false);
			}
			//-- place doubled cards to the table --//
			for(int seat=0;seat<4;seat++){
				PlaceDoubledCardsForPlayer (seat);
			}
		}
	}

	private void DoublingStarted(bool currentlyPlaying){
		isDoublingPeriod = true;
		if (currentlyPlaying) {
			for (int i = 0; i < currentPlayerCards.Count; i++) {
				var card = currentPlayerCards [i];
				// Queens of every suit and the king of suit 0 can be doubled.
				// RemoveFromDoubledCards uses the same test.
				if (card.Figure == 12 || (card.Figure == 13 && card.Suite == 0)) {
					card.ActivateCard (true); //-- active the hearts K and Queen. only these can be doubled --//
					card.ShowTransparent (false);
				} else {
					card.ActivateCard (false);  //-- ..and disable all other cards --//
					card.ShowTransparent (true);
				}
			}
		}
	}

	private void DoublingEnded(bool currentlyPlaying){
		isDoublingPeriod = false;
		if (currentlyPlaying) {
			UnregisterEventListeners ();
		}
	}

	public void AddDoubledCard(int seat,GameCard doubleCard){
		doubledCards [seat].Add (doubleCard);
	}

	private void HandleCardsDealt(List<Card> cards,int round){
		if (cards != null && cards.Count > 0) {  //-- this (user's) cards --//
			// Round 0 starts a new hand. Later rounds append to it, so the two halves end up
			// merged and sorted as one hand.
			if (round == 0) { //-- card list is arriving in 2 parts. so we have to clear the list for the first call --//
				currentPlayerCards = new List<GameCard>();
			}
			for (int i = 0; i < cards.Count; i++) {
				GameCard card = GetGameCard ((int)cards [i].Figure, (int)cards [i].Suite);
				currentPlayerCards.Add (card);
			}
			currentPlayerCards = SortCards (currentPlayerCards);
		} else {  //-- distribute cards --//
			DistributeCards(Brain.Instance.tableType,round);
		}
	}

	private List<GameCard> SortCards(List<GameCard> cards){
		var hearts = new List<GameCard> ();
		var diamonds = new List<GameCard> ();
		var spades = new List<GameCard> ();
		var clubs = new List<GameCard> ();
		for (int i = 0; i < cards.Count; i++) {
			GameCard card = cards [i];
			if (card == null) { //-- doubled cards can make this card null. since we should not sort them, exclude them --//
				continue;
			}
			switch (card.Suite) {
			case 0:
				hearts.Add (card);
				break;
			case 1:
				diamonds.Add (card);
				break;
			case 2:
				spades.Add (card);
				break;
			case 3:
				clubs.Add (card);
				break;
			}
		}
		SortCardsByFigure (hearts);
		SortCardsByFigure (diamonds);
		SortCardsByFigure (spades);
		SortCardsByFigure (clubs);
		//-- order: hearts,spades,diamonds,clubs --//
		List<GameCard> result = new List<GameCard> ();
		result.AddRange (hearts);
		result.AddRange (spades);
		result.AddRange (diamonds);
		result.AddRange (clubs);
		return result;
	}

	private void SortCardsByFigure(List<GameCard> figures){
		GameCard tempCard = null;
		for (int i = 0; i < figures.Count; i++) {
			for (int j = i; j < figures.Count; j++) {
				if (figures [j].Figure > figures [i].Figure) {
					tempCard = figures [i];
					figures [i] = figures [j];
					figures [j] = tempCard;
				}
			}
		}
	}

	private void DistributeCards(int gameId,int round){
		if (Brain.Instance.dealerSeat < 0) {
			return;
		}
		var dealerTransform = PlayersCardsContainers [Brain.Instance.dealerSeat];
		DealerPanel.position = dealerTransform.position;
		DealerPanel.rotation = dealerTransform.rotation;

		Vector3 cardOriginPosition = new Vector3(0,120,0);
		int dealingBulkSize = GetDealingSteps (gameId);
		int cardsToDeal = GetFullCardsNumber (gameId, round);
		int currentCardCount = 0;
		GlobalEventManager.Broadcast (GlobalEvent.PLAY_CARD_DEALING_SOUND);
		// Loop ends only when the count lands exactly on cardsToDeal. With 52 cards in bulks of 2
		// per seat, 8 per pass, after six passes 4 remain, the bulk drops to 1 and the seventh
		// pass deals exactly 4.
		while (currentCardCount != cardsToDeal) {
			for(int i=0;i<4;i++){
				// Dealing starts at the seat after the dealer and goes round in seat order,
				// wrapping modulo 4.
				int currentSeat = (Brain.Instance.dealerSeat + i + 1) % 4;
				var cardContainer = PlayersCardsContainers[currentSeat];
				Player player = Brain.Instance.GetPlayers()[currentSeat];
				int currentCardPackId = -1;
				if (player != null) {
					currentCardPackId = player.GetStoreItemInUse ("CARD");
				}
				var seatCards = playersCards [currentSeat];
				for (int j = 0; j < dealingBulkSize; j++) {
					BackCard card = GetBackCard ();
					card.ChangeBackImage (currentCardPackId);
					seatCards.Add (card);
					card.transform.SetParent (DealerPanel,false);
					card.transform.localEulerAngles = new Vector3 (0, 0, 180);
					card.transform.localPosition = cardOriginPosition;
					card.transform.SetAsFirstSibling ();
					currentCardCount++;
					bool lastCard = currentCardCount == cardsToDeal;
					// Each card's delay grows with the running count (0.1s per card), so cards fly
					// out one after another. Later cards in a bulk get a shorter flight time, 0.9s
					// for the first and 0.8s for the second.
					TweenAnimator.AddAnimation (new PositionRotationTweenAnimation (card.transform, cardContainer.position, cardContainer.eulerAngles.z, 0.9f - j * 0.1f, currentCardCount * 0.1f, () => {
						card.transform.SetParent (cardContainer);
						// Only the last card's callback stops the dealing sound and lays out the
						// hands. lastCard is captured per iteration, so earlier callbacks only
						// reparent.
						if(lastCard){
							GlobalEventManager.Broadcast(GlobalEvent.STOP_REPEATING_SOUND);
							ShowPlayersCards();
						}
					}));
				}
			}
			int remainingCardsCount = cardsToDeal - currentCardCount;
			int remainingCardPerPlayer = remainingCardsCount / 4;
			// Shrinks the bulk so the last pass splits the remainder evenly across the four seats.
			// A remainder that is not a multiple of four would never be reached exactly.
			if (dealingBulkSize > remainingCardPerPlayer) {
				dealingBulkSize = remainingCardPerPlayer;
			}
		}
	}

	private int GetFullCardsNumber(int gameId,int round){
		if (gameId == 2) {
			// For gameId 2 the hand arrives in two deals, 20 cards on round 0 and 12 on the next.
			// This adds up to 32, not 52.
			return round==0 ? 20 : 12;
		}
		return 52;
	}

	private int GetDealingSteps(int gameId){
		if (gameId == 2) {  //-- hearts
			return 3;
		}
		return 2;
	}

	private void ShowPlayersCards(){
		for (int i = 0; i < 4; i++) {
			CalculateCardPositions (i, playersCards[i],false,true);
		}
	}

		//**-- gets a list of cards(only GameCard and BackCard types) and positions them according to the number of cards (recalculate every time a card is deleted) --**//
	private void CalculateCardPositions(int playerIndex,List<BaseCard> cardsToLoad,bool moveDirectly,bool resetPlayerCards){
		float xPosition = 0f;
		float yPosition = 0f;
		for (int i = 0; i < cardsToLoad.Count; i++) {
			var card = cardsToLoad [i];
			if (playerIndex == PlayerManager.Instance.Player.Seat) { //--small cards ~460x600--//
				if (resetPlayerCards) { //**-- reset cards to makeplacing cards after doubling simpler. resetting a Card means replacing it with a card from currentPlayerCards list. this only happens when there are doubled cards --**//
					if(card is BackCard){
						RecycleBackCard (card as BackCard);
					}
					// Replaces position i with the i-th card of currentPlayerCards. This assumes
					// the seat list is no longer than currentPlayerCards, otherwise the index
					// throws.
					card = currentPlayerCards [i];
					card.transform.SetParent (PlayersCardsContainers [playerIndex]);
					card.transform.SetAsLastSibling ();
					cardsToLoad [i] = card;
					card.transform.localPosition = new Vector3 (0, -120, 0);
				}
				//**-- calculate x positions on a straight line --**//
				xPosition = (i+0.5f - cardsToLoad.Count / 2f) * 70f;
				yPosition = -120f;
				card.RTarget = 0;
			} else { //--back cards --//
				//-- calculate rotation amount --//
				float middleIndex = (cardsToLoad.Count - 1) / 2f;
				float middleScore = (middleIndex - i)*BACK_CARD_ANGLE;
				//-- calculate positions on a circle where card is the fotal point --//
				float middleScoreRadian = middleScore*Mathf.Deg2Rad;
				xPosition = -BACK_CARD_RADIUS * Mathf.Sin (middleScoreRadian);  
				// The double minus makes this -115 + R*cos. The centre card sits at y = -85, and
				// outer cards drop slightly along the arc.
				yPosition = -115f - BACK_CARD_RADIUS * - Mathf.Cos(middleScoreRadian);
				card.RTarget = middleScore;
				card.transform.SetAsLastSibling ();
			}
			card.TargetLocalPosition = new Vector3(xPosition,yPosition,0);
			if (moveDirectly) {
				card.transform.localPosition = card.TargetLocalPosition;
				card.transform.localEulerAngles = new Vector3 (0, 0, card.RTarget);
			} else {
				TweenAnimator.AddAnimation (new LocalPositionRotationTweenAnimation (card.transform, card.TargetLocalPosition, card.RTarget, 0.5f, 0));
			}
		}
	}

		//**-- a doubled card placed on the table. doubled cards have different positions from playing cards --**//
	private void PlaceDoubleCardOnTable(int seat,GameCard card,int cardNumber){
		float xPosition = 0f;
		float yPosition = 0f;
		if (PlayerManager.Instance.Player.Seat == seat) {
			card.ResetScale ();
			// cardNumber starts at 1, so the first doubled card sits at x = -420 and each next one
			// moves 70 to the right.
			xPosition = (cardNumber - 7) * 70; //**-- bigger cards --**//
			yPosition = -45f;
			card.RTarget = 0;
		} else { //--back cards --//
			card.ScaleForDoubling();
			//-- calculate rotation amount --//
			float middleIndex = 4;
			float middleScore = (middleIndex - cardNumber)*BACK_CARD_ANGLE;
			//-- calculate positions on a circle where card is the fotal point --//
			float middleScoreRadian = middleScore*Mathf.Deg2Rad;
			xPosition = -DOUBLED_CARD_RADIUS * Mathf.Sin (middleScoreRadian);  
			yPosition = -150f - DOUBLED_CARD_RADIUS * - Mathf.Cos(middleScoreRadian);
			card.RTarget = middleScore;
		}
		card.TargetLocalPosition = new Vector3(xPosition,yPosition,0);
		card.transform.SetParent (PlayersCardsContainers [seat]);
		card.transform.localPosition = card.TargetLocalPosition;
		card.transform.localEulerAngles = new Vector3 (0, 0, card.RTarget);
		// cardNumber is 1-based, so the sibling index is one less than it.
		card.transform.SetSiblingIndex (cardNumber - 1);
	}

	private void PlayerDoubledCard(int seat,Card card){
		GameCard myCard = GetGameCard ((int)card.Figure, (int)card.Suite);
		AddDoubledCard (seat, myCard);
		StartCoroutine (HandlePlaceDoubledCard (seat, myCard));
	}

	private IEnumerator HandlePlaceDoubledCard(int seat,GameCard card){
		// The count is read after AddDoubledCard has run, so this card's own 1-based slot is used.
		// A second doubled card waits 1.2s before its back card is removed.
		int doubleIndex = doubledCards [seat].Count;
		// For the local player the card was already taken out of the hand in PlayCard, so only
		// other seats lose a back card here.
		if (seat != PlayerManager.Instance.Player.Seat) { //-- remove a back card if the card is doubled by someone else. this player card is placed on currentPlayer list along with other cards --//
			yield return new WaitForSeconds (doubleIndex * 0.6f);
			RemovefromPlayerCards (card, seat, true);
		} 
		PlaceDoubleCardOnTable (seat, card, doubleIndex);
	}

	private GameCard CreateGameCard(int figure,int suite){
		string suiteSymbol = "C";
		string figureSymbol = "0";
		switch (suite) {
		case 0:
			suiteSymbol = "H";
			break;
		case 1:
			suiteSymbol = "D";
			break;
		case 2:
			suiteSymbol = "S";
			break;
		case 3:
			suiteSymbol = "C";
			break;
		}
		if (figure <= 9 && figure >= 2) {
			figureSymbol = figure.ToString ();
		} else {
			switch (figure) {
			case 10:
				figureSymbol = "T";
				break;
			case 11:
				figureSymbol = "J";
				break;
			case 12:
				figureSymbol = "Q";
				break;
			case 13:
				figureSymbol = "K";
				break;
			case 14:
				figureSymbol = "A";
				break;
			}
		}
		string sprite = figureSymbol + suiteSymbol;
		Sprite cardSprite = Resources.Load <Sprite> ("Cards/" + sprite);
		GameCard card = Instantiate (CardGamePrefab);
		card.ChangeImage (cardSprite);
		card.AssignValues (cardsSelectionManager,figure, suite);
		card.transform.SetParent (GameCardsContainerTranform,false);
		return card;
	}

	private BackCard CreateBackCard(){
		BackCard backCard = Instantiate (BackCardPrefab);
		backCard.transform.SetParent (BackcardsContainerTranform,false);
		return backCard;
	}

	private GameCard GetGameCard(int figure,int suit){
		// Pool is laid out suit-major with 13 figures each, matching Init: queen of diamonds
		// (figure 12, suit 1) gives 1*13 + 10 = 23. Figures outside 2..14 or suits outside 0..3
		// index the wrong card or throw.
		int listIndex = (suit * 13) + (figure - 2);
		GameCard card = gameCards [listIndex];
		card.ShowTransparent (false);
		card.ActivateCard (false);
		return card;
	}

	private BackCard GetBackCard(){
		// Always takes the first pooled back card. Init creates 52, so dealing more back cards
		// than have been recycled throws on an empty list.
		BackCard card = backCards [0];
		backCards.RemoveAt (0);
		return card;
	}

	private void RegisterEventListeners(){
		GameCard card = null;
		bool allCardsDisabled = true;
		bool hasSuite = false;
		bool hasHokom = false;
		Brain brain = Brain.Instance;
		// In non-trix games, once a suit has been led, check whether the hand can follow it and
		// whether it holds a trump above the highest one on the table.
		if (brain.gameType != (int)GameType.TRIX && brain.currentSuite != -1) {
			for (int i = 0; i < currentPlayerCards.Count; i++) {
				card = currentPlayerCards [i];
				if (card.Suite == brain.currentSuite) {
					hasSuite = true;
				}
				if (card.Suite == brain.hokomSuite && hasHokom == false && GetCardHokomRank (card, brain.currentSuite, brain.hokomSuite) > hokomHighestRank) {
					hasHokom = true;
				}
				if (hasSuite && hasHokom) {
					break;
				}
			}
		}
		for (int i = 0; i < currentPlayerCards.Count; i++) {
			card = currentPlayerCards [i];
			switch (brain.gameType) {
			case (int)GameType.HOKOMH:
			case (int)GameType.HOKOMC:
			case (int)GameType.HOKOMD:
			case (int)GameType.HOKOMS:
				allCardsDisabled = false;
				if (hasSuite) {
					// When following suit is possible, off-suit cards are disabled. A trump of the
					// led suit that cannot beat the current highest trump is also disabled while a
					// higher trump is held.
					bool disableCard = card.Suite != brain.currentSuite || ( (card.Suite == brain.hokomSuite) && hasHokom && !(GetCardHokomRank (card, brain.currentSuite, brain.hokomSuite) > hokomHighestRank) );
					card.ActivateCard (!disableCard); //-- card is disabled if it is not the suit we should acitveate. but if it is hokom it can be played even though it is disabled --//
					card.ShowTransparent (disableCard); //-- if it is not the suit we should activate make it transparent --//
				} else { //-- we have no suit cards. we can play whatever we want. what matters is the hokom card. because in this case only hokom cards can win --//
					// With no card of the led suit, only trumps that beat the table are allowed if
					// any are held. Otherwise every card can be played.
					bool allowedCard = !hasHokom || (card.Suite == brain.hokomSuite && GetCardHokomRank (card, brain.currentSuite, brain.hokomSuite) > hokomHighestRank);
					card.ActivateCard (allowedCard);
					card.ShowTransparent (!allowedCard);
				}
				break;
			// In trix a card is playable if it extends its suit's run by one below the minimum or
			// one above the maximum, or if it is a jack. With an untouched suit the bounds are -1,
			// so only the jack qualifies there.
			case (int)GameType.TRIX:  //-- check the min and max cards in their suits. if card is less than +1 or greater than -1 it can be placed --//
				//--check J as well since it can be played any time. server has the procedure here to remember when it has been played. we should not check it here --//
				if (((trixMinCards [card.Suite]) - 1 == card.Figure) ||
					((trixMaxCards [card.Suite]) + 1 == card.Figure) ||
					(card.Figure == 11)) {
					allCardsDisabled = false;
					card.ActivateCard (true);
					card.ShowTransparent (false);
				} else {
					card.ActivateCard (false);
					card.ShowTransparent (true);

				}
				break;
			default:
				allCardsDisabled = false;
				//--everyone must play according to the first player's choice --//
				if (hasSuite && (card.Suite != brain.currentSuite)) {
					card.ActivateCard (false);
					card.ShowTransparent (true);
				} else {
					card.ActivateCard (true);
					card.ShowTransparent (false);
				}
				break;
			}
		}
		// Only the trix branch can leave every card disabled. The pass button is then shown and
		// TrixPass fires by itself after AUTO_PASS_DELAY seconds.
		if (allCardsDisabled) {
			PassButton.gameObject.SetActive (true);
			Invoke ("TrixPass", AUTO_PASS_DELAY);
		}
	}

	private void UnregisterEventListeners(){
		GameCard card = null;
		for (int i = 0; i < currentPlayerCards.Count; i++) {
			card = currentPlayerCards [i];
			card.ActivateCard (false);
			card.ShowTransparent (false);
		}
		cardsSelectionManager.Reset(true);
		CancelInvoke ("TrixPass");
		PassButton.gameObject.SetActive (false);
	}

	private int GetCardHokomRank(GameCard card,int currentSuit,int currentHokomSuit){
		if (card == null) {
			return 0;
		}
		if (card.Suite == currentHokomSuit) {
			switch(card.Figure){
			case 11: //-- jack --//
				// Trumps get 1000 or more, so any trump outranks a non-trump, which gets 0. The
				// order inside trumps is J, 9, A, 10, then the rest by figure: the jack is 1061
				// and the king 1013.
				return 1050 + card.Figure;
			case 9: //-- 9 --//
				return 1040 + card.Figure;
			case 14: //-- A - Ace --//
				return 1030 + card.Figure;
			case 10:  //-- T --//
				return 1020 +  card.Figure;
			default: //-- other hokom cards rank by figure --//
				return 1000 + card.Figure;
			}
		}
		return 0;
	}

	public void PlayCard(GameCard card){
		// During the doubling period a click doubles the card instead of playing it. The card
		// leaves the seat list but stays in currentPlayerCards.
		if (Brain.Instance.gameType == (int)GameType.COM && isDoublingPeriod) {
			card.ActivateCard (false);
			card.ShowTransparent (false);
			RemovefromPlayerCards (card, PlayerManager.Instance.Player.Seat, true);
			Brain.Instance.PlayerWantToDoubleCard (card);
		} else {
			Brain.Instance.PlayerWantsToPlayCard (card);
			//-- this is here so that the player can't play another card while waiting for the result. this will be removed on the next round's begining --//
			RemovefromPlayerCards(card,PlayerManager.Instance.Player.Seat,false);
			UnregisterEventListeners();
		}
		card.AnimateToPlayingScale ();
	}

	private void RemovefromPlayerCards(GameCard c,int seat,bool isDoubled){
		if (PlayerManager.Instance.Player.Seat == seat) {
			// Doubled cards stay in currentPlayerCards. Only a normal play removes the card from
			// it.
			if (!isDoubled) { //--- when doubling card waits to be placed. also double cards have diffferent sizes, we place them double card to playerCards list as they are seen bigger(700x880) than playerCards(600x800) ---//
				for (int i = 0; i < currentPlayerCards.Count; i++) {
					GameCard nextCard = currentPlayerCards [i];
					if ((c.Suite == nextCard.Suite) && (c.Figure == nextCard.Figure)) {
						currentPlayerCards.RemoveAt (i);
						break;
					}
				}
			}
			List<BaseCard> seatCards = playersCards [seat];
			for (int i = 0; i < seatCards.Count; i++) {
				// Assumes every card in the local seat list is a GameCard. A back card left there
				// would make nextCard null and throw.
				var nextCard = seatCards [i] as GameCard;
				if (c.Figure == nextCard.Figure && c.Suite == nextCard.Suite) {
					//-- hide the card --//
					nextCard.transform.SetParent (GameCardsContainerTranform);
					seatCards.RemoveAt (i);
					break;
				}
			}
		} else {//---back card ---//
			// For other seats the back cards carry no identity, so the last one is removed,
			// whichever card was played.
			int lastIndex = playersCards [seat].Count - 1;
			BackCard card = playersCards[seat][lastIndex] as BackCard;
			playersCards [seat].RemoveAt (lastIndex);
			RecycleBackCard (card);
		}
		//--  calculate new positions for every card ---//
		CalculateCardPositions (seat, playersCards [seat],false,false);
	}

	private void RecycleBackCard(BackCard backCard){
		backCard.transform.SetParent (BackcardsContainerTranform);
		backCard.transform.position = Vector3.zero;
		backCard.transform.eulerAngles = Vector3.zero;
		backCards.Add (backCard);
	}

	public void TrixPass(){
		CancelInvoke ("TrixPass");
		Brain.Instance.PlayerWantsToPlayCard(null);
		PassButton.gameObject.SetActive (false);
	}

	private void HandlePlayedCard(int seat,Card card){
		if (card == null) {
			GlobalEventManager.Broadcast (GlobalEvent.PLAY_PASS_SOUND);
			return;
		}
		GlobalEventManager.Broadcast (GlobalEvent.PLAY_CARD_PLAYED_SOUND);
		GameCard myCard = GetGameCard ((int)card.Figure, (int)card.Suite);
		// A played doubled card is already face up on the table, so it has no back card in the
		// hand to remove.
		bool removed = RemoveFromDoubledCards (seat, myCard);
		//-- remove from playerCards and`the player cards must be removed even if the card is a doubled card --//
		if (seat != PlayerManager.Instance.Player.Seat && !removed) {
			RemovefromPlayerCards (myCard, seat,false);
		}
		PlaceCardOnTable (seat, myCard, true);
	}

	private void PlaceCardOnTable(int seat,GameCard card,bool animated){
		int selectedGameType = Brain.Instance.gameType;
		if (PlayerManager.Instance.Player.Seat != seat) {
			card.ScaleForPlaying ();
		}
		if (selectedGameType == (int)GameType.TRIX) {
			// -1 marks an untouched suit. The first card played in that suit sets both min and
			// max.
			if ((card.Figure < trixMinCards [card.Suite]) || (trixMinCards [card.Suite] == -1)) {
				trixMinCards [card.Suite] = card.Figure;
			}
			if ((card.Figure > trixMaxCards [card.Suite]) || (trixMaxCards [card.Suite] == -1)) {
				trixMaxCards [card.Suite] = card.Figure;
			}
			TrixTablePanel.AddCard (card,animated);
		} else {
			//-- set hokomHighestRank if there is a higher rank hokom card (only for hokom games) --//
			if(selectedGameType==(int)GameType.HOKOMH || selectedGameType == (int)GameType.HOKOMC || selectedGameType == (int)GameType.HOKOMD || selectedGameType == (int)GameType.HOKOMS){
				int currentCardRank = GetCardHokomRank(card,Brain.Instance.currentSuite,Brain.Instance.hokomSuite);
				if(currentCardRank > hokomHighestRank){
					hokomHighestRank = currentCardRank;
				}
			}
			//-- place cards in the current trick --//
			TableCardsContainer.alpha = 1f;
			tableCards [seat] = card;
			card.transform.SetParent (TableCardsContainer.transform);
			// Puts the card 1/2.3 of the way from the table centre toward the seat's container.
			card.transform.position = (PlayersCardsContainers [seat].position - TableCardsContainer.transform.position) / 2.3f + TableCardsContainer.transform.position;  //-- placed in the middle of player card container and center of the table --//
			card.transform.eulerAngles = Vector3.zero;
		}
	}

	private void CollectTrick(int collectorSeat,List<int> scores){
		int selectedGameType = Brain.Instance.gameType;
		if (selectedGameType != (int)GameType.TRIX) {
			// This is the only reset point for the highest trump, so it must happen before the
			// next trick's cards are placed.
			hokomHighestRank = 0; //-- reset this also for trick,hearts etc. games just in case. it is not reset anywhere else and should be set to zero on every new trick --//
			StartCoroutine (CollectTrickWithAnimations (collectorSeat));
		}
	}

	private IEnumerator CollectTrickWithAnimations(int collectorSeat){
		System.Random rand = new System.Random ();
		for (int i = 0; i < tableCards.Count; i++) {
			var card = tableCards [i];
			if (card != null) {
				TweenAnimator.AddAnimation (new PositionRotationTweenAnimation (card.transform, TableCardsContainer.transform.position,(float) (rand.NextDouble () * 50),0.15f,i*0.1f));
			}
		}
		// Waits for the last gather tween to finish: a delay of 3 * 0.1 for the fourth seat plus
		// 0.15s of movement.
		yield return new WaitForSeconds (3 * 0.1f + 0.15f);
		for (int i = 0; i < tableCards.Count; i++) {
			var card = tableCards [i];
			if (card != null) {
				TweenAnimator.AddAnimation (new PositionRotationTweenAnimation (card.transform, PlayersCardsContainers[collectorSeat].position, (float) (rand.NextDouble () * 50),0.2f,0f));
			}
		}
		TweenAnimator.AddAnimation (new AlphaTweenAnimation (TableCardsContainer, 0f, 0.2f, 0f, () => {
			// Cards are recycled only after the fade finishes, so they stay visible while they
			// move to the collector.
			CleanTableCards ();
		}));
	}

	private void CleanTableCards(){
		for (int i = 0; i < tableCards.Count; i++) {
			var card = tableCards [i];
			if (card != null) {
				RecycleGameCard (card);
				tableCards [i] = null;
			}
		}
	}

	private void CleanTrixTable(){
		for (int i = 0; i < gameCards.Count; i++) {
			var card = gameCards [i];
			RecycleGameCard (card);
		}
		for (int i = 0; i < 4; i++) {
			trixMinCards [i] = -1;
			trixMaxCards [i] = -1;
		}
		TrixTablePanel.Group.alpha = 1f;
	}

	private void RecycleGameCard(GameCard gameCard){
		gameCard.transform.SetParent (GameCardsContainerTranform,false);
		gameCard.transform.position = Vector3.zero;
		gameCard.transform.eulerAngles = Vector3.zero;
		gameCard.ResetScale ();
	}

	private bool RemoveFromDoubledCards(int seat,GameCard card){
		// Only doublable cards are looked up, using the same test as in DoublingStarted.
		if ((card.Figure == 13 && card.Suite == 0) || card.Figure == 12) {
			for (int i = 0; i < doubledCards [seat].Count; i++) {
				GameCard doubled_card = doubledCards [seat] [i];
				if ((doubled_card.Figure == card.Figure) && (doubled_card.Suite == card.Suite)) {
					doubledCards [seat].RemoveAt (i);
					return true;
				}
			}
		}
		return false;
	}

	private void HandlePlayerLeftTable(int seat,int playerId){
		if (playerId == PlayerManager.Instance.Player.UserId) {
			UnregisterEventListeners ();
			var leftPlayersCards = playersCards [seat];
			for (int i = 0; i < leftPlayersCards.Count; i++) {
				BaseCard cardValue = leftPlayersCards [i];
				//-- we must make sure it is a GameCard since we will call doubledcards on player.numCards ---//
				RecycleGameCard(cardValue as GameCard);
				BackCard backCard = GetBackCard ();
				backCard.transform.SetParent (PlayersCardsContainers [seat]);
				leftPlayersCards [i] = backCard;
			}
			currentPlayerCards.Clear ();
			CalculateCardPositions(seat, leftPlayersCards, true, false);  //--- move directly -- since game is ended ---//
			PlaceDoubledCardsForPlayer (seat); //--- the doubled cards must be placed also --//
			int selectedGameType = Brain.Instance.gameType;
			// The table positions are recomputed after one frame, once the layout has updated.
			if (selectedGameType != (int)GameType.TRIX && seat != 0) {  //--- server removes cards from the table and from gamehand of a player who left, so we should also reposition his correct cards on the table. we cannot do it in ROUND_ENDED --//
				StartCoroutine (RearrangeTableCards ());
			}
		}
	}

	private IEnumerator RearrangeTableCards(){
		yield return new WaitForEndOfFrame ();
		for (int i = 0; i < 4; i++) {
			GameCard card = tableCards[i];
			if (card != null) {
				card.transform.position = (PlayersCardsContainers [i].position - TableCardsContainer.transform.position) / 2.3f + TableCardsContainer.transform.position;  //-- placed in the middle of player card container and center of the table --//
			}
		}
	}

	private void PlaceDoubledCardsForPlayer(int seat){
		for (int i = 0; i < doubledCards [seat].Count; i++) {
			var card = doubledCards [seat] [i];
			PlaceDoubleCardOnTable (seat, card, i + 1);
		}
	}

	private void GameEnded(){
		for (int i = 0; i < 4; i++) {
			List<BaseCard> playerCards = playersCards [i];
			foreach (BaseCard baseCard in playerCards) {
				if (baseCard is BackCard) {
					RecycleBackCard (baseCard as BackCard);
				} else {
					RecycleGameCard (baseCard as GameCard);
				}
			}
			playerCards.Clear ();
			List<GameCard> playerDobuledCards = doubledCards [i];
			foreach (GameCard gameCard in playerDobuledCards) {
				RecycleGameCard (gameCard);
			}
			playerDobuledCards.Clear ();
		}
		if (Brain.Instance.gameType == (int)GameType.TRIX) {
			// Trix cards are recycled and the run bounds reset only after the trix panel has faded
			// out.
			TweenAnimator.AddAnimation (new AlphaTweenAnimation (TrixTablePanel.Group, 0f, 0.2f, 0f, () => {
				CleanTrixTable ();
			}));
		} else {
			CleanTableCards ();
		}
		currentPlayerCards.Clear ();
	}
}
