/*
 * One entry in the friends bar: it shows a friend's first name and online markers, loads the
 * profile picture asynchronously, and on click reports its friend to the owning FriendsBar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FriendInfoItem : MonoBehaviour
{
    public Text PlayerName;
    public GameObject OnlineImage;
    public GameObject OnlinePlayingImage;
    public RawImage PlayerImage;

    FBFriend data;
    FriendsBar parent;

    public void UpdateUI(FBFriend item, FriendsBar parent)
    {
        data = item;
        this.parent = parent;
        PlayerName.text = item.FirstName;
        PlayerImage.gameObject.SetActive(false);
        FacebookManager.Instance.LoadPicture(item.Id, SetTexture);
    }

    public void UpdateOnlineStatus(bool online, bool playing)
    {
        OnlineImage.SetActive(online);
        OnlinePlayingImage.SetActive(playing);
    }

    void SetTexture(Texture2D texture)
    {
        PlayerImage.texture = texture;

        // Center-crops the texture to the rect's aspect ratio without stretching it. For a 100x100
        // rect and a 200x100 texture, rWidth 0.5 and rHeight 1 give uvRect (0.25, 0, 0.5, 1),
        // which is the middle half of the texture's width.
        float rWidth = PlayerImage.rectTransform.rect.width / PlayerImage.texture.width;
        float rHeight = PlayerImage.rectTransform.rect.height / PlayerImage.texture.height;
        if (rWidth < rHeight)
        {
            rWidth /= rHeight;
            rHeight = 1;
        }
        else
        {
            rHeight /= rWidth;
            rWidth = 1;
        }
        PlayerImage.uvRect = new Rect((1 - rWidth) / 2, (1 - rHeight) / 2, rWidth, rHeight);

        PlayerImage.gameObject.SetActive(true);
    }

    public void ShowInfo()
    {
        StartCoroutine(FireLateEvent());
    }

    IEnumerator FireLateEvent()
    {
        // Waiting until the end of the frame lets FriendsBar.Update handle the same mouse press
        // first; otherwise it would close the panel this call opens.
        yield return new WaitForEndOfFrame();

        parent.ShowInfo(data);
    }
}
