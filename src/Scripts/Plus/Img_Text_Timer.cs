/*
 * Shows an integer as digit sprites: the ones digit goes in slot 0 and the tens digit in slot 1,
 * one slot is shown per decimal digit, and the ones digit turns red at 5 or below before the
 * animation plays.
 */
using UnityEngine;

public class Img_Text_Timer : MonoBehaviour {
	
	public SpriteRenderer[] NumberRender;
	public Sprite[] Sprite;
	public Animation AniThis;

	
	public void SetTextData(int GetNumber)
	{

		int NumberSet0 = GetNumber%10;
		int NumberSet1 = GetNumber/10%10;
		int NumberSet2 = GetNumber/100%10;
		int NumberSet3 = GetNumber/1000%10;
		int NumberSet4 = GetNumber/10000%10;
		int NumberSet5 = GetNumber/100000%10;
		
		
		// For 42, "42" has length 2, so slots 0 and 1 are shown; the count is capped at the number
		// of slots.
		int CountN = GetNumber.ToString().Length;
	
		if(CountN > NumberRender.Length){
			CountN = NumberRender.Length;
		}

		for (int i=0 ; i < NumberRender.Length; i++)
		{
			NumberRender[i].gameObject.SetActive(false);
		}

		for (int i=0 ; i < CountN; i++)
		{
			NumberRender[i].gameObject.SetActive(true);
		}

		NumberRender[0].sprite = Sprite[NumberSet0];
		NumberRender[1].sprite = Sprite[NumberSet1];

		if( GetNumber <= 5 )
		{
			NumberRender[0].color = Color.red;
		}
		else
		{
			NumberRender[0].color = Color.white;
		}

		AniThis.Play();

	}

}
