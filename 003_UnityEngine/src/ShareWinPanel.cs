/*
 * Panel that shows a won amount for three seconds and then hides itself. Show cancels any pending
 * hide, so calling it again restarts the timer. Share builds the title and description from the
 * current player and winAmount, posts them through FacebookManager and then hides the panel.
 */
using UnityEngine;

public class ShareWinPanel : MonoBehaviour
{
    private long winAmount;
	
    private void Awake()
    {
        Hide();
    }

    public void Show(long winAmount)
    {
        this.winAmount = winAmount;
        CancelInvoke("Hide");
        gameObject.SetActive(true);
        Invoke("Hide", 3f);
    }

    public void Share()
    {
        Player player = PlayerManager.Instance.Player;
        string title = player.PlayerName + " ربح " + winAmount + " ذراهم في المملكة";
        string desc = player.FirstName + " اثبت انه ملك و ربح " + NumberUtils.FormatNumberWithCommas(winAmount) + " ذراهم في المملكة.";
        FacebookManager.Instance.ShareWithMessage(null, title, "المملكة", desc);
        Hide();
    }

    public void Hide()
    {
        CancelInvoke("Hide");
        gameObject.SetActive(false);
    }
}
