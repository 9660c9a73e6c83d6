// Stand-in for the Unity engine: the scene, the frame loop, the clock, input, level loads and the log.
// The host (example/) builds a scene's objects, calls Load, sets the keys or the click of a frame and calls Frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();	// the scene's live objects

		// Awake for every behaviour once the host has set up its scene
		public static void Load()
		{
			foreach (GameObject obj in objects.ToArray())
				Send(obj, "Awake");
		}

		// one frame: the clock, Start before a behaviour's first Update, Update for each, then OnGUI once for
		// each event: layout, the click if there is one, and repaint; the GUI keeps what the last pass drew
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = Live<MonoBehaviour>();
			foreach (MonoBehaviour script in scripts)
			{
				if (script && !script.started)
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in scripts)
				if (script)
					Call(script, "Update");
			EventType[] passes = GUI.clicked == null ? new[] { EventType.Layout, EventType.Repaint }
			                                         : new[] { EventType.Layout, EventType.MouseUp, EventType.Repaint };
			foreach (EventType type in passes)
			{
				if (!scripts.Exists(script => script))
					break;			//a level was loaded
				Event.current.type = type;
				GUI.drawn.Clear();
				foreach (MonoBehaviour script in scripts)
					if (script)
						Call(script, "OnGUI");
			}
			Input.keysDown.Clear();
			GUI.clicked = null;
		}

		// a message to every live behaviour on the object that has a method of that name
		internal static void Send(GameObject obj, string method, params object[] args)
		{
			foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().ToList())
				if (script)
					Call(script, method, args);
		}

		internal static List<T> Live<T>()
		{
			return objects.SelectMany(obj => obj.components).OfType<T>().ToList();
		}

		private static void Call(MonoBehaviour script, string method, params object[] args)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
				info.Invoke(script, args);
		}
	}

	public static class Time
	{
		public static float deltaTime;		//set by the host: the fixed frame time
		public static float time;
	}

	public static class Screen
	{
		public static int width;			//set by the host
		public static int height;
	}

	public enum KeyCode
	{
		T,
		Escape,
		LeftArrow,
		RightArrow,
		UpArrow,
		DownArrow
	}

	public static class Input
	{
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();	//set by the host for one frame

		public static bool anyKeyDown { get { return keysDown.Count > 0; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		// the current scene goes; this stand-in has no other scene to load
		public static void LoadLevel(string name)
		{
			Console.WriteLine("[level] " + name);
			loadedLevelName = name;
			// unlike Unity, which then loads the named scene, this only destroys the current
			// objects, so the scene is left empty and the name is only recorded
			foreach (GameObject obj in Engine.objects.ToArray())
				Object.Destroy(obj);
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
