/*
 * Shows one skin collection set: its name with owned and required counts, and its bonus text,
 * coloured by whether the set is complete. It reads up to six skin numbers from the set's table
 * row and treats a zero as an empty slot. By SendMessage it tells each of the six child icons to
 * show itself as owned, not owned or hidden. Start draws once and sets FirstRun, after which each
 * enable redraws.
 */
using UnityEngine;

public class BTN_SkinCollect : MonoBehaviour
{
	bool FirstRun;

	public int SCL_Numb;
	public UILabel Label_Name;
	public UILabel Label_SP_INDEX_VALUE;
	
	/// <summary>
	/// SETUI indexes this from 0 to 5, so it needs at least six entries.
	/// </summary>
	public GameObject[] Ob_Skin;
	
	int MAX_SKIN_NEED;
	int NOW_SKIN_NEED;

	int[] in_skin_index = new int[6];
	int index_name_numb;
	int SP_INDEX;
	int SP_VALUE;
	void Start()
	{
		FirstRun = true;
		SETUI ();
	}
	
	void OnEnable()
	{
		if (FirstRun) {
			SETUI ();		}
	}

	void SETUI()
	{
		in_skin_index [0] = DataTableManager.Instance.refSkinCollect [SCL_Numb].S_SCO_S1;
		in_skin_index [1] = DataTableManager.Instance.refSkinCollect [SCL_Numb].S_SCO_S2;
		in_skin_index [2] = DataTableManager.Instance.refSkinCollect [SCL_Numb].S_SCO_S3;
		in_skin_index [3] = DataTableManager.Instance.refSkinCollect [SCL_Numb].S_SCO_S4;
		in_skin_index [4] = DataTableManager.Instance.refSkinCollect [SCL_Numb].S_SCO_S5;
		in_skin_index [5] = DataTableManager.Instance.refSkinCollect [SCL_Numb].S_SCO_S6;
		index_name_numb = DataTableManager.Instance.refSkinCollect [SCL_Numb].S_SCO_NAME_INT;

		SP_INDEX = DataTableManager.Instance.refSkinCollect [SCL_Numb].S_SCO_SP_INDEX;
		SP_VALUE = DataTableManager.Instance.refSkinCollect [SCL_Numb].S_SCO_SP_VALUE;

		MAX_SKIN_NEED = 0;
		NOW_SKIN_NEED = 0;

		for(int i = 0 ; i < 6 ; i++)
		{
			// A skin number of 0 marks an unused slot, so it is left out of the required count.
			if(in_skin_index[i] != 0)
			{
				MAX_SKIN_NEED++;
				if(DataManager.Instance.gameData.Skin_Bool[in_skin_index[i]])
				{
					NOW_SKIN_NEED++;

					Ob_Skin[i].SendMessage("SETUI_HAVE",in_skin_index[i],SendMessageOptions.DontRequireReceiver);
				}else{
					Ob_Skin[i].SendMessage("SETUI_NOTHAVE",in_skin_index[i],SendMessageOptions.DontRequireReceiver);
				}
			}else{
				Ob_Skin[i].SendMessage("DeActive_This",in_skin_index[i],SendMessageOptions.DontRequireReceiver);
			}
		}

		// Example: a set listing four skins, three of them owned, shows (3/4) and keeps the bonus
		// gray; at (4/4) the bonus turns green.
		if(MAX_SKIN_NEED == NOW_SKIN_NEED)
		{
			Label_Name.color = Color.gray;
			Label_SP_INDEX_VALUE.color = Color.green;
		}else{
			Label_Name.color = Color.gray;
			Label_SP_INDEX_VALUE.color = Color.gray;
		}

		Label_Name.text = DataTableManager.Instance.GetSkinName(index_name_numb) + " ("+NOW_SKIN_NEED+"/"+MAX_SKIN_NEED+")";
		Label_SP_INDEX_VALUE.text = "" + DataBaseScript.instance.Get_String_Skin_Collection_Data (SP_INDEX, SP_VALUE);
	}
}
