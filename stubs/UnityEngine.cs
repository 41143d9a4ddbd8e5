// A plain stand-in for the Unity engine, the host, which is not rebuilt: the members the scripts
// call, and the least a host needs to run them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }

namespace UnityEngine.UI
{
	public class Text { public string text = ""; }
}

namespace UnityEngine
{
	public class GameObject
	{
		public bool activeSelf;
		public void SetActive (bool value) { activeSelf = value; }
	}

	public class Texture { }

	public class Material
	{
		public void EnableKeyword (string keyword) { }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time { public static float deltaTime, time; }

	// Kept in memory: a key never set reads 0.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	// There is no browser here: the address is written to the console.
	public static class Application
	{
		public static void OpenURL (string url) { Console.WriteLine (url); }
	}

	public class MonoBehaviour
	{
		// Each running coroutine, with the game time at which it resumes.
		Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float> ();

		public static void print (object message) { Console.WriteLine (message); }

		public void StartCoroutine (IEnumerator routine) { Resume (routine); }

		void Resume (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f);
			else
				routines.Remove (routine);
		}

		// Calls Awake or Update by name, private or not.
		public void SendMessage (string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		// One frame of game time: Update on each behaviour, then each coroutine whose wait has passed.
		public static void Frame (float deltaTime, params MonoBehaviour[] behaviours)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.SendMessage ("Update");
			foreach (MonoBehaviour behaviour in behaviours)
				foreach (IEnumerator routine in new List<IEnumerator> (behaviour.routines.Keys))
					if (Time.time >= behaviour.routines[routine])
						behaviour.Resume (routine);
		}
	}
}
