// Stand-in for the Unity engine: GUI, textures, sound, animation and the camera. Nothing is drawn or heard:
// GUI keeps what it drew in the frame for the host to read, and a sound writes its clip's name to the console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
		public string name;

		public static implicit operator GUIStyle(string name)
		{
			return new GUIStyle { name = name };
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		public static List<string> drawn = new List<string>();	//labels, [boxes], (buttons) and <textures> of this frame
		public static string clicked;							//set by the host: the button clicked this frame

		public static void Label(Rect position, string text)
		{
			drawn.Add(text);
		}

		public static void Label(Rect position, Texture image)
		{
			drawn.Add("<" + image.name + ">");
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add(text);
		}

		public static void Box(Rect position, string text)
		{
			drawn.Add("[" + text + "]");
		}

		public static bool Button(Rect position, string text)
		{
			drawn.Add("(" + text + ")");
			return text == clicked && Event.current.type == EventType.MouseUp;
		}
	}

	public enum EventType
	{
		Layout,
		MouseUp,
		Repaint
	}

	public class Event
	{
		public static Event current = new Event();	//the event that OnGUI is called for
		public EventType type;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;

		public void Play()
		{
			Console.WriteLine("[sound] " + clip + (loop ? " (loop)" : ""));
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("[sound] " + clip);
		}
	}

	public class AnimationClip : Object
	{
	}

	public class Animation : Component
	{
		public AnimationClip clip;		//the clip playing
		private Dictionary<string, AnimationClip> states = new Dictionary<string, AnimationClip>();

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = clip;
		}

		public void CrossFade(string animation)
		{
			// the clip changes at once, where Unity fades it in over a default time
			clip = states[animation];
		}
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get
			{
				GameObject camera = Engine.objects.Find(obj => obj.tag == "MainCamera");
				return camera ? camera.GetComponent<Camera>() : null;
			}
		}
	}
}
