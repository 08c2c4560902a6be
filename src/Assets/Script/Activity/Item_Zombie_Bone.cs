/*
 * Gives its Rigidbody2D one push up and right, each part random between 0 and Speed.
 */
using UnityEngine;

public class Item_Zombie_Bone : MonoBehaviour {
	public float Speed = 50;
	private float x_, y_;
	void Start () {
		x_ = Random.Range(0, Speed);
		y_ = Random.Range(0, Speed);
		GetComponent<Rigidbody2D>().AddForce(transform.up *y_);
		GetComponent<Rigidbody2D>().AddForce(transform.right* x_);
	}
}
