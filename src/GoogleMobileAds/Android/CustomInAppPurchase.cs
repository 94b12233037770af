/*
 * Wraps an Android Java purchase object, forwarding ProductId reads to its getProductId method and
 * passing RecordResolution's resolution to recordResolution as an integer.
 */
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Android
{
    internal class CustomInAppPurchase : ICustomInAppPurchase
    {
        private AndroidJavaObject purchase;

        public CustomInAppPurchase(AndroidJavaObject purchase) {
            this.purchase = purchase;
        }

        public string ProductId {  get {
                return purchase.Call<string>("getProductId");
            }
        }

        public void RecordResolution(PurchaseResolutionType resolution) {
            purchase.Call("recordResolution", (int) resolution);
        }
    }
}
