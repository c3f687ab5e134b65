/*
 * Drives the game's menu and HUD panels from the shared GameManager.Instance.mainstate value.
 * Button handlers and the Escape key set that state, and Update turns on the one panel that
 * matches it and turns the others off. Level progress is kept in PlayerPrefs under "LockLevel":
 * Start and levelcomplete hide lock overlays, while OnNextLevel and OnRestart set each level's
 * countdown and target. Pause, fail, completion and back actions show an interstitial unless
 * "Removeads" is 1. Pausing or ending a level sets Time.timeScale to 0, and the resume, menu and
 * next-level paths set it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so Instance is null until this object has woken; if two copies exist, the
	/// last one to run Awake wins.
	/// </summary>
	private static GUIManager instance;

	public GameObject mainMenuObj;
	public GameObject gameHUDObj;
	public GameObject levelsObj;
	public GameObject pauseObj;
	public GameObject gameOverObj;
	public GameObject levelCompleteObj;
	public GameObject howToPlayObj;
	public GameObject quitObj;
	public GameObject loadingScreenObj;

	public GameObject Splash;

	/// <summary>
	/// Target count shown in targettext every frame; set per level by OnNextLevel and OnRestart,
	/// and zeroed by Onstoptimer.
	/// </summary>
	public int target;
	public Text targettext;
	/// <summary>
	/// Remaining level time in seconds. It is a float so per-frame Time.deltaTime fractions add up,
	/// and it only counts down while the state is GAME.
	/// </summary>
	public float timermain;
	public Text timermaintext;
	/// <summary>
	/// Current level number, 1 to 15. It picks which overlay levelcomplete hides and which time and
	/// target OnNextLevel and OnRestart apply.
	/// </summary>
	public int levelno;
	/// <summary>
	/// Lock overlays: unLockN is hidden once the stored "LockLevel" reaches N, so level 1 has none.
	/// </summary>
	public GameObject unLock2;
	public GameObject unLock3;
	public GameObject unLock4;
	public GameObject unLock5;
	public GameObject unLock6;
	public GameObject unLock7;
	public GameObject unLock8;
	public GameObject unLock9;
	public GameObject unLock10;
	public GameObject unLock11;
	public GameObject unLock12;
	public GameObject unLock13;
	public GameObject unLock14;
	public GameObject unLock15;
	/// <summary>
	/// Set by OnCarOn and OnCaroff; caroff is not written anywhere in this class.
	/// </summary>
	public bool caron;
	public bool caroff;
	public int scoreone;
	/// <summary>
	/// Holds the last string built by GetTimeString.
	/// </summary>
	private string timeString;
	[SerializeField]
	private InappPurchases inapp;

	public static GUIManager Instance
	{
		get { return instance; }
	}

	void Awake()
	{
		instance = this;
	}

	public void OnCarOn()
	{

		caron = true;
	}
	public void OnCaroff()
	{
		caron = false;

	}
	void Start()
	{
		// "Removeads" at 1 hides purchase button 0. "LockLevel" defaults to 1, meaning only level
		// 1 is open; a stored 4, for example, hides unLock2, unLock3 and unLock4 and nothing
		// higher.
		if (PlayerPrefs.GetInt("Removeads", 0) == 1)
		{
			inapp.inapp[0].SetActive(false);
		}

		// A "LockLevel" of 15 means every level is open, so purchase button 1 is hidden as well.
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 15)
		{
			inapp.inapp[1].SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 2)
		{
			unLock2.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 3)
		{
			unLock3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 4)
		{
			unLock4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 5)
		{
			unLock5.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 6)
		{
			unLock6.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 7)
		{
			unLock7.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 8)
		{
			unLock8.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 9)
		{
			unLock9.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 10)
		{
			unLock10.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 11)
		{
			unLock11.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 12)
		{
			unLock12.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 13)
		{
			unLock13.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 14)
		{
			unLock14.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 15)
		{
			unLock15.SetActive(false);
		}
	}

	public void OnHowToPlay()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
	}
	/// <summary>
	/// Splits whole seconds into minutes and seconds and zero-pads each part below 10. For example,
	/// 125 gives 2 and 5, producing "02:05", and 754 gives 12 and 34, producing "12:34". Minutes
	/// are not capped, so 6000 gives "100:00".
	/// </summary>
	public string GetTimeString(int timeTkn)
	{
		int minutes = timeTkn / 60;
		int seconds = timeTkn % 60;

		if (seconds < 10 && minutes < 10)
		{
			timeString = "0" + minutes.ToString() + ":0" + seconds.ToString();
		}
		else if (seconds > 9 && minutes < 10)
		{
			timeString = "0" + minutes.ToString() + ":" + seconds.ToString();
		}
		else if (seconds < 10 && minutes > 9)
		{
			timeString = minutes.ToString() + ":0" + seconds.ToString();
		}
		else
		{
			timeString = minutes.ToString() + ":" + seconds.ToString();
		}

		return timeString;
	}

	/// <summary>
	/// Opens the store page built from this app's own Application.identifier.
	/// </summary>
	public void OnShare()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
	}
	public void Onjeepgame()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.futuristic.city.carparking.free.game");
	}

	public void Onbusgame()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.city.sniper.strike.survival.shooting");
	}
	public void Ondinogame()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dinosaurs.hunting.simulator.jurassic.survival");
	}
	public void OnMoreApps()
	{
		Application.OpenURL("");
	}

	public void OnQuit()
	{
		Application.Quit();
	}

	/// <summary>
	/// Returns to GAME at normal speed and re-enables the driving controls that Update hid while in
	/// PAUSE.
	/// </summary>
	public void OnResume()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
		Activedeactivecargun.Instance.canvasRcc.SetActive(true);
		TriggerEnter.Instance.ChangeButton.SetActive(true);
		Activedeactivecargun.Instance.Racegasbtn.SetActive(true);
		Activedeactivecargun.Instance.Brakebtn.SetActive(true);
		Activedeactivecargun.Instance.MiniCanvastwo.SetActive(true);
		Activedeactivecargun.Instance.canvasFour.SetActive(true);
		Activedeactivecargun.Instance.canvasThree.SetActive(true);
	}

	/// <summary>
	/// The ad is requested before the state changes. A timeScale of 0 makes Time.deltaTime 0, and
	/// Update only counts down in GAME, so the level timer stops too.
	/// </summary>
	public void OnPause()
	{
		if (PlayerPrefs.GetInt("Removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		Time.timeScale = 0;
	}

	public void OnPlay()
	{

		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		Time.timeScale = 1;

	}

	public void StartLevel()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}
	/// <summary>
	/// Invoke looks the method up by name, so renaming levelcomplete breaks this call. The 4-second
	/// delay runs in scaled time, so it will not elapse while timeScale is 0.
	/// </summary>
	public void levelcompleteinvoke()
	{
		Invoke("levelcomplete", 4f);
	}
	/// <summary>
	/// For levels 1 to 14, stores levelno + 1 as "LockLevel" and hides that level's overlay; for
	/// example, levelno 3 writes 4 and hides unLock4. Level 15 writes nothing.
	/// </summary>
	public void levelcomplete()
	{
		if (PlayerPrefs.GetInt("Removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELCOMPLETE;
		Time.timeScale = 0;
		if (levelno == 1)
		{
			PlayerPrefs.SetInt("LockLevel", 2);
			unLock2.SetActive(false);
		}
		if (levelno == 2)
		{
			PlayerPrefs.SetInt("LockLevel", 3);
			unLock3.SetActive(false);
		}
		if (levelno == 3)
		{
			PlayerPrefs.SetInt("LockLevel", 4);
			unLock4.SetActive(false);
		}
		if(levelno == 4)
		{
			PlayerPrefs.SetInt("LockLevel", 5);
			unLock5.SetActive(false);
		}
		if (levelno == 5)
		{
			PlayerPrefs.SetInt("LockLevel", 6);
			unLock6.SetActive(false);
		}
		if (levelno == 6)
		{
			PlayerPrefs.SetInt("LockLevel", 7);
			unLock7.SetActive(false);
		}
		if (levelno == 7)
		{
			PlayerPrefs.SetInt("LockLevel", 8);
			unLock8.SetActive(false);
		}
		if (levelno == 8)
		{
			PlayerPrefs.SetInt("LockLevel", 9);
			unLock9.SetActive(false);
		}
		if (levelno == 9)
		{
			PlayerPrefs.SetInt("LockLevel",10);
			unLock10.SetActive(false);
		}
		if (levelno == 10)
		{
			PlayerPrefs.SetInt("LockLevel",11);
			unLock11.SetActive(false);
		}
		if (levelno == 11)
		{
			PlayerPrefs.SetInt("LockLevel",12);
			unLock12.SetActive(false);
		}
		if (levelno == 12)
		{
			PlayerPrefs.SetInt("LockLevel",13);
			unLock13.SetActive(false);
		}
		if (levelno == 13)
		{
			PlayerPrefs.SetInt("LockLevel",14);
			unLock14.SetActive(false);
		}
		if (levelno == 14)
		{
			PlayerPrefs.SetInt("LockLevel",15);
			unLock15.SetActive(false);
		}
	}
	/// <summary>
	/// After the ad and the switch to GAMEOVER with time frozen, the timer and target are zeroed,
	/// so the HUD then shows "00:00" and 0.
	/// </summary>
	public void levelfail()
	{
		if (PlayerPrefs.GetInt("Removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
		Time.timeScale = 0;
		Onstoptimer();
	}
	/// <summary>
	/// Called on failure; it only resets the two HUD values and does not change the state.
	/// </summary>
	public void Onstoptimer()
	{
		timermain = 0;
		target = 0;
	}
	/// <summary>
	/// Loads scene index 0 and puts the state back to MENU at normal speed; MainMenu below does the
	/// same.
	/// </summary>
	public void OnMenu()
	{

		Application.LoadLevel(0);
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		Time.timeScale = 1;
	}

	public void MainMenu()
	{
		Application.LoadLevel(0);
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		Time.timeScale = 1;
	}

	/// <summary>
	/// Returns to MENU without loading a scene.
	/// </summary>
	public void Onbacklevelbtn()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		Time.timeScale = 1;
	}
	/// <summary>
	/// In scene index 2 on level 15, leaves for the "MAINMENU" scene in MENU state. Otherwise it
	/// reloads scene 2 and advances levelno, then applies the new level's time and target. For
	/// example, finishing level 4 gives levelno 5, with 300 seconds and a target of 3.
	/// </summary>
	public void OnNextLevel()
	{

		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;

		if (Application.loadedLevel == 2 && levelno == 15)
		{
			Application.LoadLevel("MAINMENU");
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else
		{
			Application.LoadLevel(2);
			levelno++;
		}

		// Levels 1 and 2 get 200 seconds, levels 3 to 10 get 300, and levels 11 to 15 get 600.
		// These values match OnRestart's, so both tables must change together.
		if (levelno == 1)
		{
			timermain = 200;
			target=1;
		}
		else if (levelno == 2)
		{
			timermain = 200;
			target=1;
		}
		else if (levelno == 3)
		{
			timermain = 300;
			target= 2;
		}
		else if (levelno == 4)
		{
			timermain = 300;
			target = 3;
		}
		else if (levelno == 5)
		{
			timermain = 300;
			target = 3;
		}
		else if (levelno == 6)
		{
			timermain = 300;
			target = 4;
		}
		else if (levelno == 7)
		{
			timermain = 300;
			target = 4;
		}
		else if (levelno == 8)
		{
			timermain = 300;
			target = 3;
		}
		else if (levelno == 9)
		{
			timermain = 300;
			target = 2;
		}
		else if (levelno == 10)
		{
			timermain = 300;
			target = 4;
		}
		else if (levelno == 11)
		{
			timermain = 600;
			target = 3;
		}
		else if (levelno == 12)
		{
			timermain = 600;
			target = 4;
		}
		else if (levelno == 13)
		{
			timermain = 600;
			target = 3;
		}
		else if (levelno == 14)
		{
			timermain = 600;
			target = 3;
		}
		else if (levelno == 15)
		{
			timermain = 600;
			target = 3;
		}

		else if (levelno == 16)
		{

			Application.LoadLevel(2);
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
	}
	/// <summary>
	/// Hides the loading screen; nothing in this class calls it.
	/// </summary>
	public void isload()
	{
		loadingScreenObj.SetActive(false);
	}

	/// <summary>
	/// Reloads scene 2 and reapplies the current level's time and target. Each block sets levelno
	/// back to the value it tested, so none of the later checks match as well. A levelno outside 1
	/// to 15 only gets the state and timeScale change.
	/// </summary>
	public void OnRestart()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
		if (levelno == 1)
		{
			timermain = 200;
			target = 1;
			Application.LoadLevel(2);
			levelno = 1;
		}
		if (levelno == 2)
		{
			timermain = 200;
			target = 1;
			Application.LoadLevel(2);
			levelno = 2;
		}
		if (levelno == 3)
		{
			Application.LoadLevel(2);
			target = 2;
			timermain = 300;
			levelno = 3;
		}
		if (levelno == 4)
		{
			Application.LoadLevel(2);
			target = 3;
			timermain = 300;
			levelno = 4;
		}
		if (levelno == 5)
		{
			Application.LoadLevel(2);
			target = 3;
			timermain = 300;
			levelno = 5;
		}
		if (levelno == 6)
		{
			Application.LoadLevel(2);
			target = 4;
			timermain = 300;
			levelno = 6;
		}
		if (levelno == 7)
		{
			Application.LoadLevel(2);
			target = 4;
			timermain = 300;
			levelno = 7;
		}
		if (levelno == 8)
		{
			Application.LoadLevel(2);
			target = 3;
			timermain = 300;
			levelno = 8;
		}
		if (levelno == 9)
		{
			Application.LoadLevel(2);
			target = 2;
			timermain = 300;
			levelno = 9;
		}
		if (levelno == 10)
		{
			Application.LoadLevel(2);
			timermain = 300;
			target = 4;
			levelno = 10;
		}
		if (levelno == 11)
		{
			Application.LoadLevel(2);
			timermain = 600;
			target = 3;
			levelno = 11;
		}
		if (levelno == 12)
		{
			Application.LoadLevel(2);
			timermain = 600;
			target = 4;
			levelno = 12;
		}
		if (levelno == 13)
		{
			Application.LoadLevel(2);
			timermain = 600;
			target = 3;
			levelno = 13;
		}
		if (levelno == 14)
		{
			Application.LoadLevel(2);
			timermain = 600;
			target = 3;
			levelno = 14;
		}
		if (levelno == 15)
		{
			Application.LoadLevel(2);
			timermain = 600;
			target = 3;
			levelno = 15;
		}
	}
	/// <summary>
	/// Shows the interstitial only; Update calls it when the quit panel is first shown.
	/// </summary>
	public void Onbackpress()
	{
		if (PlayerPrefs.GetInt("Removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
	}

	/// <summary>
	/// Runs once per frame. It ticks the timer, refreshes the HUD text, hides the driving controls
	/// in non-play states, handles Escape, and then shows the panel that matches the state.
	/// </summary>
	void Update()
	{
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME)
		{
			timermain -= Time.deltaTime;
		}
		timermaintext.text = string.Format("{00:00}", timermain);
		targettext.text = target.ToString();
		// The formatted string replaces the one set two lines up, so this is what stays on screen.
		// The float is truncated toward zero, so 59.7 shows as "00:59".
		timermaintext.text = GetTimeString((int)timermain);
		// Repeated every frame while in these states, which keeps both player objects and all
		// driving controls hidden.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER || GameManager.Instance.mainstate == GameManager.MainStates.LEVELCOMPLETE || GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
		{
			Activedeactivecargun.Instance.Gunplayer.SetActive(false);
			Activedeactivecargun.Instance.canvasRcc.SetActive(false);
			Activedeactivecargun.Instance.Carplayer.SetActive(false);
			TriggerEnter.Instance.ChangeButton.SetActive(false);
			Activedeactivecargun.Instance.Racegasbtn.SetActive(false);
			Activedeactivecargun.Instance.Brakebtn.SetActive(false);
			Activedeactivecargun.Instance.MiniCanvastwo.SetActive(false);
			Activedeactivecargun.Instance.canvasFour.SetActive(false);
			Activedeactivecargun.Instance.canvasThree.SetActive(false);
		}
		// Pause hides the controls but leaves canvasRcc and the player objects active; OnResume
		// turns these controls back on.
		if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
		{
			TriggerEnter.Instance.ChangeButton.SetActive(false);
			Activedeactivecargun.Instance.Racegasbtn.SetActive(false);
			Activedeactivecargun.Instance.Brakebtn.SetActive(false);
			Activedeactivecargun.Instance.MiniCanvastwo.SetActive(false);
			Activedeactivecargun.Instance.canvasFour.SetActive(false);
			Activedeactivecargun.Instance.canvasThree.SetActive(false);
		}
		// The Escape checks form an else-if chain so one press makes at most one transition.
		// Separate ifs would turn MENU into QUIT and straight back in the same frame. GAMEOVER and
		// LEVELCOMPLETE ignore Escape.
		if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.GAME;
			OnResume();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME)
		{
			// OnPause sets PAUSE again, shows the ad unless ads are removed, and freezes time.
			GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
			OnPause();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVELS)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}

		// Each branch checks that its panel is still inactive, so the SetActive calls run only on
		// the first frame after a state change. The SPLASH branch has no such check and runs every
		// frame while in SPLASH.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf)
		{
			gameHUDObj.SetActive(true);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			Splash.SetActive(false);
		}

		else if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(true);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			Splash.SetActive(false);
		}

		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELS && !levelsObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(true);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			Splash.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE && !pauseObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(true);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			Splash.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER && !gameOverObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(true);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			Splash.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELCOMPLETE && !levelCompleteObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(true);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			Splash.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY && !howToPlayObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(true);
			quitObj.SetActive(false);
			Splash.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf)
		{
			// Because of the quitObj.activeSelf guard, the back-press ad is requested once on
			// entering QUIT, not on every frame.
			Onbackpress();
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(true);
			Splash.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.SPLASH)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
			Splash.SetActive(true);
		}
	}
}
