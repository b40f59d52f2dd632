// Stand-in for the Unity player loop: scenes built by the host's scene builder, frames that call Start
// and Update, and coroutines on a simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public static Action<string> sceneBuilder;
		public static string scene;
		public static bool quit;
		static double time;
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static string nextScene;
		internal static float deltaTime;
		static List<Routine> routines = new List<Routine>();
		static int frame;

		class Routine
		{
			public IEnumerator body;
			public double until;
			public int frame;
		}

		// Drops every object and coroutine, then lets the scene builder create the scene's objects.
		public static void LoadScene(string name)
		{
			objects.Clear();
			scripts.Clear();
			routines.Clear();
			scene = name;
			nextScene = null;
			if (sceneBuilder != null) sceneBuilder(name);
		}

		// Start on the scripts not yet started, then Update, then the coroutines whose wait is over,
		// then a requested scene load.
		public static void Frame(float seconds, params KeyCode[] keys)
		{
			frame++;
			time += seconds;
			deltaTime = seconds;
			Input.keys = keys;
			for (int i = 0; i < scripts.Count; i++)
			{
				if (Running(scripts[i]) && !scripts[i].started)
				{
					scripts[i].started = true;
					Call(scripts[i], "Start");
				}
			}
			for (int i = 0; i < scripts.Count; i++)
				if (Running(scripts[i]) && scripts[i].started) Call(scripts[i], "Update");
			foreach (Routine routine in routines.ToArray())
				if (routine.frame < frame && time + 1e-4 >= routine.until) Step(routine);
			Input.keys = new KeyCode[0];
			if (nextScene != null) LoadScene(nextScene);
		}

		internal static void Run(IEnumerator body)
		{
			Routine routine = new Routine { body = body };
			routines.Add(routine);
			Step(routine);
		}

		// WaitForSeconds waits on the clock; any other yielded value resumes next frame.
		static void Step(Routine routine)
		{
			routine.frame = frame;
			try
			{
				if (routine.body.MoveNext())
				{
					WaitForSeconds wait = routine.body.Current as WaitForSeconds;
					routine.until = wait == null ? 0 : time + wait.seconds;
					return;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
			routines.Remove(routine);
		}

		static bool Running(MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeInHierarchy;
		}

		// Start may be void or IEnumerator, and private.
		static void Call(MonoBehaviour script, string name)
		{
			MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			try
			{
				if (method.Invoke(script, null) is IEnumerator routine) Run(routine);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}
	}
}
