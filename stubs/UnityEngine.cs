// Stands in for the Unity engine and Unity Ads: only the members that this project calls.
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public void SendMessage (string methodName) { GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null); }
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// In this stub, Invoke calls the method at once and ignores the delay, whereas Unity waits
		/// the given number of seconds.
		/// </summary>
		public void Invoke (string methodName, float time) { SendMessage (methodName); }
	}

	public class GameObject
	{
		List<Component> components = new ();
		public bool activeSelf { get; private set; } = true;
		public void SetActive (bool value) { activeSelf = value; }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T ();
			components.Add (component);
			component.SendMessage ("Awake");
			return component;
		}
	}

	public class Material { }

	public class MeshRenderer : Component { public Material material; }

	public class AudioSource { public float volume; public void Play () { } }

	public class AsyncOperation { }

	public static class Time { public static float timeScale = 1; }

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new ();
		public static int GetInt (string key) { return values.GetValueOrDefault (key) as int? ?? 0; }
		public static float GetFloat (string key) { return values.GetValueOrDefault (key) as float? ?? 0; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>
		/// In this stub, LoadLevel only records the index, whereas Unity replaces the scene's
		/// objects.
		/// </summary>
		public static void LoadLevel (int index) { loadedLevel = index; }
	}
}

namespace UnityEngine.UI
{
	public class Text { public string text; }
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static string lastPlacement;
		/// <summary>
		/// In this stub, Initialize does nothing.
		/// </summary>
		public static void Initialize (string gameId) { }
		public static void Show (string placementId) { lastPlacement = placementId; }
	}
}
