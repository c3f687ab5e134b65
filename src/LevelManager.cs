using UnityEngine;

/// <summary>
/// Each public method starts one level, and they all load scene 2. Time limits and targets: levels
/// 1–2 use 200 s and 1 target. From level 3 on the limit is 300 s, and targets are 2, 3, 3, 4, 4,
/// 3, 2, 4, 3, 4, 3, 3, 3.
/// </summary>
public class LevelManager : MonoBehaviour {
	public void  LevelOne()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			// Removeads reads 0 when the key was never saved, so ads show until it is set to
			// something else.
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
		GUIManager.Instance.loadingScreenObj.SetActive (true);


		// The scene switch completes later, not within this call, so the fields set below are
		// already in place when the new scene's objects start.
		Application.LoadLevel (2);
		// timermain is the countdown that Movementpoints checks: at 0 or below it fails the level.
		// 200 reads as 03:20 through GetTimeString.
		GUIManager.Instance.timermain = 200f;
		// target is the number of kills still needed; Movementpoints lowers it and completes the
		// level at 0 or less.
		GUIManager.Instance.target = 1;
		GUIManager.Instance.levelno = 1;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		// This resets timeScale to 1 so the new level does not keep whatever scale was left
		// before.
		Time.timeScale = 1;
	}

	/// <summary>
	/// Only levelno differs from LevelOne. The loading screen is shown after the load call, but
	/// both happen before the scene actually switches.
	/// </summary>
	public void  Leveltwo()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.



		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 200f;
		GUIManager.Instance.target = 1;
		GUIManager.Instance.levelno = 2;
		GUIManager.Instance.loadingScreenObj.SetActive (true);


		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}

	/// <summary>
	/// From here on every level gets 300 s, which reads as 05:00.
	/// </summary>
	public void  Levelthree()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
				

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 2;
		GUIManager.Instance.levelno = 3;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	public void  Levelfour()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
        // Here is what happens after the ad.
       
		
		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 3;
		GUIManager.Instance.levelno = 4;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;

		Time.timeScale = 1;
	}
	public void  Levelfive()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 3;
		GUIManager.Instance.levelno = 5;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	public void  LevelSix()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 4;
		GUIManager.Instance.levelno = 6;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	public void  LevelSeven()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 4;
		GUIManager.Instance.levelno = 7;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	/// <summary>
	/// Target counts are not increasing: level 8 drops back to 3 after level 7's 4.
	/// </summary>
	public void  LevelEight()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 3;
		GUIManager.Instance.levelno = 8;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	public void  LevelNine()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 2;
		GUIManager.Instance.levelno = 9;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	public void  Levelten()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 4;
		GUIManager.Instance.levelno = 10;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	public void  LevelEleven()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 3;
		GUIManager.Instance.levelno = 11;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	public void  Leveltwelve()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 4;
		GUIManager.Instance.levelno = 12;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	public void  Levelthirteen()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 3;
		GUIManager.Instance.levelno = 13;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	public void  Levelfourteen()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 3;
		GUIManager.Instance.levelno = 14;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	/// <summary>
	/// The last level set here, with levelno 15.
	/// </summary>
	public void  Levelfifteen()
	{
		// Call function to display ad
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0) {
			AdsManager.Instance.ShowInterstitial ();
		}
		// Here is what happens after the ad.
       

		Application.LoadLevel (2);
		GUIManager.Instance.timermain = 300f;
		GUIManager.Instance.target = 3;
		GUIManager.Instance.levelno = 15;
		GUIManager.Instance.loadingScreenObj.SetActive (true);

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}

}
