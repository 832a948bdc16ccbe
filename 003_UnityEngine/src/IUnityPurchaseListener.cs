/// <summary>
/// Receives a purchase result: product id and receipt, or error code and message.
/// </summary>
public interface IUnityPurchaseListener
{
	void PurchaseSuccess (string productId, string receipt);
	void PurchaseFail (int errorCode, string message);

}
