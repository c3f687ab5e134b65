using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds in code the two scenes that the scripts load: 0, "MAINMENU", and 2, the level scene.
/// Nothing loads scene 1, so it is not built.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Application.identifier = "com.example.animal.hunting";
		SceneManager.scenes = new[] { Tuple.Create<string, Action>("MAINMENU", MainMenu), null, Tuple.Create<string, Action>("LEVEL", Level) };
	}

	static void MainMenu()
	{
		Spawner();
		Rig();
		Make("BackPlugin", null).AddComponent<StartAppBackPlugin>();
	}

	/// <summary>
	/// Every level plays here: four wolves, a deer and a ragdoll.
	/// </summary>
	static void Level()
	{
		Spawner();
		Rig();
		for (int i = 1; i <= 4; i++)
		{
			Animal<Movementpoints>("Wolf" + i, "wolf", 30f * i);
		}
		Animal<deermovementpoints>("Deer", "deer", 150f);
		var ragdoll = Make("Ragdoll", null);
		ragdoll.AddComponent<Rigidbody>();
		ragdoll.AddComponent<RagdollForce>().startingVelocity = new Vector3(0f, 2f, 5f);
		Make("Arm", ragdoll.transform).AddComponent<Rigidbody>();
		Make("Leg", ragdoll.transform).AddComponent<Rigidbody>();
	}

	static GameObject Make(string name, Transform parent)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent);
		return go;
	}

	/// <summary>
	/// Gives each public GameObject field of the script a child object of the same name.
	/// </summary>
	static void Fill(Component script)
	{
		foreach (var field in script.GetType().GetFields())
		{
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(script, Make(field.Name, script.transform));
			}
		}
	}

	/// <summary>
	/// The canvas is a prefab: its objects stay out of the scene until the spawner copies them.
	/// The panels (the ...Obj fields and Splash) start hidden; GUIManager shows the one it wants.
	/// </summary>
	static void Spawner()
	{
		var canvas = Make("Canvas", null);
		canvas.AddComponent<Dontdestroyonload>();
		canvas.AddComponent<GameManager>();
		canvas.AddComponent<LevelManager>();
		canvas.AddComponent<AdsManager>();
		canvas.AddComponent<ScoreManagernew>();
		var gui = canvas.AddComponent<GUIManager>();
		Fill(gui);
		gui.targettext = Make("targettext", canvas.transform).AddComponent<Text>();
		gui.timermaintext = Make("timermaintext", canvas.transform).AddComponent<Text>();
		var shop = canvas.AddComponent<InappPurchases>();
		shop.inapp = new[] { Make("RemoveAdsButton", canvas.transform), Make("UnlockAllButton", canvas.transform) };
		typeof(GUIManager).GetField("inapp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gui, shop);
		foreach (var part in canvas.GetComponentsInChildren<Transform>())
		{
			Engine.objects.Remove(part.gameObject);
			part.gameObject.SetActive(!part.name.EndsWith("Obj") && part.name != "Splash");
		}
		Make("CanvasSpawner", null).AddComponent<instantiatecanvas>().canvas = canvas;
	}

	/// <summary>
	/// The player: a car, a rifle, the driving controls, the change button and the change zone.
	/// </summary>
	static void Rig()
	{
		var cars = Make("Rig", null).AddComponent<Activedeactivecargun>();
		Fill(cars);
		var flash = Make("MuzzleFlash", cars.Gunplayer.transform);
		flash.AddComponent<Light>().intensity = 1f;
		flash.AddComponent<MuzzleFlash>();
		cars.Carplayer.tag = "Player";
		cars.Carplayer.AddComponent<BoxCollider>();
		cars.Carplayer.AddComponent<SimpleController>();
		var button = Make("ChangeButton", cars.transform);
		button.AddComponent<Buttonchange>();
		button.SetActive(false);
		var zone = Make("ChangeZone", null);
		zone.transform.position = new Vector3(0f, 0f, 20f);
		zone.AddComponent<BoxCollider>();
		zone.AddComponent<TriggerEnter>().ChangeButton = button;
	}

	/// <summary>
	/// An animal that patrols eight waypoints, a to h, on a ring of radius 10 round its start.
	/// </summary>
	static void Animal<T>(string name, string tag, float x) where T : MonoBehaviour, new()
	{
		var animal = Make(name, null);
		animal.tag = tag;
		animal.transform.position = new Vector3(x, 0f, 0f);
		animal.AddComponent<Animator>();
		animal.AddComponent<BoxCollider>();
		var walker = animal.AddComponent<T>();
		typeof(T).GetField("speed").SetValue(walker, 3f);
		for (int i = 0; i < 8; i++)
		{
			var point = Make(name + "-" + "abcdefgh"[i], null);
			point.transform.position = new Vector3(x + 10f * (float)Math.Cos(i * Math.PI / 4), 0f, 10f * (float)Math.Sin(i * Math.PI / 4));
			typeof(T).GetField("point" + "abcdefgh"[i]).SetValue(walker, point);
		}
	}
}
