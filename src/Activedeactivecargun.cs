/*
 * Holds references to the gun player, the car player and several UI objects, and publishes itself
 * through a static Instance set in Awake. At Start it hides the gun player and shows the car
 * player and four canvases, leaving the gas and brake buttons as they are.
 */
using UnityEngine;

public class Activedeactivecargun : MonoBehaviour {
	//singleton 
	static Activedeactivecargun instance;
	
	public GameObject Gunplayer;
	public GameObject Carplayer;
	public GameObject canvasRcc;
	public GameObject MiniCanvastwo;
	public GameObject Racegasbtn;
	public GameObject Brakebtn;
	public GameObject canvasThree;
	public GameObject canvasFour;
	public static Activedeactivecargun  Instance
	{
		get {return instance;}
	}
	void  Awake ()
	{
		// Each Awake overwrites the static reference, so Instance is null until one has run and
		// then points at the latest instance.
		instance = this;
	}


	// Use this for initialization
	void Start () {
	
		Gunplayer.SetActive (false);
		Carplayer.SetActive(true);
		canvasRcc.SetActive(true);
		MiniCanvastwo.SetActive(true);
		canvasFour.SetActive (true);
		canvasThree.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
