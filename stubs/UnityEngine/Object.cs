// Stand-in for the Unity engine (not the engine itself): the base classes of what a scene holds,
// with only the members that the scripts, the example and the tests use.
namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Camera : Behaviour
	{
	}

	public class Transform : Component
	{
		public Transform parent { get; set; }

		public Vector3 localPosition { get; set; }
	}
}
