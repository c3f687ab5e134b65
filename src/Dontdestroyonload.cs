using UnityEngine;

public class Dontdestroyonload : MonoBehaviour {

	// Use this for initialization
	void  Awake() {
		// This keeps the whole object alive when a scene loads, such as the switch to scene 2.
		DontDestroyOnLoad (this);
	}

}
