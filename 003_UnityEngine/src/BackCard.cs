/*
 * Sets a card's back sprite: ids of 0 or more load "Backcards/<id>" from Resources, and negative
 * ids clear the override.
 */
using UnityEngine;

/// <summary>
/// Back card.
/// </summary>
public class BackCard : BaseCard
{
    public void ChangeBackImage(int storeItemId)
    {
        if (storeItemId > -1)
        {
            ChangeImage(Resources.Load<Sprite> ("Backcards/" + storeItemId));
        }
        else
        {
            ChangeImage(null);
        }
    }
}
