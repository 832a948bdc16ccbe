/*
 * Sample menu that takes a product string from a text field and, when the button is pressed,
 * starts a Facebook Canvas payment for it.
 */
using Facebook.MiniJSON;
using Facebook.Unity;
using Facebook.Unity.Example;
using UnityEngine;

namespace Facebook.Unity.Example
{
    class Pay : MenuBase
    {
        private string payProduct = string.Empty;

        protected override void GetGui()
        {
            LabelAndTextField("Product: ", ref this.payProduct);

            if (Button("Call Pay"))
            {
                this.CallFBPay();
            }

            GUILayout.Space(10);
        }

        private void CallFBPay()
        {
            FacebookDelegate<IPayResult> callback = new FacebookDelegate<IPayResult>(this.HandleResult);
            // Requests one unit of the product with the "purchaseitem" action and leaves the
            // optional arguments null; the result goes to HandleResult.
            FB.Canvas.Pay(this.payProduct, "purchaseitem", 1, null, null, null, null, null, callback);
        }
    }
}
