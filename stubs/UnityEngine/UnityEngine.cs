// A stand-in for the Unity engine: it holds only what the game's scripts and the start call.
// Nothing is drawn, heard or navigated: sounds and animations are written to standard output,
// an Animation keeps the clip it plays and a NavMeshAgent its destination; PlayerPrefs live in
// memory for the run; SendMessage is how the start sends Awake, Start and Update.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		static readonly List<GameObject> created = new List<GameObject> ();
		readonly List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			created.Add (this);
		}

		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		/// <summary>Calls the named method, public or not, on each component that has it.</summary>
		public void SendMessage (string methodName)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (var component in components.ToArray ())
				component.GetType ().GetMethod (methodName, flags, null, Type.EmptyTypes, null)?.Invoke (component, null);
		}

		/// <summary>The newest object created with the tag, or null.</summary>
		public static GameObject FindGameObjectWithTag (string tag) => created.FindLast (o => o.tag == tag);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component
	{
		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static float Distance (Vector3 a, Vector3 b)
		{
			double x = a.x - b.x, y = a.y - b.y, z = a.z - b.z;
			return (float)Math.Sqrt (x * x + y * y + z * z);
		}

		public override string ToString () => $"({x}, {y}, {z})";
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key, int defaultValue = 0) => ints.TryGetValue (key, out var value) ? value : defaultValue;
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void Save () { }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip, float volumeScale) { Debug.Log ($"{gameObject.name} plays {clip.name}"); }
	}

	public enum PlayMode { StopSameLayer, StopAll }

	public class Animation : Component
	{
		public string playing { get; private set; }

		public void Play (string animation, PlayMode mode)
		{
			playing = animation;
			Debug.Log ($"{gameObject.name} plays {animation}");
		}

		public bool IsPlaying (string animation) => playing == animation;
	}

	public class NavMeshAgent : Component
	{
		public Vector3 destination;
		public void SetDestination (Vector3 target) { destination = target; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
