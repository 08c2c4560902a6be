using UnityEngine;

// Sign-in, leaderboards, achievements and IGAWorks analytics are outside services that are not had
// here: the player is never signed in, so nothing is reported and there is no player name.
public class SocialManager : MonoBehaviour {

	public static SocialManager instance;

	void Awake()
	{
		instance = this;
	}

	public void IGAWORKS_First(string event_)
	{
	}

	public void RankEnd(int board_, int score_)
	{
	}

	public void AchieveEnd(int achieve_)
	{
	}

	public string CheckGPC_Name()
	{
		return string.Empty;
	}
}
