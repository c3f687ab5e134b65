using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
		// Quits only when StartApp leaves the back press unhandled.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if (!StartApp.StartAppWrapper.onBackPressed (gameObject.name)) {
				exit();
			}
		}
	}

	void exit() {
		Application.Quit();
	}
}
