using UnityEngine;

namespace  com.zaltevio.GuessThePassword {
public class KMButtonQuit : MonoBehaviour {

	// Update is called once per frame
	void Update () {						
		// On Android the back button arrives as Escape; Application.Quit has no effect in the
		// editor.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Debug.Log ("Quit Button");
			Application.Quit ();
		}
	}
}
}
