// A plain stand-in for the Unity engine's UnityEngine namespace, not the engine: only the members that
// this project's files call, so that the menu's scripts build and run outside Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component {
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		List<Transform> children = new List<Transform> ();

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		/// <summary>
		/// Unity also takes the transform off its old parent, but this only appends it to the new
		/// parent's children, and no parent link is kept to read back.
		/// </summary>
		public void SetParent (Transform parent)
		{
			parent.children.Add (this);
		}
	}

	public class Camera : Behaviour {
	}

	public class Canvas : Behaviour {
	}

	public class GameObject {
		public string name;
		public Transform transform;
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		// Calls the method of that name with no parameters, public or not, on every component, as the engine does.
		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (Component component in components.ToArray ())
			{
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke (component, null);
					received = true;
				}
			}
			if (!received)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public static class Debug {
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Time {
		public static float timeScale = 1f;
	}

	public static class Application {
		public static void OpenURL (string url)
		{
			Console.WriteLine ("Opening " + url);
		}
	}

	// Keeps its ints across runs in PlayerPrefs.txt in the working directory, one key=value a line.
	public static class PlayerPrefs {
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int> ();
					if (File.Exists (path))
						foreach (string line in File.ReadAllLines (path))
						{
							string[] pair = line.Split ('=');
							if (pair.Length == 2)
								values [pair [0].Trim ()] = int.Parse (pair [1]);
						}
				}
				return values;
			}
		}

		public static int GetInt (string key)
		{
			int value;
			Values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			// Every set rewrites the file at once, whereas Unity keeps changes in memory until
			// PlayerPrefs.Save is called or the application quits.
			Values [key] = value;
			Save ();
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
			Save ();
		}

		static void Save ()
		{
			File.WriteAllLines (path, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}
}
