/*
 * Gathers skin ids 1–22 that have a nonzero value, in order, and shows them in label slots 1
 * onward. Unused slots are blanked, and index 0 is ignored.
 */
using UnityEngine;

public class Status_Skin_Collection : MonoBehaviour {

	public UILabel[] Label_Value;
	bool Start_Bool;
	public int[] Data_Value = new int[23];
	public int[] Data_Into_index = new int[23];
	
	void Start(){
		Start_Bool = true;
		SetUI_Data();
	}

	void OnEnable (){
		if(Start_Bool){ SetUI_Data(); }
	}
	
	private void SetUI_Data()
	{	Data_Value = DataBaseScript.instance.Get_Data_Skin_Collection_Data_All();
		
		for(int i = 1; i < 23; i++){ Data_Into_index[i] = 0; }
		int j = 1;
		// With nonzero values at 3 and 7, slot 1 gets 3 and slot 2 gets 7.
		for(int i=1; i < 23; i++){ if( Data_Value[i] != 0 ){ Data_Into_index[j] = i; j++; }  }
		
		for(int i=1; i < 23; i++){
			if(Data_Into_index  [i] != 0 ){
				Label_Value[i].text = "" + DataBaseScript.instance.Get_String_Skin_Collection_Data
					(Data_Into_index[i], Data_Value[Data_Into_index[i]]);
			}else{	Label_Value[i].text = ""; } } // end for
	}

}
