/*
 * Holds effect, item and number prefabs for other scripts to use. It also spawns the reward drones
 * and tells each one what to drop through SendMessage. Awake stores this component in the static
 * instance field.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour {

	public static ItemManager instance;
	public GameObject[] FX_HIT;
	public GameObject[] FX_ITEM;
	public GameObject[] Item;
	public GameObject[] Item_Chest;
	public GameObject[] Item_Hunting;
	public GameObject[] Item_Material;
	public GameObject[] Item_Material_Hunting;
	public GameObject[] Item_Scroll_Hunting;
	public GameObject Item_Weapon;
	public GameObject Item_Weapon_Hunting;
	public GameObject[] Sprite_Number;
	// the supply drones (Drone_Ob) that bring the level rewards: one drops a weapon, the other materials
	public GameObject Drone_Ob_Weapon;
	public GameObject Drone_Ob_Material;

	void Awake()
	{
		instance = this;
	}

	public void Make_Weapon_Lobby(int weapon_)
	{
		GameObject drone_ = Instantiate(Drone_Ob_Weapon);
		drone_.SendMessage("Set_Material", weapon_, SendMessageOptions.DontRequireReceiver);
	}

	public void Make_Material_Lobby(int[] mat_)
	{
		GameObject drone_ = Instantiate(Drone_Ob_Material);
		// mat_ must hold at least two values: the material index in slot 0 and the amount in slot
		// 1. Each goes to the drone as its own message.
		drone_.SendMessage("Set_Mat_Index", mat_[0], SendMessageOptions.DontRequireReceiver);
		drone_.SendMessage("Set_Mat_Number", mat_[1], SendMessageOptions.DontRequireReceiver);
	}
}
