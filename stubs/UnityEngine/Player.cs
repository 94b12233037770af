// Stand-in for the Unity engine: the player loop, which a test or the example drives frame by frame
// as the Unity player would.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static string levelToLoad;
		internal static int frame;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int yieldFrame;
			public float until;
		}

		public static void Frame()
		{
			List<MonoBehaviour> waking = behaviours.Where(b => !b.woken && b.gameObject.activeInHierarchy).ToList();
			waking.ForEach(b => b.woken = true);
			waking.ForEach(b => Call(b, "Awake"));
			waking.Where(b => b.enabled).ToList().ForEach(b => Call(b, "OnEnable"));
			waking.ForEach(b => Call(b, "Start"));
			foreach (MonoBehaviour b in behaviours.ToList())
			{
				if (b.woken && b.enabled && b.gameObject.activeInHierarchy)
				{
					Call(b, "Update");
				}
			}
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner.gameObject.activeInHierarchy)
				{
					routines.Remove(r);
				}
				else if (frame > r.yieldFrame && Time.time >= r.until && routines.Remove(r))
				{
					Step(r);
				}
			}
			doomed.ToList().ForEach(Remove);
			doomed.Clear();
			if (levelToLoad != null)
			{
				// No scene is built for the new level here: only its name is set.
				objects.Where(o => o.transform.parent == null && !o.kept).ToList().ForEach(Remove);
				Application.loadedLevelName = levelToLoad;
				levelToLoad = null;
			}
			frame++;
		}

		public static void Run(float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time < end)
			{
				Frame();
			}
		}

		public static void Reset()
		{
			objects.Clear();
			behaviours.Clear();
			routines.Clear();
			doomed.Clear();
			levelToLoad = null;
			frame = 0;
			Input.Reset();
			Application.Reset();
			Screen.Reset();
		}

		internal static void Step(Routine r)
		{
			if (r.steps.MoveNext())
			{
				r.yieldFrame = frame;
				// Anything yielded other than WaitForSeconds, a WWW included, resumes on a later
				// frame. Unity holds a routine on a WWW until its download ends, which here
				// already happened in the constructor.
				r.until = Time.time + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
				routines.Add(r);
			}
		}

		internal static bool Call(object target, string method)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
			return m != null;
		}

		static void Remove(GameObject o)
		{
			foreach (Transform child in o.transform)
			{
				Remove(child.gameObject);
			}
			o.transform.parent?.children.Remove(o.transform);
			objects.Remove(o);
			behaviours.RemoveAll(b => b.gameObject == o);
			routines.RemoveAll(r => r.owner.gameObject == o);
		}
	}
}
