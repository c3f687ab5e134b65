// Stand-in for the Unity engine's player loop, time and input (the engine is the host and is not
// rebuilt here). A host such as examples/Play starts afresh, loads a scene, feeds keys and runs
// frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Every live object of the loaded scene, and those kept across loads.
		/// </summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Tuple<float, Object, Action>> timers = new List<Tuple<float, Object, Action>>();
		static float time;
		public static bool quit;
		public static string url;

		/// <summary>
		/// A new start: no objects, no scene, time scale 1 and no keys down.
		/// </summary>
		public static void Reset()
		{
			foreach (var go in objects.ToArray())
			{
				go.Remove();
			}
			timers.Clear();
			time = 0f;
			Time.timeScale = 1f;
			Input.Clear();
			SceneManager.loaded = SceneManager.pending = -1;
			quit = false;
			url = null;
		}

		/// <summary>
		/// One frame: Awake for what is newly active, Start before a component's first Update,
		/// Update, the due Invokes and delayed Destroys, then a requested scene load.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			Wake(objects);
			foreach (var behaviour in Behaviours(objects))
			{
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
			foreach (var behaviour in Behaviours(objects))
			{
				if (behaviour.started)
				{
					Call(behaviour, "Update", null);
				}
			}
			foreach (var timer in timers.ToArray())
			{
				if (timer.Item1 <= time)
				{
					timers.Remove(timer);
					if (timer.Item2)
					{
						timer.Item3();
					}
				}
			}
			SceneManager.Apply();
			Input.EndFrame();
		}

		internal static void Wake(IEnumerable<GameObject> gameObjects)
		{
			foreach (var behaviour in Behaviours(gameObjects))
			{
				if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake", null);
				}
			}
		}

		static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> gameObjects)
		{
			return gameObjects.Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<MonoBehaviour>()).ToList();
		}

		internal static void Later(float seconds, Object owner, Action action)
		{
			timers.Add(Tuple.Create(time + seconds, owner, action));
		}

		/// <summary>
		/// Calls a script's method by name on a live component of an active object. An exception
		/// is printed and the frame goes on.
		/// </summary>
		internal static void Call(Component component, string methodName, object value)
		{
			var method = component ? component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			if (method == null || !component.gameObject.activeInHierarchy)
			{
				return;
			}
			try
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}
	}

	public static class Time
	{
		/// <summary>
		/// The frame's seconds times timeScale.
		/// </summary>
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		UpArrow,
		DownArrow,
		LeftArrow,
		RightArrow,
		Escape
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		/// <summary>
		/// For the host: the key goes down or comes up, seen by the next frame.
		/// </summary>
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed ? held.Add(key) : held.Remove(key))
			{
				(pressed ? down : up).Add(key);
			}
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
		}

		internal static void Clear()
		{
			held.Clear();
			EndFrame();
		}
	}
}
