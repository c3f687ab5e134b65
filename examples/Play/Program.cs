/*
 * Turns lines of text into simulated input, script messages or printed state on the engine's
 * object list, running fixed 1/60 s frames after most of them. Main calls Start once, then passes
 * each input line to Command. Command dispatches on the first word, uses Frames to advance time
 * and Find to look objects up by name. An exception that reaches Command becomes a "can't read"
 * line, so one bad line does not end the run.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The host's part: starts the game at scene 0 and runs the commands read from standard input, one
/// a line, until the input ends or the game quits.
/// </summary>
public static class Program
{
	/// <summary>
	/// Seconds per frame before Time.timeScale is applied: 60 frames make one second of game time
	/// while the scale is 1.
	/// </summary>
	const float Step = 1f / 60f;

	public static void Main()
	{
		Start();
		string line;
		// Engine.quit is checked before reading, so a command that quits the game ends the loop
		// without waiting for another line.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	/// <summary>
	/// Starts afresh, loads scene 0 at the end of the first frame and plays its first frame.
	/// </summary>
	public static void Start()
	{
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevel(0);
		Frames(2);
	}

	public static void Command(string line)
	{
		// RemoveEmptyEntries makes runs of spaces act as one separator, and a blank line yields no
		// words, which the empty case ignores.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.Length == 0 ? "" : words[0])
			{
				case "":
					break;
				case "frames":
					Frames(int.Parse(words[1]));
					break;
				case "press":
					// The key is down for one frame, so GetKeyDown is seen, then up for one more,
					// so GetKeyUp is seen too.
					Input.SetKey(Enum.Parse<KeyCode>(words[1]), true);
					Frames(1);
					Input.SetKey(Enum.Parse<KeyCode>(words[1]), false);
					Frames(1);
					break;
				case "hold":
					Input.SetKey(Enum.Parse<KeyCode>(words[1]), true);
					Frames(int.Parse(words[2]));
					// No frame runs after the release, so scripts see the key come up only when a
					// later command runs frames.
					Input.SetKey(Enum.Parse<KeyCode>(words[1]), false);
					break;
				case "click":
					// Every component of the named object gets the method named by the third word,
					// if it has one; an inactive object gets nothing.
					Find(words[1]).SendMessage(words[2]);
					Frames(1);
					break;
				case "enter":
					// The message sent is OnTriggerStay, not an enter message, with the second
					// object's Collider as its argument.
					Find(words[1]).SendMessage("OnTriggerStay", Find(words[2]).GetComponent<Collider>());
					Frames(1);
					break;
				case "leave":
					Find(words[1]).SendMessage("OnTriggerExit", Find(words[2]).GetComponent<Collider>());
					Frames(1);
					break;
				case "show":
					if (words.Length > 1)
					{
						Show(Find(words[1]));
					}
					else
					{
						Show();
					}
					break;
				default:
					throw new FormatException();
			}
		}
		catch (Exception)
		{
			// This is reached by an unknown first word, a missing word, a bad number or key name,
			// or a name with no live object. Exceptions thrown inside scripts are printed by
			// Engine.Call and never get here.
			Console.WriteLine("can't read: " + line);
		}
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
		{
			Engine.Frame(Step);
		}
	}

	static GameObject Find(string name)
	{
		// Only objects in Engine.objects are found, so prefab parts and destroyed objects are not.
		// First throws when no name matches, and among duplicates the earliest wins.
		return Engine.objects.First(go => go.name == name);
	}

	static void Show()
	{
		var gui = GUIManager.Instance;
		var shown = typeof(GUIManager).GetFields().Where(f => f.FieldType == typeof(GameObject) && ((GameObject)f.GetValue(gui)).activeSelf).Select(f => f.Name).ToList();
		Console.WriteLine("scene " + Application.loadedLevel + ", " + GameManager.Instance.mainstate + ", time scale " + Time.timeScale);
		Console.WriteLine("timer " + gui.timermaintext.text + ", target " + gui.targettext.text + ", level " + gui.levelno);
		// Fields whose names start with unLock are kept off this line and printed below as locked.
		Console.WriteLine("panels: " + string.Join(" ", shown.Where(name => !name.StartsWith("unLock"))));
		Console.WriteLine("LockLevel " + PlayerPrefs.GetInt("LockLevel", 1) + ", Removeads " + PlayerPrefs.GetInt("Removeads", 0));
		Console.WriteLine("locked: " + string.Join(" ", shown.Where(name => name.StartsWith("unLock"))));
		Console.WriteLine("for sale: " + string.Join(" ", Object.FindObjectOfType<InappPurchases>().inapp.Where(button => button.activeSelf).Select(button => button.name)));
		Console.WriteLine("ads shown: " + StartApp.StartAppWrapper.shown);
	}

	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + (go.activeSelf ? " active" : " inactive") + " at " + go.transform.position);
		foreach (var component in go.GetComponents<Component>())
		{
			var fields = component.GetType().GetFields().Select(f => f.Name + "=" + Text(f.GetValue(component)));
			Console.WriteLine("  " + component.GetType().Name + " " + string.Join(" ", fields));
		}
	}

	static string Text(object value)
	{
		// A Unity object prints as its name, an array of them as bracketed names such as
		// [RemoveAdsButton UnlockAllButton], anything else through ToString, and null as nothing.
		if (value is Object)
		{
			return ((Object)value).name;
		}
		return value is Object[] ? "[" + string.Join(" ", ((Object[])value).Select(Text)) + "]" : value + "";
	}
}
