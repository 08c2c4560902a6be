// Stand-in for the IGAWorks Android plug-in (analytics, coupons): there is no IGAWorks service here.
// Its coupon server is replaced by the coupons held in coupons.txt in the data folder, a code and a
// quantity a line, each usable once; the host types the code into the open dialog (Coupon.Type).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace IgaworksUnityAOS
{
	public static class IgaworksUnityPluginAOS
	{
		public delegate void onSendCouponSucceed(string msg, int itemKey, string itemName, long quantity);
		public delegate void onSendCouponFailed(string msg);
		public static onSendCouponSucceed OnSendCouponSucceed;
		public static onSendCouponFailed OnSendCouponFailed;

		public static class Common
		{
			// ends the analytics session: there is none here
			public static void endSession() { }
		}

		public static class Coupon
		{
			public static bool DialogOpen;

			public static void showCouponDialog(bool open)
			{
				DialogOpen = open;
				Debug.Log("Coupon dialog: type the code");
			}

			/// <summary>The code typed into the open dialog: a held coupon is used up and succeeds, any other fails.</summary>
			public static void Type(string code)
			{
				DialogOpen = false;
				string path = Path.Combine(Application.persistentDataPath, "coupons.txt");
				List<string> lines = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
				int found = lines.FindIndex(l => l.Split(' ')[0] == code);
				if (found < 0)
				{
					OnSendCouponFailed("invalid or used coupon " + code);
					return;
				}
				long quantity = long.Parse(lines[found].Split(' ')[1]);
				lines.RemoveAt(found);
				File.WriteAllLines(path, lines);
				OnSendCouponSucceed("coupon " + code, 0, code, quantity);
			}
		}
	}
}
