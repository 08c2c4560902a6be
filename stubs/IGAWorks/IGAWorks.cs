// Stand-in for the IGAWorks Android plug-in (analytics, coupons): there is no IGAWorks service here.
namespace IgaworksUnityAOS
{
	public static class IgaworksUnityPluginAOS
	{
		public static class Common
		{
			// ends the analytics session: there is none here
			public static void endSession() { }
		}
	}
}
