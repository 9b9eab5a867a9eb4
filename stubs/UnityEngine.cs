// Stand-in for the Unity engine (not rebuilt): only the members that src/ calls. The player loop that
// drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Unity's test for an object that is set and not destroyed, as in if(GoogleAnalytics.instance).
		public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here, and any other Object fails the cast, whereas
			// Unity's Instantiate also accepts a component and copies its whole object.
			return Engine.Instantiate((GameObject)original, position, rotation);
		}

		/// <summary>
		/// The object is removed at once, while Unity waits until after the current frame's update
		/// loop. Only a GameObject is accepted here, whereas Unity can also destroy a single
		/// component.
		/// </summary>
		public static void Destroy(Object obj) { Engine.Destroy((GameObject)obj); }

		internal Object Copy() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();
		// Set once the engine has woken the object in a loaded scene; before that, nothing is called.
		internal bool live;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			if (!live) return;
			if (value) Engine.Activate(this);
			else foreach (Behaviour behaviour in components.OfType<Behaviour>().Where(b => b.enabled).ToArray()) Engine.Call(behaviour, "OnDisable");
		}

		public static GameObject Find(string name) { return Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name); }

		/// <summary>
		/// A tag that is not defined gives null here, and an empty array in FindGameObjectsWithTag
		/// below, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.scene.FirstOrDefault(g => g.activeSelf && g.tag == tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.scene.Where(g => g.activeSelf && g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public Component GetComponent(Type type)
		{
			return type == typeof(Transform) ? transform : gameObject.components.FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		public Transform parent;

		// Nothing here moves a parent, so local and world positions are the same.
		public Vector3 localPosition { get { return position; } set { position = value; } }

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }

		// Finds inactive children too.
		public Transform FindChild(string name)
		{
			GameObject child = Engine.scene.FirstOrDefault(g => g.transform.parent == this && g.name == name);
			return child == null ? null : child.transform;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (gameObject.live && gameObject.activeSelf) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		// Runs to the first yield now; Engine.Frame resumes it once its wait is over.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(coroutine);
			Engine.Step(coroutine);
			return coroutine;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float until;
		internal int frame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	public class Renderer : Component { }

	public class Texture2D : Object { }

	public class Font : Object { }

	public class AudioClip : Object { }

	// The device's speaker: each sound played is a line on standard output.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;
		bool playing;

		public void Play() { PlayOneShot(clip); }

		public void PlayOneShot(AudioClip clip)
		{
			if (enabled && gameObject.activeSelf) Console.WriteLine("Sound: " + clip.name);
		}

		// A clip that plays on awake starts in the first frame it is enabled, as the scene's music does.
		void Update()
		{
			if (!playOnAwake || clip == null || playing) return;
			playing = true;
			Play();
		}

		void OnDisable() { playing = false; }
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
	}

	public struct Rect
	{
		/// <summary>
		/// The arguments are ignored, so every Rect is empty, unlike Unity's, which keeps its
		/// position and size.
		/// </summary>
		public Rect(float x, float y, float width, float height) { }
	}

	// Records what each frame draws, for the start to print.
	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture2D image) { Engine.drawn.Add("[" + image.name + "]"); }

		public static void Label(Rect position, string text, GUIStyle style) { Engine.drawn.Add(text); }
	}

	public static class Screen
	{
		/// <summary>
		/// These sizes are fixed, where Unity reports the device's actual screen.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(Next(), Next(), Next()); while (v.x * v.x + v.y * v.y + v.z * v.z > 1);
				return v;
			}
		}

		static float Next() { return (float)(random.NextDouble() * 2 - 1); }
	}

	// Game time: it follows timeScale, and 0 freezes it.
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && Engine.back; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(Engine.sceneNames, name)); }

		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.quit = true;
		}
	}

	// Kept in PlayerPrefs.txt in the working folder, so progress survives a restart; a key never set reads 0.
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs()
		{
			string path = Path.GetFullPath("PlayerPrefs.txt");
			if (path != file)
			{
				file = path;
				prefs = File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1])) : new Dictionary<string, int>();
			}
			return prefs;
		}

		public static int GetInt(string key)
		{
			int value;
			Prefs().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			int old;
			if (Prefs().TryGetValue(key, out old) && old == value) return;
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	// The player log goes to standard error, so the game's own output stays readable.
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}
}
