/*
 * Reads a purchasable item's id string, its title from arTitle, and its price from JSON.
 */
using SimpleJSON;

public class PurchaseItem
{
    public string ItemId;
    public string Title;
    public double Price;

    public PurchaseItem(JSONNode data)
    {
        ItemId = data["item_id"];
        Title = data["arTitle"];
        Price = data["price"].AsDouble;
    }
}   
