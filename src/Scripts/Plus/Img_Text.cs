/*
 * Shows a non-negative integer as up to six sprite digits, with NumberRender[0] holding the ones
 * digit, [1] the tens and so on. Only as many renderers are enabled as the number has digits, and
 * any number longer than six digits is shown as 999999. Needs at least six renderers and ten digit
 * sprites indexed 0 to 9.
 */
using UnityEngine;

public class Img_Text : MonoBehaviour {
	
	public SpriteRenderer[] NumberRender;
	public Sprite[] Sprite;
	
	public void SetTextData(int GetNumber)
	{
		for (int i=0 ; i < NumberRender.Length;i++)
		{
			NumberRender[i].gameObject.SetActive(false);
			
		}

		
		// Example: 4072 gives digits 2, 7, 0, 4, 0, 0 for slots 0 to 5; CountN is 4, so slots 4
		// and 5 get sprites but stay hidden.
		int NumberSet0 = GetNumber%10;
		int NumberSet1 = GetNumber/10%10;
		int NumberSet2 = GetNumber/100%10;
		int NumberSet3 = GetNumber/1000%10;
		int NumberSet4 = GetNumber/10000%10;
		int NumberSet5 = GetNumber/100000%10;
		
		int CountN = GetNumber.ToString().Length;
		
			if(CountN <= 6){
			for (int i=0 ; i < CountN; i++)
			{
				NumberRender[i].gameObject.SetActive(true);
				
			}

				NumberRender[0].sprite = Sprite[NumberSet0];	
				NumberRender[1].sprite = Sprite[NumberSet1];
				NumberRender[2].sprite = Sprite[NumberSet2];
				NumberRender[3].sprite = Sprite[NumberSet3];
				NumberRender[4].sprite = Sprite[NumberSet4];
				NumberRender[5].sprite = Sprite[NumberSet5];
			}
			else
			{
			// 모두 출력 
				for (int i=0 ; i < NumberRender.Length; i++)
				{
					NumberRender[i].gameObject.SetActive(true);
				}
				
				NumberRender[0].sprite = Sprite[9];	
				NumberRender[1].sprite = Sprite[9];
				NumberRender[2].sprite = Sprite[9];
				NumberRender[3].sprite = Sprite[9];
				NumberRender[4].sprite = Sprite[9];
				NumberRender[5].sprite = Sprite[9];
			}
		
	}

}
