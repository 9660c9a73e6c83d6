// Stand-in for the Unity engine: objects, components and the scene they live in; only what Z-Town's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public override string ToString()
		{
			return name;
		}

		// false for null and for a destroyed object, as in Unity
		public static implicit operator bool(Object obj)
		{
			return (object) obj != null && !obj.destroyed;
		}

		// a copy of the game object and its components, live in the scene and sent Awake
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// This stub casts to GameObject and copies only the root's components, unlike Unity,
			// which also accepts a component and clones the whole hierarchy of children.
			GameObject source = (GameObject) original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			foreach (Component part in source.components)
				if (!(part is Transform))
					copy.Attach((Component) part.MemberwiseClone());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Send(copy, "Awake");
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// This stub marks and removes the object at once, unlike Unity, which destroys it
			// after the current frame.
			obj.destroyed = true;
			GameObject gameObj = obj as GameObject;
			if ((object) gameObj == null)
				return;
			Engine.objects.Remove(gameObj);
			foreach (Component part in gameObj.components)
				part.destroyed = true;
			foreach (Transform child in gameObj.transform.children)
				Destroy(child.gameObject);
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.Live<Component>().Find(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		// a new game object is live in the scene at once
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(obj => obj.name == name);
		}

		public Component GetComponent(string type)
		{
			return components.Find(part => part.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T) components.Find(part => part is T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T) Attach(new T());
		}

		internal Component Attach(Component part)
		{
			part.gameObject = this;
			part.name = name;
			components.Add(part);
			return part;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			// This stub neither removes the child from its old parent's list nor accepts null, and
			// it links no positions, unlike Unity, where the child moves with its parent.
			set { parentTransform = value; value.children.Add(this); }
		}

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		// degrees about the object's own axes
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public Transform FindChild(string name)
		{
			return children.Find(child => child.gameObject.name == name);
		}
	}
}
