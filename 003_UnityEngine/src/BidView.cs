/*
 * Shows one player's bid as a bubble. Fold and check display fixed text. Any other bid type adds
 * its amount to a running total that is shown with a coin icon. The view starts hidden and Show
 * reveals it. AnimateTo fades the bubble and moves only amount bubbles toward a target. Reset
 * zeroes the total, which otherwise keeps growing across Show calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class BidView : MonoBehaviour
{
    public Text Message;
    public Text Amount;
    public Image CoinsImage;
    public CanvasGroup AlphaGroup;
    bool hasAmount;
    /// <summary>
    /// Accumulates over every amount-bearing Show until Reset; for example, bids of 100 then 50
    /// display 150.
    /// </summary>
    long totalAmount;
    
    private void Start()
    {
		gameObject.SetActive(false);
    }

    public void Show(com.galbetor.trix.protocol.BidType type, long amount)
    {
        // Cleared on each call, so AnimateTo moves the bubble only if the latest bid carried an
        // amount.
        hasAmount = false;
        AlphaGroup.alpha = 1;
        // Check type first
        switch (type)
        {
            case com.galbetor.trix.protocol.BidType.FOLD:
                Message.text = "انسحب";
                Message.gameObject.SetActive(true);
                Amount.gameObject.SetActive(false);
                CoinsImage.gameObject.SetActive(false);
                break;
            case com.galbetor.trix.protocol.BidType.CHECK:
                Message.text = "بس";
                Message.gameObject.SetActive(true);
                Amount.gameObject.SetActive(false);
                CoinsImage.gameObject.SetActive(false);
                break;
            default:
                hasAmount = true;
                totalAmount += amount;
                Amount.text = NumberUtils.FormatNumber(totalAmount);
                Message.gameObject.SetActive(false);
                Amount.gameObject.SetActive(true);
                CoinsImage.gameObject.SetActive(true);
                break;
        }
        gameObject.SetActive(true);
    }

    public void AnimateTo(Vector3 toPosition)
    {
        // The fade is queued for every bid, but only amount bubbles move, so fold and check texts
        // fade in place.
        TweenAnimator.AddAnimation(new AlphaTweenAnimation(AlphaGroup, 0, 1, 0, null));
        if (hasAmount)
        {
            TweenAnimator.AddAnimation(new PositionTweenAnimation(transform, toPosition, 1, 0, null));
        }
    }

    public void Reset()
    {
        totalAmount = 0;
    }
}
