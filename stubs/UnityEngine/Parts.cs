// Stand-in for the Unity engine's built-in components that src/ uses (the engine is the host and
// is not rebuilt here). Each keeps the values set on it; there is no physics, light or drawing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Component
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			int value;
			integers.TryGetValue(name, out value);
			return value;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Light : Component
	{
		public float intensity;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
