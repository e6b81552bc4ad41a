// Stand-in for the Unity engine: not the engine, only the members the game's scripts call, doing
// their plain work so that the scripts build and run outside the editor.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>Takes a GameObject and its children out of the scene at once.</summary>
		public static void Destroy (Object obj) => GameObject.scene.RemoveAll(o => o.transform.IsChildOf(((GameObject)obj).transform));

		public static T[] FindObjectsOfType<T> (bool includeInactive = false) where T : Object
			=> GameObject.scene.Where(o => includeInactive || o.activeSelf).SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public Transform transform => GetComponent<Transform>();

		/// <summary>Adds the object to the scene with a Transform, or a RectTransform where one is listed.</summary>
		public GameObject (string name, params System.Type[] components) {
			this.name = name;
			scene.Add(this);
			if (!components.Contains(typeof(RectTransform))) AddComponent(typeof(Transform));
			foreach (var type in components) AddComponent(type);
		}

		public Component AddComponent (System.Type type) {
			var component = (Component)System.Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T> () where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public void SetActive (bool value) => activeSelf = value;

		public static GameObject Find (string name) => scene.Find(o => o.activeSelf && o.name == name);

		/// <summary>
		/// Calls the method of that name, without arguments, on each script of this object that has
		/// it; the scripts only send with DontRequireReceiver, so none having it is no error.
		/// </summary>
		public void SendMessage (string methodName, SendMessageOptions options) {
			var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
			foreach (var component in components.ToArray())
				component.GetType().GetMethod(methodName, flags, null, System.Type.EmptyTypes, null)?.Invoke(component, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>The turns added up by Rotate, in degrees.</summary>
		public Vector3 localEulerAngles;

		public void Rotate (Vector3 eulers) => localEulerAngles += eulers;

		public bool IsChildOf (Transform other) => this == other || parent != null && parent.IsChildOf(other);
	}

	public class RectTransform : Transform {}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public enum KeyCode { None, Escape }

	public static class Input {
		/// <summary>The key held down this frame; the start presses it and lets it go after the frame.</summary>
		public static KeyCode keyDown;

		public static bool GetKeyDown (KeyCode key) => key == keyDown;
	}

	/// <summary>Keeps each key as a "key=value" line in a plain file in the working folder.</summary>
	public static class PlayerPrefs {
		public static string path = "playerprefs.txt";

		static Dictionary<string, int> Load ()
			=> File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		public static int GetInt (string key) => Load().TryGetValue(key, out var value) ? value : 0;

		public static void SetInt (string key, int value) {
			var prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range (int min, int max) => random.Next(min, max);
	}

	public static class Application {
		/// <summary>The level last asked for; the rest of the game is not here to load it.</summary>
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel (string name) => loadedLevelName = name;
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}
