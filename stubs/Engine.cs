// Stand-in for Unity's player loop (not rebuilt): loads scenes by build index, wakes their objects,
// and runs frames of Start, Update, coroutines and OnGUI as Unity orders them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// A frame's length in seconds, exact in binary so timers land on whole seconds.
		public const float step = 0.0625f;

		public static string[] sceneNames;
		static Action[] builders;
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static readonly List<string> drawn = new List<string>();
		public static bool quit;
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int loadedLevel, pendingLevel = -1, frame;
		internal static bool back;
		static double clock;

		// Starts the game afresh: the builders make each scene's objects, in build order.
		public static void Boot(string[] names, Action[] builds)
		{
			Unload();
			sceneNames = names;
			builders = builds;
			clock = 0;
			Time.time = 0;
			Time.timeScale = 1;
			quit = false;
			Load(0);
		}

		// One frame; backKey holds the phone's back key down for it. Says whether it loaded a level.
		public static bool Frame(bool backKey = false)
		{
			back = backKey;
			frame++;
			Time.deltaTime = step * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			Each("Start");
			Each("Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeSelf) coroutines.Remove(coroutine);
				else if (coroutine.frame < frame && Time.time >= coroutine.until) Step(coroutine);
			}
			drawn.Clear();
			Each("OnGUI");
			back = false;
			if (pendingLevel < 0) return false;
			int level = pendingLevel;
			pendingLevel = -1;
			Load(level);
			return true;
		}

		static void Load(int level)
		{
			Unload();
			loadedLevel = level;
			builders[level]();
			foreach (GameObject g in scene.ToArray()) Wake(g);
		}

		static void Unload()
		{
			foreach (GameObject g in scene.ToArray()) Destroy(g);
			coroutines.Clear();
		}

		static void Wake(GameObject g)
		{
			g.live = true;
			if (g.activeSelf) Activate(g);
		}

		internal static void Activate(GameObject g)
		{
			foreach (Behaviour behaviour in g.components.OfType<Behaviour>().ToArray())
			{
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
				if (behaviour.enabled) Call(behaviour, "OnEnable");
			}
		}

		// Only components that are enabled on active objects get Start (once), Update and OnGUI.
		static void Each(string message)
		{
			foreach (GameObject g in scene.ToArray())
			{
				foreach (Behaviour behaviour in g.components.OfType<Behaviour>().ToArray())
				{
					if (g.destroyed || !g.activeSelf || !behaviour.enabled) continue;
					if (message == "Start")
					{
						if (behaviour.started) continue;
						behaviour.started = true;
					}
					Call(behaviour, message);
				}
			}
		}

		internal static void Step(Coroutine coroutine)
		{
			coroutine.frame = frame;
			if (!coroutine.routine.MoveNext())
			{
				coroutines.Remove(coroutine);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.until = Time.time + (wait == null ? 0 : wait.seconds);
		}

		internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in original.components)
			{
				Component clone = (Component)component.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			Wake(copy);
			return copy;
		}

		internal static void Destroy(GameObject g)
		{
			if (g.destroyed) return;
			Behaviour[] behaviours = g.components.OfType<Behaviour>().ToArray();
			if (g.live && g.activeSelf) foreach (Behaviour behaviour in behaviours.Where(b => b.enabled)) Call(behaviour, "OnDisable");
			foreach (Behaviour behaviour in behaviours.Where(b => b.awoken)) Call(behaviour, "OnDestroy");
			g.destroyed = true;
			foreach (Component component in g.components) component.destroyed = true;
			scene.Remove(g);
		}

		// Unity's messages are private methods of the scripts, found by name.
		internal static void Call(Behaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null) method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
