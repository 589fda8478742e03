/*
 * Shows the gun button and turns the controls or the blocker object on or off as asked.
 */
using UnityEngine;

public class UIController : MonoBehaviour {

	public GameObject gunBtn;
	public GameObject controls;
	public GameObject blocker;

	public void ShowGunBtn() {
		gunBtn.SetActive(true);
	}

	public void UIEnableOrDisable(bool enable) {
		controls.SetActive(enable);
	}

	public void BlockerSet(bool block) {
		blocker.SetActive(block);
	}
}
