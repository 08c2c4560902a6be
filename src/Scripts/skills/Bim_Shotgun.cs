/*
 * Splits damage evenly across the objects in Bim_ob, forwards each share by SendMessage, and
 * destroys itself after three seconds. Integer division drops the remainder, so 100 over 3 objects
 * sends 33 each.
 */
using UnityEngine;

public class Bim_Shotgun : MonoBehaviour {
	
	public GameObject[] Bim_ob;
	int outintdam_;
	int[] data_ins_ = new int[3];


	void Start () {
		Destroy(this.gameObject, 3.0f);
	}
	
	public void SET_DAMAGE(int[] getdam_int_) {
		
		data_ins_[0] = getdam_int_[0] / Bim_ob.Length;
		// Only the first element is split; the other two pass to every object unchanged.
		data_ins_[1] = getdam_int_[1];
		data_ins_[2] = getdam_int_[2];
		
		for(int i =0 ;i <Bim_ob.Length ; i++){
			Bim_ob[i].SendMessage("SET_DAMAGE", data_ins_ , SendMessageOptions.DontRequireReceiver);
		}
	}

	public void SET_DIDIVE_DAM(int dam_)
    {

		outintdam_ = dam_ / Bim_ob.Length;

		for(int i =0 ;i <Bim_ob.Length ; i++){
			Bim_ob[i].SendMessage("SET_DIDIVE_DAM", outintdam_ , SendMessageOptions.DontRequireReceiver);
		}
		

	}
}
