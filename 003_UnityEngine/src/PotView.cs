/*
 * Shows each seat's bid and the shared pot. Each bid sits 40% of the way from the middle toward
 * the seat's reference point. CollectBids moves all bids to the middle and, half a second later,
 * shows the pot using the amount from Brain.Instance.tablePot. MoveChipsToPlayer lowers the local
 * pot amount and reuses that seat's BidView as a chip stack. The stack flies from the pot to 90%
 * of the way toward the player while it fades. The pot hides itself once its amount reaches zero
 * or less.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PotView : MonoBehaviour {

	public List<BidView> BidViews;

	public GameObject Pot;
	public Text PotValue;
	public Transform TopReference;
	public Transform MiddleReference;

	private long chips;

	void Start()
	{
		Pot.SetActive (false);
	}

	public void SetBid(com.galbetor.trix.protocol.BidType type, long amount, int playerSeat, Vector3 referencePosition)
    {
		UpdateBidViewPosition (playerSeat, referencePosition);
        BidViews[playerSeat].Show(type,amount);
    }

	public void UpdateBidViewPosition(int playerSeat, Vector3 referencePosition)
	{
		// For example, a reference of (10,0,0) with the middle at the origin places the bid at
		// (4,0,0).
		BidViews [playerSeat].transform.position = (referencePosition - MiddleReference.position) * 0.4f + MiddleReference.position;
	}

	public void MoveChipsToPlayer(long amount, int playerSeat, float within, Vector3 referencePosition, System.Action callback = null)
	{
		// Only the local count is reduced here. ShowPot later overwrites it with the value read
		// from Brain.
		chips -= amount;
		UpdatePot ();
		BidView bidView = BidViews[playerSeat];
		// The seat's bid view is moved to the pot and cleared before it shows the payout, so it
		// starts from the pot rather than from its bid spot.
		bidView.transform.position = Pot.transform.position;
		bidView.Reset ();
		bidView.Show (com.galbetor.trix.protocol.BidType.TOTAL, amount);
		GlobalEventManager.Broadcast(GlobalEvent.PLAY_MOVE_COINS_SOUND);
		TweenAnimator.AddAnimation (new PositionTweenAnimation (bidView.transform, (referencePosition- MiddleReference.position)*0.9f +  MiddleReference.position, within, 0f, callback));
		TweenAnimator.AddAnimation (new AlphaTweenAnimation (bidView.AlphaGroup, 0f, within, within));
	}

	public void CollectBids()
	{
		StartCoroutine(CollectBidsCoroutine());
	}

	IEnumerator CollectBidsCoroutine()
	{
		foreach (BidView bidView in BidViews)
		{
			bidView.AnimateTo(MiddleReference.position);
		}
		yield return new WaitForSeconds(0.5f);
		ShowPot(true);
	}

	public void ShowPot(bool middle)
	{
		if (middle)
		{
			Pot.transform.position = MiddleReference.position;
		}
		else
		{
            Pot.transform.position = TopReference.position;
        }
		Pot.SetActive(true);
		// The shown amount is always read again from Brain, which discards any earlier local
		// subtractions.
		chips = Brain.Instance.tablePot;
		UpdatePot();
	}

	private void UpdatePot()
	{
		PotValue.text = NumberUtils.FormatNumber(chips);
		if (chips <= 0)
		{
			Pot.SetActive(false);
		}
	}

	public void AnimateToCorner()
	{
		TweenAnimator.AddAnimation(new PositionTweenAnimation (Pot.transform, TopReference.position, 1));
	}

	public void Reset()
	{
		foreach (BidView bidView in BidViews)
		{
			bidView.Reset();
		}
	}

    public void CleanUp()
    {
        Pot.SetActive(false);
        Reset();
    }
}
