/*
 * Pushes its Rigidbody2D up and to its local left by Speed once, then destroys itself after three
 * seconds.
 */
using UnityEngine;

public class Item_Bullet_Empty : MonoBehaviour {
	public float Speed = 50;

	void Start () {
		GetComponent<Rigidbody2D>().AddForce(transform.up * Speed);
		GetComponent<Rigidbody2D>().AddForce(transform.right* Speed * -1);
		Destroy(this.gameObject, 3);
	}
	 
	
	void Update () {
	
	}
}
