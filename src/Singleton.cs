/*
 * Instance gives the first active T, creating one when none exists.
 */
using UnityEngine;

public class Singleton<T> where T : MonoBehaviour {

	public static T Instance => Object.FindObjectOfType<T>() ?? new GameObject().AddComponent<T>();
}
