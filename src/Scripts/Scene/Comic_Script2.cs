/*
 * Plays tutorial images as an automatic slideshow: each image stays for WaitNextTime[index]
 * seconds, then toright advances to the next. After the last image it starts the TODARK fade
 * trigger, waits once more, and then loads NextScene.
 */
using UnityEngine;
using System.Collections;

public class Comic_Script2 : MonoBehaviour {
	
	public string NextScene;
	


	public float[] WaitNextTime;

	public Animator Black_Ani;

	public GameObject[] UI_INVEN_TUTORIAL;
	public int State_TutorialNumber;
	
	public GameObject BTN_END;
	
	bool boolscene= true;
	
	// Use this for initialization
	void Start () {
		// A sleep timeout of -1 keeps the screen from dimming during the slideshow.
		Screen.sleepTimeout = -1;
		StartCoroutine("WaitNext", WaitNextTime[State_TutorialNumber]);
	}
	

	
	IEnumerator WaitNext(float timenext_)
	{


		
		yield return new WaitForSeconds(timenext_);
		toright();
	}

	public void SetUI_Intutorial()
	{
        int Max_Tutorial_Img = UI_INVEN_TUTORIAL.Length;
		

		
		if(State_TutorialNumber == Max_Tutorial_Img-1 ){

		}else{
			BTN_END.SetActive(false);
		}


		
		for(int i =0; i < UI_INVEN_TUTORIAL.Length ; i++){
			UI_INVEN_TUTORIAL[i].SetActive(false);
		}
		
		UI_INVEN_TUTORIAL[State_TutorialNumber].SetActive(true);
		

	}
	void toright()
	{
        int Max_Tutorial_Img = UI_INVEN_TUTORIAL.Length;


        if (State_TutorialNumber == Max_Tutorial_Img - 1 )
        {

            // The index moves one past the last image, so WaitNextTime needs one more entry than
            // there are images. With 3 images, entries 0 to 2 time the images and entry 3 times
            // the fade before loading.
            State_TutorialNumber++;
            StartCoroutine("Wait_To_Next", WaitNextTime[State_TutorialNumber]);


            Black_Ani.SetTrigger("TODARK");
        }
        else
        {

            State_TutorialNumber++;
            SetUI_Intutorial();

            StartCoroutine("WaitNext", WaitNextTime[State_TutorialNumber]);

        }
	}

    IEnumerator Wait_To_Next(float timenex)
    {

        yield return new WaitForSeconds(timenex);
        toend();
    }

	public void toend()
	{
		if(boolscene){
			Application.LoadLevel(NextScene);
			boolscene = false;
		}
	}
}
