/*
 * Formats a whole number of seconds as mm:ss text and publishes itself through a static Instance
 * set in Awake.
 */
using UnityEngine;

public class ScoreManagernew : MonoBehaviour {


	//singleton 
	static ScoreManagernew instance;
	string timeString;

	public static ScoreManagernew  Instance
	{
		get {return instance;}
	}

	void  Awake ()
	{
		instance = this;
	}




	
	public string GetTimeString(int timeTkn){
		int minutes = timeTkn/60;
		int seconds = timeTkn%60;
		
		// Example: 125 gives 2 minutes and 5 seconds, so "02:05". 3725 gives "62:05", because
		// minutes are never folded into hours.
		if (seconds < 10 && minutes<10){
			timeString = "0"+minutes.ToString()+":0"+seconds.ToString();
		}
		else if(seconds > 9 && minutes<10){
			timeString =  "0"+minutes.ToString()+":"+seconds.ToString();
		}
		else if( seconds < 10 && minutes>9){
			timeString = minutes.ToString()+":0"+seconds.ToString();
		}
		else {
			timeString = minutes.ToString()+":"+seconds.ToString();
		}
		
		return timeString;
	}
	// Use this for initialization
	void Start () 
	{	
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
