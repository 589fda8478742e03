/*
 * Enables or disables the assigned Navigator component through two public methods.
 */
using UnityEngine;

public class NavigatorOnOff : MonoBehaviour {

	public Navigator navigator;

	public void Start(){}

	public void OnMap() => navigator.enabled = true;

	public void OffMap() => navigator.enabled = false;

	public void Update(){}

}
