// Stand-in for Prime31's Google Play billing plug-in: there is no store here, so it answers unpaid:
// nothing is ever bought.
using UnityEngine;

namespace Prime31
{
	public static class GoogleIAB
	{
		public static void init(string publicKey) { }
		public static void queryInventory(string[] skus) { }
		public static void purchaseProduct(string sku) { Debug.Log("Billing: " + sku + " not purchased (unpaid)"); }
	}
}
