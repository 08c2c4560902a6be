/*
 * Instance builds, on first read, a GameObject named after T that survives scene loads and holds a
 * T, then returns that T.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	private static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				GameObject ob_ = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(ob_);
				instance = ob_.AddComponent<T>();
			}
			return instance;
		}
	}
}
