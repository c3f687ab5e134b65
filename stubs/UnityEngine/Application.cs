// Stand-in for the Unity engine's application, scene loading, saved preferences and log (the
// engine is the host and is not rebuilt here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// The game's id, set by the host.
		/// </summary>
		public static string identifier;

		public static int loadedLevel
		{
			get { return SceneManager.loaded; }
		}

		public static void LoadLevel(int index)
		{
			SceneManager.LoadScene(index);
		}

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Engine.quit = true;
		}

		/// <summary>
		/// There is no browser here: the address is printed and kept.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
			Engine.url = url;
		}
	}

	/// <summary>
	/// Kept across runs in a text file, one key=value a line.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			var prefs = new Dictionary<string, string>();
			foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
			{
				var parts = line.Split('=', 2);
				prefs[parts[0]] = parts[1];
			}
			return prefs;
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			return Read().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			var prefs = Read();
			prefs[key] = value.ToString();
			File.WriteAllLines(path, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The scene table by build index, filled by the host: each scene's name and the builder
		/// that makes its objects.
		/// </summary>
		public static Tuple<string, Action>[] scenes;
		internal static int loaded = -1;
		internal static int pending = -1;

		/// <summary>
		/// The load is carried out at the end of the frame.
		/// </summary>
		public static void LoadScene(int index)
		{
			pending = index;
		}

		public static void LoadScene(string name)
		{
			pending = Array.FindIndex(scenes, scene => scene != null && scene.Item1 == name);
		}

		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad, then builds the requested scene.
		/// </summary>
		internal static void Apply()
		{
			if (pending < 0)
			{
				return;
			}
			foreach (var go in Engine.objects.ToArray())
			{
				if (go.transform.parent == null && !go.kept)
				{
					go.Remove();
				}
			}
			loaded = pending;
			pending = -1;
			Console.WriteLine("Scene " + loaded + " " + scenes[loaded].Item1 + " loaded");
			scenes[loaded].Item2();
		}
	}
}
