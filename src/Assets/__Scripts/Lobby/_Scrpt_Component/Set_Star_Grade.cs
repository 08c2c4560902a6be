/*
 * Fills a five-star row from the grade received through SetStar; grades above five switch stars to
 * a second sprite.
 */
using UnityEngine;

public class Set_Star_Grade : MonoBehaviour
{
	public UISprite[] Sprite_Star;

	void SetStar(int numb_)
	{
		// Negative grades also land here and give five empty stars; Sprite_Star needs at least
		// five entries.
		if(numb_ <= 5){
			for(int i= 0 ; i < 5 ; i++)
			{
				Sprite_Star[i].spriteName = "star_empty";
			}
			for(int i= 0 ; i < numb_ ; i++)
			{
				Sprite_Star[i].spriteName = "star_full";
			}
		}else if(numb_ > 5 && numb_ <= 10){
			int temp = numb_-5;
			for(int i= 0 ; i < 5 ; i++)
			{
				Sprite_Star[i].spriteName = "star_full";
			}
			for(int i= 0 ; i < temp ; i++)
			{
				Sprite_Star[i].spriteName = "star_full_2";
			}
		}else{
			for(int i= 0 ; i < 5 ; i++)
			{
				Sprite_Star[i].spriteName = "star_full_2";
			}
		}
	}
}
