/*
 * Creates a child GameObject named after T under parent, then adds T to it and returns it.
 */
using UnityEngine;

public class KMTools {

	public static T AddChild<T>(GameObject parent) where T : Component {
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}
}
