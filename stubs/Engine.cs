// Stand-in for the Unity engine's scene objects: a scene is a plain list of GameObjects, and the
// host (the example or a test) runs Start, Update and the other messages with SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		internal static readonly List<GameObject> scene = new List<GameObject>();

		public static implicit operator bool(Object obj)
		{
			return obj is not null && !obj.destroyed;
		}

		/// <summary>Copies a prefab into the scene; the placeholders carry only their name and tag.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject prefab = (GameObject)original;
			return new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
		}

		/// <summary>Takes the object and its children out of the scene at once.</summary>
		public static void Destroy(Object obj)
		{
			if (!obj)
				return;
			GameObject go = (GameObject)obj;
			go.destroyed = true;
			scene.Remove(go);
			foreach (Transform child in go.transform.children.ToArray())
				Destroy(child.gameObject);
			go.transform.parent = null;
		}

		/// <summary>The active GameObjects of the scene, or the scripts of type T on them.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			IEnumerable<GameObject> active = scene.Where(go => go.activeSelf).ToArray();
			return active.OfType<T>().Concat(active.SelectMany(go => go.components.OfType<T>())).ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene)
				scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>Adds the script, with the components it requires first, and runs its Awake.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent required in typeof(T).GetCustomAttributes<RequireComponent>())
				if (!components.Any(required.type.IsInstanceOfType))
					((Component)Activator.CreateInstance(required.type)).AttachTo(this);
			T component = new T();
			component.AttachTo(this);
			component.Call("Awake", null);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			T own = GetComponent<T>();
			return own != null ? own : transform.children.Select(child => child.gameObject.GetComponentInChildren<T>()).FirstOrDefault(found => found != null);
		}

		/// <summary>Calls the named method, private ones too, on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				component.Call(methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return scene.FirstOrDefault(go => go.activeSelf && go.tag == tag);
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		internal void AttachTo(GameObject go)
		{
			gameObject = go;
			go.components.Add(this);
		}

		internal void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Runs the coroutine to its end at once.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}

		/// <summary>Calls the method at once instead of after the delay.</summary>
		public void Invoke(string methodName, float time)
		{
			Call(methodName, null);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform
	{
		public GameObject gameObject;
		public Vector3 position;
		public Vector3 localPosition;
		public Quaternion rotation;
		public Quaternion localRotation;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class RectTransform : Component
	{
		public Vector2 anchoredPosition;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}
}
