/*
 * Gives its Rigidbody2D one random push at start, with x from -200 to -101 and y from 0 to 249.
 */
using UnityEngine;

public class Item_Chest : MonoBehaviour {
	
	void Start () {
	 	Vector2 temp = new Vector2(Random.Range(-200, -100), Random.Range(0, 250));
		GetComponent<Rigidbody2D>().AddForce(temp);
	}
	
	void Update () {
	
	}
}
