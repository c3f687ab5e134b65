using UnityEngine;

/// <summary>
/// Holds the current screen state, which GUIManager reads every frame. It starts at MENU.
/// </summary>
public class GameManager : MonoBehaviour
{
	private static GameManager instance;

	public enum MainStates
	{
		MENU,
		LEVELS,
		GAME,
		GAMEOVER,
		LEVELCOMPLETE,
		PAUSE,
		HOWTOPLAY,
		QUIT,
		SPLASH
	}

	public MainStates mainstate;

	public static GameManager Instance
	{
		get { return instance; }
	}

	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start()
	{
		mainstate = MainStates.MENU;
	}

	// Update is called once per frame
	void Update()
	{
	}
}
