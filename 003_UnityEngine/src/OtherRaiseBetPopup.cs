/*
 * Shows the betting choices for a player who must answer another player's bet: fold, call, go
 * all-in, or raise with a slider. Show stores the amounts and sets up the buttons and slider
 * through UpdateContent. Each choice button then reports a BidType and chip amount to the callback
 * given to Show, and the popup hides. Show must run before any choice, because the choice methods
 * read the stored amounts and the callback.
 */
using System;
using ArabicSupport; using UnityEngine; using UnityEngine.UI;

using com.galbetor.trix.protocol;

public class OtherRaiseBetPopup : MonoBehaviour
{
    public Transform RaiseBetButton;
    public Transform RaiseSliderPanel;

    public Text CurrentBetAmount;
    public Text AmountOfBet;

    public Text CallButtonText;

    public Slider RaiseSlider;

    private long betAmount;
    private long totalAmount;
    private long tableChips;
    private bool allIn;
    private string callText;

    private Action<BidType, long> callback;

    void Awake()
    {
        // Read in Awake, before any Show can overwrite the label, so a later round that is not
        // all-in can put the original call text back.
        callText = CallButtonText.text;
        Hide();
    }

    public void Show(long totalAmount, long betAmount, long tableChips, long blind, Action<BidType, long> callback)
    {
        // The buttons are reset before UpdateContent because the all-in case hides the raise
        // button again. Doing it in the other order would leave the raise button showing when only
        // all-in is possible.
        RaiseSliderPanel.gameObject.SetActive(false);
        RaiseBetButton.gameObject.SetActive(true);

        UpdateContent(totalAmount, betAmount, tableChips, blind);
        gameObject.SetActive(true);
        this.callback = callback;
    }

    private void UpdateContent(long totalAmount, long betAmount, long tableChips, long blind)
    {
        this.betAmount = betAmount;
        this.totalAmount = totalAmount;
        this.tableChips = tableChips;

        // When matching the bet would take every chip on the table, calling becomes all-in and
        // raising is hidden. The chips already bet this round count towards the bet.
        allIn = tableChips <= totalAmount - betAmount;
        if (allIn)
        {
            CallButtonText.text = "نعم (كل ما لدي)";
            RaiseBetButton.gameObject.SetActive(false);
        }
        else
        {
            CallButtonText.text = callText;
        }

        CurrentBetAmount.text = NumberUtils.FormatNumber(totalAmount);

        // These are the chips left after calling. Example: tableChips 500, totalAmount 100 and
        // betAmount 40 give 500 - 60 = 440, and a blind of 25 gives a minimum raise of floor(12.5)
        // = 12, so the slider runs from 12 to 440. When fewer chips remain than the minimum, both
        // ends of the slider are the same value.
        float currentTableChips = tableChips - (totalAmount - betAmount);
        float minimumRaise = Mathf.Floor(blind / 2f);
        if (minimumRaise > currentTableChips)
        {
            minimumRaise = currentTableChips;
        }

        RaiseSlider.minValue = minimumRaise;
        RaiseSlider.maxValue = currentTableChips;
    }

    public void StartRaise()
    {
        RaiseBetButton.gameObject.SetActive(false);
        RaiseSliderPanel.gameObject.SetActive(true);
    }

    public void UpdateRaise()
    {
        AmountOfBet.text = NumberUtils.FormatNumber(Mathf.Floor(RaiseSlider.value));
    }

    public void FoldBid()
    {
        callback(BidType.FOLD, 0);
        this.gameObject.SetActive(false);
    }

    public void CallBid()
    {
        if (allIn)
        {
            callback(BidType.ALLIN, tableChips);
        }
        else
        {
            callback(BidType.CALL, totalAmount - betAmount);
        }
        Hide();
    }

    public void AllinBid()
    {
        callback(BidType.ALLIN, tableChips);
        Hide();
    }

    public void CommitRaise()
    {
        float bid = RaiseSlider.value;
        // The raise is added on top of the call. With the numbers above, a slider value of 440
        // gives 60 + 440 = 500, which equals tableChips, so it is sent as all-in. A value of 100
        // gives 160 and is sent as a raise to that total.
        float newTotalAmount = totalAmount - betAmount + bid;

        //all in
        if (newTotalAmount == tableChips)
        {
            callback(BidType.ALLIN, tableChips);
        }
        else
        {
            callback(BidType.RAISE, (long)newTotalAmount);
        }

        Hide();
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
}
