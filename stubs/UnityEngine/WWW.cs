// Stand-in for Unity's WWW: there is no network here, so a request finishes at once with empty
// text; a coroutine that yields it goes on the next frame.
namespace UnityEngine
{
	public class WWW : YieldInstruction
	{
		public WWW(string url) { }
		public string text = "";
	}
}
