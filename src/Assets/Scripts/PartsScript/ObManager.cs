using UnityEngine;

public class ObManager : MonoBehaviour {

	public static ObManager instance;
	// by the weapon's W_BULLET_INDEX, W_GUNFIRE_INDEX and W_BULLET_EMPTY_INDEX; the special shots by their kind
	public GameObject[] OB_Bullet;
	public GameObject[] OB_Gunfire;
	public GameObject[] OB_Bullet_Empty;
	public GameObject[] OB_Bullet_Sp;

	void Awake()
	{
		instance = this;
	}
}
