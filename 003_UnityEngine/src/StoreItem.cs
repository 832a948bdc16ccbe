/*
 * A catalog entry read from JSON. StoreManager keys it by ItemId and sorts it into a per-type map
 * using Type.
 */
using System;
using SimpleJSON;
using UnityEngine;

public class StoreItem
{
	public int ItemId;
	public string Name;
	public double Price;
	public string Currency;
	public string ImagePath;
	public string Type;
	
	public StoreItem(JSONNode data) 
	{
		ItemId = data["id"].AsInt;
		Name = data["name"];
		Price = data["price"].AsDouble;
		Currency = data["currency"];
		ImagePath = data["imagePath"];
		Type = data["type"];
	}
}
