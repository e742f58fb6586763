// Stands in for the Unity engine (see README.md): the host that runs the scripts frame by frame.
// It is the stand-in's own, for the example and the tests; Unity has no such class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unity's part in running the scripts: the frame loop, coroutines, destruction, held keys and
	/// the loaded level.
	/// </summary>
	public static class Engine
	{
		/// <summary>
		/// How near a wait's end a frame's time must come, against rounding in summed frame times.
		/// </summary>
		const double Epsilon = 1e-4;

		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<Coroutine> routines = new List<Coroutine>();

		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		internal static AsyncOperation loading;

		static readonly List<(Object obj, double due)> doomed = new List<(Object obj, double due)>();

		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		static double time;

		static int frame;

		/// <summary>
		/// One frame of that many seconds: a load asked for is done, then Start once and Update on
		/// each enabled script of an active object, then the coroutines whose wait is over, then the
		/// destruction that is due.
		/// </summary>
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			if (loading != null)
			{
				loading.progress = 1f;
				Application.loadedLevelName = loading.levelName;
				loading = null;
			}
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts)
			{
				if (Live(script) && started.Add(script) && Call(script, "Start") is IEnumerator routine)
				{
					Run(script, routine, null);
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (Live(script) && started.Contains(script))
				{
					Call(script, "Update");
				}
			}
			foreach (Coroutine routine in routines.ToArray())
			{
				if (routines.Contains(routine) && routine.frame < frame && Due(routine))
				{
					Step(routine);
				}
			}
			foreach ((Object obj, double due) doom in doomed.ToArray())
			{
				if (time >= doom.due - Epsilon)
				{
					doomed.Remove(doom);
					Kill(doom.obj);
				}
			}
		}

		/// <summary>
		/// Forgets every object, coroutine, pending destruction, held key and PlayerPref, and sets
		/// the time scale to 1 and the loaded level to 0.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			held.Clear();
			doomed.Clear();
			started.Clear();
			PlayerPrefs.ints.Clear();
			loading = null;
			time = 0;
			frame = 0;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
		}

		public static void SetLevel(int level)
		{
			Application.loadedLevel = level;
		}

		public static void Hold(KeyCode key)
		{
			held.Add(key);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
		}

		internal static void DestroyLater(Object obj, float seconds)
		{
			doomed.Add((obj, time + seconds));
		}

		internal static void StopCoroutines(GameObject root)
		{
			routines.RemoveAll(routine => routine.owner.gameObject.Within(root));
		}

		internal static MethodInfo Find(Type type, string name)
		{
			return type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		internal static object Call(MonoBehaviour script, string name)
		{
			return Find(script.GetType(), name)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		/// <summary>
		/// Runs the body at once up to its first yield.
		/// </summary>
		internal static Coroutine Run(MonoBehaviour owner, IEnumerator body, string name)
		{
			Coroutine routine = new Coroutine { owner = owner, body = body, name = name };
			routines.Add(routine);
			Step(routine);
			return routine;
		}

		static bool Live(MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// A load waits until done, seconds wait for scaled time, anything else for the next frame.
		/// </summary>
		static bool Due(Coroutine routine)
		{
			return routine.body.Current is AsyncOperation load ? load.progress >= 1f : time >= routine.until - Epsilon;
		}

		static void Step(Coroutine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.frame = frame;
			routine.until = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
		}

		static void Kill(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				foreach (Transform child in gameObject.transform.children.ToArray())
				{
					Kill(child.gameObject);
				}
				gameObject.transform.parent = null;
				gameObject.components.ForEach(component => component.destroyed = true);
				objects.Remove(gameObject);
			}
			else if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
			}
			obj.destroyed = true;
			routines.RemoveAll(routine => routine.owner.destroyed);
		}
	}
}
