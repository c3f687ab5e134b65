/*
 * Checks menus, level setup, the countdown, patrols, shooting, the car, links and ads against
 * fixed numbers, many of them frame counts at 1/60 s. Commands go through Do exactly as the host
 * would run them, and state is read from the static GUIManager and GameManager instances. A
 * click's own frame ends by building any scene it requests, so tests run one more frame before the
 * new scene's objects have had Awake, Start and Update.
 */
using System.IO;
using System.Linq;
using StartApp;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using State = GameManager.MainStates;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the scenes of examples/Play with its own commands, from a new start at
/// scene 0 with PlayerPrefs of the test's own.
/// </summary>
public class GameTests
{
	public GameTests()
	{
		// This is a fixed file in the temp folder, deleted first, so nothing saved by an earlier
		// test or a real run is read.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "game-tests-prefs.txt");
		File.Delete(PlayerPrefs.path);
		Program.Start();
	}

	static GUIManager Gui
	{
		get { return GUIManager.Instance; }
	}

	static State Now
	{
		get { return GameManager.Instance.mainstate; }
	}

	/// <summary>
	/// A bad command prints "can't read" instead of failing the test, so the asserts after it must
	/// catch the error.
	/// </summary>
	static void Do(params string[] commands)
	{
		foreach (var command in commands)
		{
			Program.Command(command);
		}
	}

	static GameObject Find(string name)
	{
		return Engine.objects.First(go => go.name == name);
	}

	[Fact]
	public void TimerFormat()
	{
		var score = Object.FindObjectOfType<ScoreManagernew>();
		// Minutes are not wrapped: 6000 s is 100 minutes and prints as 100:00, and 615 s prints as
		// 10:15.
		foreach (var (seconds, text) in new[] { (125, "02:05"), (600, "10:00"), (59, "00:59"), (6000, "100:00"), (615, "10:15") })
		{
			Assert.Equal(text, Gui.GetTimeString(seconds));
			Assert.Equal(text, score.GetTimeString(seconds));
		}
	}

	[Fact]
	public void CanvasIsMadeOnceAndKept()
	{
		var canvas = Find("Canvas");
		Do("click Canvas LevelOne", "frames 1");
		// The click's frame has already carried out the load, so loadedLevel is 2 here.
		Assert.Equal(2, Application.loadedLevel);
		Do("click Canvas OnMenu", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
		// Going back to scene 0 rebuilds its spawner, yet there must still be one GameManager, one
		// GUIManager and the same Canvas object.
		Assert.Single(Engine.objects, go => go.GetComponent<GameManager>() != null);
		Assert.Single(Engine.objects, go => go.GetComponent<GUIManager>() != null);
		Assert.Same(canvas, Find("Canvas"));
		Assert.True(Gui.mainMenuObj.activeSelf);
	}

	[Fact]
	public void MenuScreens()
	{
		// The back button's own rule is tested in BackButton.
		Find("BackPlugin").SetActive(false);
		Do("click Canvas OnPlay");
		Assert.True(Gui.levelsObj.activeSelf);
		// From the levels and how-to-play screens, Escape goes back to the main menu. From the
		// main menu it opens the quit panel with one interstitial.
		Do("press Escape");
		Assert.True(Gui.mainMenuObj.activeSelf);
		Do("click Canvas OnHowToPlay");
		Assert.True(Gui.howToPlayObj.activeSelf);
		Do("press Escape");
		Assert.True(Gui.mainMenuObj.activeSelf);
		Do("click Canvas OnPlay", "click Canvas Onbacklevelbtn");
		Assert.True(Gui.mainMenuObj.activeSelf);
		var ads = StartAppWrapper.shown;
		Do("press Escape");
		Assert.Equal(State.QUIT, Now);
		Assert.True(Gui.quitObj.activeSelf);
		Assert.Equal(ads + 1, StartAppWrapper.shown);
		// On the quit panel, Escape returns to the menu without quitting; only OnQuit, through
		// Application.Quit, sets Engine.quit.
		Do("press Escape");
		Assert.True(Gui.mainMenuObj.activeSelf);
		Assert.False(Engine.quit);
		Do("click Canvas OnQuit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelLocksAndPurchaseButtons()
	{
		var buttons = Object.FindObjectOfType<InappPurchases>().inapp;
		// With nothing saved, LockLevel reads as 1, so level 2 is locked and both purchase buttons
		// show.
		Assert.True(Gui.unLock2.activeSelf);
		Assert.True(buttons[0].activeSelf && buttons[1].activeSelf);
		PlayerPrefs.SetInt("LockLevel", 5);
		// Program.Start rebuilds everything, so the saved values are read again. With LockLevel 5,
		// levels up to 5 lose their lock and 6 to 15 keep it.
		Program.Start();
		Assert.False(Gui.unLock2.activeSelf || Gui.unLock5.activeSelf);
		Assert.True(Gui.unLock6.activeSelf && Gui.unLock15.activeSelf);
		PlayerPrefs.SetInt("LockLevel", 15);
		PlayerPrefs.SetInt("Removeads", 1);
		Program.Start();
		// The old array belongs to objects removed by the restart, so it is fetched again.
		buttons = Object.FindObjectOfType<InappPurchases>().inapp;
		Assert.False(Gui.unLock15.activeSelf || buttons[0].activeSelf || buttons[1].activeSelf);
		var ads = StartAppWrapper.shown;
		Do("click Canvas LevelOne", "click Canvas OnPause");
		// With Removeads 1, starting and pausing a level shows no interstitial.
		Assert.Equal(ads, StartAppWrapper.shown);
	}

	[Fact]
	public void StartingALevel()
	{
		var ads = StartAppWrapper.shown;
		Do("click Canvas Levelthree", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(State.GAME, Now);
		// The timer has already counted down a frame or two, for example 300 - 2/60 ≈ 299.97,
		// which rounds to 300 at zero decimal places.
		Assert.Equal(300, Gui.timermain, 0);
		Assert.Equal("2", Gui.targettext.text);
		Assert.Equal(3, Gui.levelno);
		Assert.True(Gui.gameHUDObj.activeSelf && Gui.loadingScreenObj.activeSelf);
		// Starting a level shows one interstitial while Removeads is 0.
		Assert.Equal(ads + 1, StartAppWrapper.shown);
		Do("click Canvas isload");
		Assert.False(Gui.loadingScreenObj.activeSelf);
	}

	[Fact]
	public void LevelTable()
	{
		string[] buttons = { "LevelOne", "Leveltwo", "Levelthree", "Levelfour", "Levelfive", "LevelSix", "LevelSeven", "LevelEight", "LevelNine", "Levelten", "LevelEleven", "Leveltwelve", "Levelthirteen", "Levelfourteen", "Levelfifteen" };
		int[] targets = { 1, 1, 2, 3, 3, 4, 4, 3, 2, 4, 3, 4, 3, 3, 3 };
		for (int level = 1; level <= 15; level++)
		{
			// The level buttons give 300 s from level 3 on; OnNextLevel and OnRestart give 600 s
			// from level 11 on.
			var buttonTime = level < 3 ? 200 : 300;
			var time = level < 3 ? 200 : level < 11 ? 300 : 600;
			Do("click Canvas " + buttons[level - 1]);
			// The click's frame took 1/60 s off the timer, so (int)timermain + 1 gives back the
			// whole seconds: 200 - 1/60 → 199 → 200.
			Assert.Equal((buttonTime, targets[level - 1], level), ((int)Gui.timermain + 1, Gui.target, Gui.levelno));
			Do("click Canvas OnRestart");
			Assert.Equal((time, targets[level - 1], level), ((int)Gui.timermain + 1, Gui.target, Gui.levelno));
			if (level > 1)
			{
				// OnNextLevel from the level before must land on this level with the same target.
				Do("click Canvas " + buttons[level - 2], "click Canvas OnNextLevel");
				Assert.Equal((time, targets[level - 1], level), ((int)Gui.timermain + 1, Gui.target, Gui.levelno));
			}
		}
	}

	[Fact]
	public void Countdown()
	{
		Do("click Canvas LevelOne", "click Canvas isload", "frames 60");
		// Level 1 gives 200 s. The click, isload and 60 more frames take about 1.03 s, leaving
		// 198.97 s, shown as 03:18.
		Assert.Equal("03:18", Gui.timermaintext.text);
		// Pause sets the time scale to 0, so these 120 frames add no time and the timer stands.
		Do("click Canvas OnPause", "frames 120");
		Assert.Equal("03:18", Gui.timermaintext.text);
	}

	[Fact]
	public void TimeOut()
	{
		// 200 s is 12000 frames. After the click and 11990 more, about 0.15 s is left, and 20 more
		// frames run it out.
		Do("click Canvas LevelOne", "frames 11990");
		Assert.Equal(State.GAME, Now);
		Do("frames 20");
		Assert.Equal(State.GAMEOVER, Now);
		Assert.True(Gui.gameOverObj.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(("00:00", "0"), (Gui.timermaintext.text, Gui.targettext.text));
		var cars = Activedeactivecargun.Instance;
		Assert.False(cars.Carplayer.activeSelf || cars.canvasRcc.activeSelf || cars.Racegasbtn.activeSelf || cars.Brakebtn.activeSelf);
		// Escape during game over changes nothing.
		Do("press Escape");
		Assert.Equal(State.GAMEOVER, Now);
	}

	[Fact]
	public void Patrol()
	{
		Do("click Canvas LevelOne", "frames 1");
		var animals = new[] { Find("Wolf1").transform, Find("Deer").transform };
		// dynamic lets one loop read the waypoint fields of both walker types, Movementpoints and
		// deermovementpoints.
		var walkers = animals.Select(animal => (dynamic)animal.gameObject.GetComponents<MonoBehaviour>()[0]).ToArray();
		var x = animals.Select(animal => animal.position.x).ToArray();
		Do("frames 1");
		for (int i = 0; i < 2; i++)
		{
			// Point a lies 10 units along +x from the start, so the first step moves right.
			Assert.True(animals[i].position.x > x[i]);
		}
		// At speed 3, the 10 units to a take 200 frames. After 202 moving frames a is reached and
		// b is the target.
		Do("frames 200");
		for (int i = 0; i < 2; i++)
		{
			Assert.True(walkers[i].pB && !walkers[i].pA);
			animals[i].position = walkers[i].pointh.transform.position;
		}
		// A waypoint passed on the way is not the target: the target stays b.
		Do("frames 1");
		for (int i = 0; i < 2; i++)
		{
			Assert.True(walkers[i].pB && !walkers[i].pA);
		}
		// Setting each animal on b through h in turn, one frame apiece, walks the whole ring and
		// wraps the target back to a.
		foreach (var letter in "bcdefgh")
		{
			for (int i = 0; i < 2; i++)
			{
				animals[i].position = Find(animals[i].name + "-" + letter).transform.position;
			}
			Do("frames 1");
		}
		for (int i = 0; i < 2; i++)
		{
			Assert.True(walkers[i].pA && !walkers[i].pH);
		}
		// After a hit neither animal moves: 30 more frames leave both where they were.
		Do("click Wolf1 OnBullitHit", "click Deer OnBullitHit");
		var at = animals.Select(animal => animal.position).ToArray();
		Do("frames 30");
		for (int i = 0; i < 2; i++)
		{
			Assert.Equal(at[i], animals[i].position);
		}
	}

	[Fact]
	public void Shooting()
	{
		Do("click Canvas Levelthree", "frames 1");
		var wolf = Find("Wolf1");
		// Level 3 needs two kills. The second hit kills Wolf1, which takes one off the target,
		// turns off its collider and sets the wolf animator integer to 4.
		Do("click Wolf1 OnBullitHit", "click Wolf1 OnBullitHit");
		Assert.Equal(1, Gui.target);
		Assert.False(wolf.GetComponent<BoxCollider>().enabled);
		Assert.Equal(4, wolf.GetComponent<Animator>().GetInteger("wolf"));
		// The dead wolf is destroyed between 180 and 190 frames later. Assert.True on a GameObject
		// uses its bool conversion, which turns false once the object is destroyed.
		Do("frames 180");
		Assert.True(wolf);
		Do("frames 10");
		Assert.False(wolf);
		// A hit on the deer leaves the target alone and sets its movement flag.
		Do("click Deer OnBullitHit");
		Assert.Equal(1, Gui.target);
		Assert.True(Find("Deer").GetComponent<deermovementpoints>().movement);
		// The last kill ends the level between 230 and 250 frames later, not at once.
		Do("click Wolf2 OnBullitHit", "frames 230");
		Assert.Equal(State.GAME, Now);
		Do("frames 20");
		Assert.Equal(State.LEVELCOMPLETE, Now);
		Assert.True(Gui.levelCompleteObj.activeSelf);
		// Completing level 3 saves LockLevel 4, which unlocks level 4 but not 5.
		Assert.Equal(4, PlayerPrefs.GetInt("LockLevel", 1));
		Assert.False(Gui.unLock4.activeSelf);
		Assert.True(Gui.unLock5.activeSelf);
	}

	[Fact]
	public void AfterALevel()
	{
		// From level 4, OnNextLevel loads level 5 with 300 s and target 3.
		Do("click Canvas Levelfour", "click Canvas OnNextLevel", "frames 1");
		Assert.Equal((2, State.GAME, 5, 300, 3), (Application.loadedLevel, Now, Gui.levelno, (int)Gui.timermain + 1, Gui.target));
		// There is no level after 15, so OnNextLevel returns to the menu scene.
		Do("click Canvas Levelfifteen", "click Canvas OnNextLevel", "frames 1");
		Assert.Equal((0, State.MENU), (Application.loadedLevel, Now));
		// Restart rebuilds the level scene, so a wolf shot before it has its collider back.
		Do("click Canvas LevelSeven", "click Wolf1 OnBullitHit", "frames 60", "click Canvas OnRestart", "frames 1");
		Assert.Equal((2, State.GAME, 7, 300, 4), (Application.loadedLevel, Now, Gui.levelno, (int)Gui.timermain + 1, Gui.target));
		Assert.True(Find("Wolf1").GetComponent<BoxCollider>().enabled);
		foreach (var back in new[] { "OnMenu", "MainMenu" })
		{
			// Both OnMenu and MainMenu from the pause panel must reach scene 0 with the time scale
			// back at 1.
			Do("click Canvas LevelOne", "click Canvas OnPause", "click Canvas " + back, "frames 1");
			Assert.Equal((0, State.MENU, 1f), (Application.loadedLevel, Now, Time.timeScale));
			Assert.True(Gui.mainMenuObj.activeSelf);
		}
	}

	[Fact]
	public void Pause()
	{
		Do("click Canvas LevelOne", "frames 1");
		var cars = Activedeactivecargun.Instance;
		// The pause button and Escape each pause with one interstitial and hide the driving
		// controls. OnResume or a second Escape restores both.
		foreach (var (pause, resume) in new[] { ("click Canvas OnPause", "click Canvas OnResume"), ("press Escape", "press Escape") })
		{
			var ads = StartAppWrapper.shown;
			Do(pause);
			Assert.Equal((State.PAUSE, 0f, ads + 1), (Now, Time.timeScale, StartAppWrapper.shown));
			Assert.True(Gui.pauseObj.activeSelf);
			Assert.False(cars.Racegasbtn.activeSelf || cars.Brakebtn.activeSelf || cars.canvasFour.activeSelf);
			Do(resume);
			Assert.Equal((State.GAME, 1f), (Now, Time.timeScale));
			Assert.True(Gui.gameHUDObj.activeSelf);
			Assert.True(cars.Racegasbtn.activeSelf && cars.Brakebtn.activeSelf && cars.canvasFour.activeSelf);
		}
	}

	[Fact]
	public void CarAndRifle()
	{
		Do("click Canvas LevelOne", "frames 1");
		var cars = Activedeactivecargun.Instance;
		var button = Find("ChangeButton");
		Assert.False(cars.Gunplayer.activeSelf);
		Assert.True(cars.Carplayer.activeSelf && cars.canvasRcc.activeSelf);
		// The change zone reacts only to the car, tagged Player; Wolf1's collider does not show
		// the button.
		Do("enter ChangeZone Wolf1");
		Assert.False(button.activeSelf);
		Do("enter ChangeZone Carplayer");
		Assert.True(button.activeSelf);
		// btnclick switches between rifle and car: the first click shows the rifle and hides the
		// pedals, the second reverses it.
		Do("click ChangeButton btnclick");
		Assert.True(cars.Gunplayer.activeSelf);
		Assert.False(cars.Racegasbtn.activeSelf || cars.Brakebtn.activeSelf);
		Do("click ChangeButton btnclick");
		Assert.False(cars.Gunplayer.activeSelf);
		Assert.True(cars.Racegasbtn.activeSelf && cars.Brakebtn.activeSelf);
		Do("leave ChangeZone Carplayer");
		Assert.False(button.activeSelf);
	}

	[Fact]
	public void Driving()
	{
		Do("click Canvas LevelOne", "frames 1");
		var car = Activedeactivecargun.Instance.Carplayer.transform;
		Do("hold UpArrow 60", "hold RightArrow 30");
		// One second of UpArrow gives z = 3 and half a second of RightArrow gives x = 1.5, so 3
		// units a second along each axis.
		Assert.Equal((1.5, 3.0), (System.Math.Round(car.position.x, 2), System.Math.Round(car.position.z, 2)));
		foreach (var key in new[] { KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow })
		{
			Input.SetKey(key, true);
		}
		var at = car.position;
		// With all four arrows held, the car stays put.
		Do("frames 30");
		Assert.Equal(at, car.position);
	}

	[Fact]
	public void MuzzleFlashAndRagdoll()
	{
		Do("click Canvas LevelOne", "frames 1");
		// The ragdoll and its Leg child both carry the RagdollForce velocity (0, 2, 5).
		Assert.Equal(new Vector3(0f, 2f, 5f), Find("Ragdoll").GetComponent<Rigidbody>().velocity);
		Assert.Equal(new Vector3(0f, 2f, 5f), Find("Leg").GetComponent<Rigidbody>().velocity);
		Do("enter ChangeZone Carplayer", "click ChangeButton btnclick", "frames 30");
		var flash = Find("MuzzleFlash").GetComponent<Light>();
		// Half a second after switching to the rifle, the flash is near half intensity; a second
		// later it is out.
		Assert.InRange(flash.intensity, 0.4f, 0.6f);
		Do("frames 60");
		Assert.Equal(0f, flash.intensity);
	}

	[Fact]
	public void BackButton()
	{
		// BackPlugin stays active here, unlike in MenuScreens.
		var ads = StartAppWrapper.shown;
		// The quit panel's interstitial shows and loads the next ad, which the back press shows.
		Do("press Escape");
		Assert.False(Engine.quit);
		Assert.Equal(ads + 2, StartAppWrapper.shown);
		Do("press Escape");
		// The second back press, made from the quit panel, ends the run.
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Links()
	{
		var store = "https://play.google.com/store/apps/details?id=";
		Do("click Canvas Onjeepgame");
		// Each promotion button opens a store page for a fixed id, and OnShare uses
		// Application.identifier, which Scenes.Register sets.
		Assert.Equal(store + "com.example.futuristic.city.carparking.free.game", Engine.url);
		Do("click Canvas Onbusgame");
		Assert.Equal(store + "com.example.city.sniper.strike.survival.shooting", Engine.url);
		Do("click Canvas Ondinogame");
		Assert.Equal(store + "com.example.dinosaurs.hunting.simulator.jurassic.survival", Engine.url);
		Do("click Canvas OnShare");
		Assert.Equal(store + Application.identifier, Engine.url);
	}
}
