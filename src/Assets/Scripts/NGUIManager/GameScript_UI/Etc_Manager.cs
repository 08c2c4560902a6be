/*
 * Holds two links set in the editor, reached through the static instance.
 */
using UnityEngine;

public class Etc_Manager : MonoBehaviour {

	public static Etc_Manager instance;
	public string URL_STORE_ANDROID;
	public string URL_MOREGAMES;

	void Awake()
	{
		instance = this;
	}
}
