// Stand-in for the Tapjoy plug-in: there is no offerwall here, so opening it only says so.
using UnityEngine;

public static class TapjoyPlugin
{
	public static void ShowOffers() { Debug.Log("Tapjoy offerwall: not available here"); }
}
