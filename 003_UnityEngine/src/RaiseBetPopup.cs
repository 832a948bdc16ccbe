/*
 * Shows the choices for a player with no bet to match: check, or raise with a slider. The slider
 * runs from half the blind, rounded down, up to all of the player's table chips. The chosen action
 * goes to the callback stored by Show, and the popup then hides.
 */
using System;
using ArabicSupport; using UnityEngine; using UnityEngine.UI;

using com.galbetor.trix.protocol;

public class RaiseBetPopup : MonoBehaviour
{
    public Transform RaiseSliderPanel;
    public Transform RaiseBetButton;

    public Text AmountOfBet;

    public Slider RaiseSlider;

    private long tableChips;

    private Action<BidType, long> callback;

    void Awake()
    {
        Hide();
    }

    public void Show(long tableChips, long blind, Action<BidType, long> callback)
    {
        UpdateContent(tableChips, blind);
        RaiseSliderPanel.gameObject.SetActive(false);
        RaiseBetButton.gameObject.SetActive(true);
        this.gameObject.SetActive(true);
        this.callback = callback;
    }

    private void UpdateContent(long tableChips, long blind)
    {
        this.tableChips = tableChips;

        // The minimum is capped at the chips held. With 8 chips and a blind of 20, floor(10) = 10
        // is cut to 8, so the slider can only be set to 8.
        float maxChips = tableChips;
        float minimumRaise = Mathf.Floor(blind / 2f);
        if (minimumRaise > maxChips)
        {
            minimumRaise = maxChips;
        }
        RaiseSlider.minValue = minimumRaise;
        RaiseSlider.maxValue = maxChips;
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

    public void CheckBid()
    {
        callback(BidType.CHECK, 0);
        Hide();
    }

    public void CommitRaise()
    {
        float bid = RaiseSlider.value;
        // No earlier bet is added here, so the slider value is the whole bet. A value equal to
        // tableChips is sent as all-in, and any other value is sent as a raise cut to a whole
        // number.
        float newTotalAmount = bid;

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
