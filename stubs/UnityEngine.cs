// Stand-in for the Unity engine: the members that are called, and Engine, a small player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;
public static class Engine {
	public static List<GameObject> objects = new();

	// One frame: scaled time moves on; Start once, Update, then the due coroutine steps and Invokes.
	public static void Frame(float seconds) {
		Time.time += seconds * Time.timeScale;
		foreach (MonoBehaviour b in Object.Active<MonoBehaviour>().ToList()) {
			if (b.enabled) {
				if (!b.started) {
					b.started = true;
					Object.Call(b, "Start");
				}
				Object.Call(b, "Update");
			}
			foreach (var routine in b.routines.Where(r => r.due <= Time.time).ToList()) {
				b.routines.Remove(routine);
				b.Run(routine.steps);
			}
		}
		Input.pressed.Clear();
	}
}

public class Object {
	public static void print(object message) => Console.WriteLine(message);

	/// <summary>
	/// Removal here is immediate and accepts only a GameObject. Unity destroys later in the frame
	/// and accepts components too.
	/// </summary>
	public static void Destroy(Object obj) => Engine.objects.Remove((GameObject)obj);

	public static T FindObjectOfType<T>() where T : Object => Active<T>().FirstOrDefault();

	internal static IEnumerable<T> Active<T>() => Engine.objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>();

	// Calls a method by name, public or not; none of that name is no error.
	internal static void Call(object target, string method, object value = null) {
		var m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
	}
}

public class GameObject : Object {
	public string tag;
	public bool activeSelf = true;
	public Transform transform;
	internal List<Component> components = new();

	public GameObject() {
		Engine.objects.Add(this);
		transform = AddComponent<Transform>();
	}

	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component {
		T component = Activator.CreateInstance<T>();
		component.gameObject = this;
		components.Add(component);
		Call(component, "Awake");
		return component;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	/// <summary>
	/// A method that no component has is skipped silently. Unity logs an error unless
	/// DontRequireReceiver is given.
	/// </summary>
	public void SendMessage(string method, object value = null) => components.ToList().ForEach(c => Call(c, method, value));

	public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.activeSelf && g.tag == tag);
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string tag => gameObject.tag;
	public AudioSource audio => gameObject.GetComponent<AudioSource>();

	public void SendMessage(string method, object value, SendMessageOptions options) => gameObject.SendMessage(method, value);
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour {
	internal bool started;
	internal List<(float due, IEnumerator steps)> routines = new();

	public void StartCoroutine(IEnumerator routine) => Run(routine);

	public void Invoke(string method, float seconds) => Run(Later(method, seconds));

	IEnumerator Later(string method, float seconds) {
		yield return new WaitForSeconds(seconds);
		Call(this, method);
	}

	// Runs a coroutine to its next yield; a WaitForSeconds puts off the next step in scaled time.
	internal void Run(IEnumerator steps) {
		if (steps.MoveNext()) {
			routines.Add((Time.time + ((steps.Current as WaitForSeconds)?.seconds ?? 0), steps));
		}
	}
}

public class Transform : Component {
	public Vector3 localPosition, localEulerAngles, lookingAt;
	/// <summary>
	/// position is localPosition itself, as there are no parents; in Unity, position is in world
	/// space.
	/// </summary>
	public Vector3 position { get => localPosition; set => localPosition = value; }

	/// <summary>
	/// LookAt only records the point; Unity turns the transform to face it.
	/// </summary>
	public void LookAt(Vector3 point) => lookingAt = point;
}

public class Collider : Component { }

public class AudioClip : Object { }

public class AudioSource : Behaviour {
	public bool isPlaying;
	public AudioClip lastOneShot;

	public void Play() => isPlaying = true;
	public void PlayOneShot(AudioClip clip) => lastOneShot = clip;
}

public record struct Vector3(float x, float y, float z);

public struct Color { public static Color white, grey; }

public class WaitForSeconds(float seconds) { public float seconds = seconds; }

public static class Time { public static float timeScale = 1, time; }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Resources { public static void UnloadUnusedAssets() { } }

public enum KeyCode { Escape }

public enum SendMessageOptions { DontRequireReceiver }

public static class Input {
	// Pressed by the host for the next frame.
	public static List<KeyCode> pressed = new();
	public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
}

public static class PlayerPrefs {
	/// <summary>
	/// Values are kept only in memory; Unity's PlayerPrefs persist between runs.
	/// </summary>
	static Dictionary<string, int> ints = new();
	public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
	public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Application {
	// The host sets the loaded scene; scenes are not written, so LoadLevel records the one asked for.
	public static int loadedLevel;
	public static string loadedLevelName, requestedLevel;
	public static void LoadLevel(string name) => requestedLevel = name;
}
