/*
 * Shows a rewarded video and gives the doubled quest reward or hunting result only when the
 * callback reports the video as Finished. A skipped or failed video gives nothing. The quest
 * number waits in a field until the callback, so a second request before the first callback
 * replaces it.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds_GSUR : MonoBehaviour {

	public static UnityAds_GSUR instance;

	int Quest_Numb;

	void Awake()
	{
		instance = this;
	}

	// a video, then the quest's reward doubled
	public void ViewViedeo_Quest(int q_n)
	{
		Quest_Numb = q_n;
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult_Quest;
		Advertisement.Show("rewardedVideo", options);
	}

	void HandleShowResult_Quest(ShowResult result)
	{
		if(result == ShowResult.Finished)
		{
			Quest_Script.instance.Quest_End_VideoView(Quest_Numb);
		}
	}

	// a video, then the hunting result doubled
	public void ViewViedeo_Reward_2x()
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult_Reward_2x;
		Advertisement.Show("rewardedVideo", options);
	}

	void HandleShowResult_Reward_2x(ShowResult result)
	{
		if(result == ShowResult.Finished)
		{
			GameScript_Hunting.instance.Save_Result_Data_2x();
		}
	}
}
