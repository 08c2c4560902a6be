/*
 * Sends damage taken here to Parent_Ob as GetDamage_SD, apart from body damage.
 */
using UnityEngine;

public class Boss_Shield : MonoBehaviour {
	public GameObject Parent_Ob;
	private void GetDamage(int getdam_)
	{
		Parent_Ob.SendMessage("GetDamage_SD", getdam_, SendMessageOptions.DontRequireReceiver);
	}
	private void Boom()
	{

	}
}
