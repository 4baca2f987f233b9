// Stand-in for the Unity engine: objects, components and scripts, with only the members that the
// game's scripts and its example call. Engine.cs runs them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy(Object obj) { Engine.destroyed.Add((GameObject)obj); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate((GameObject)original, position, rotation);
		}

		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).dontDestroy = true; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool dontDestroy;
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return (T)(object)components.Find(c => c is T); }

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal virtual Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }

		public void StartCoroutine(string methodName) { Engine.Send(this, methodName); }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>One rotation, held as localRotation; a child follows its parent's moves.</summary>
	public sealed class Transform : Component
	{
		Vector3 place;
		Quaternion turn = Quaternion.identity;
		Transform up;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return place; }
			set
			{
				foreach (var child in children) child.position += value - place;
				place = value;
			}
		}

		public Quaternion localRotation { get { return turn; } set { turn = value.normalized; } }

		public Transform parent
		{
			get { return up; }
			set { up = value; value.children.Add(this); }
		}

		public void Translate(float x, float y, float z) { position += turn * new Vector3(x, y, z); }

		public void LookAt(Transform target) { localRotation = Quaternion.LookRotation(target.position - place); }

		public void Rotate(Vector3 eulers) { localRotation = turn * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
	}
}
