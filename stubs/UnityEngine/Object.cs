// Stand-in for the Unity engine, which is the host and is not rebuilt here: objects, components and
// transforms, with the members that src/ calls and what the host in examples/Play needs to build
// scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// False for null and for an object that has been destroyed.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		/// <summary>
		/// Destroys a GameObject with its children, at once or after t seconds of game time.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (t > 0f)
			{
				Engine.Later(t, obj, () => Destroy(obj));
				return;
			}
			((GameObject)obj).Remove();
		}

		/// <summary>
		/// Keeps the root of the target's object across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			var root = target is GameObject ? ((GameObject)target).transform : ((Component)target).transform;
			while (root.parent != null)
			{
				root = root.parent;
			}
			root.gameObject.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (var go in Engine.objects)
			{
				var found = go.activeInHierarchy ? go.GetComponent<T>() : null;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Copies the object with its children and components into the scene, points every
		/// reference inside the copied tree at the copy, and wakes the copy.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			var copies = new Dictionary<Object, Object>();
			var copy = Copy(original, null, copies);
			foreach (var component in copies.Values.OfType<Component>())
			{
				for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
				{
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var value = field.GetValue(component);
						if (value is Object[])
						{
							var array = (Object[])((Object[])value).Clone();
							for (int i = 0; i < array.Length; i++)
							{
								array[i] = array[i] != null && copies.ContainsKey(array[i]) ? copies[array[i]] : array[i];
							}
							field.SetValue(component, array);
						}
						else if (value is Object && copies.ContainsKey((Object)value))
						{
							field.SetValue(component, copies[(Object)value]);
						}
					}
				}
			}
			Engine.Wake(copies.Values.OfType<GameObject>());
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			var go = new GameObject(original.name);
			go.tag = original.tag;
			go.SetActive(original.activeSelf);
			go.transform.position = original.transform.position;
			go.transform.rotation = original.transform.rotation;
			go.transform.SetParent(parent);
			copies[original] = go;
			copies[original.transform] = go.transform;
			foreach (var component in original.components)
			{
				if (!(component is Transform))
				{
					var clone = (Component)component.MemberwiseClone();
					clone.awoken = clone.started = false;
					go.components.Add(clone);
					copies[component] = clone;
				}
			}
			foreach (var child in original.transform.children)
			{
				Copy(child.gameObject, go.transform, copies);
			}
			return go;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform;

		public bool activeSelf { get; private set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// A new object is active and belongs to the loaded scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// This object's components and those of its active children, at any depth.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>(GetComponents<T>());
			foreach (var child in transform.children)
			{
				if (child.gameObject.activeSelf)
				{
					found.AddRange(child.gameObject.GetComponentsInChildren<T>());
				}
			}
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name, public or not, on every component of an active object.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToArray())
			{
				Engine.Call(component, methodName, value);
			}
		}

		internal void Remove()
		{
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (var component in components)
			{
				component.destroyed = true;
			}
			foreach (var child in transform.children.ToArray())
			{
				child.gameObject.Remove();
			}
			transform.SetParent(null);
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Calls the method by name once that much game time has passed.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Engine.Later(time, this, () => Engine.Call(this, methodName, null));
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent { get; private set; }

		public void SetParent(Transform value)
		{
			if (parent != null)
			{
				parent.children.Remove(this);
			}
			parent = value;
			if (value != null)
			{
				value.children.Add(this);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
