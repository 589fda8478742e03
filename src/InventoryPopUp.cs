/*
 * Modal pop-up that pauses the game by setting the time scale to zero when it awakes; No restores
 * time and the UI and then destroys itself, while Yes sets the UI blocker and shows the store.
 */
using UnityEngine;

public class InventoryPopUp : MonoBehaviour {
	
	public StoreUIController StoreRoot;
	void Awake() {
		Time.timeScale = 0.0f;
		StoreRoot = FindObjectOfType<StoreUIController>();
	}
	
	public void SetUIRoot(StoreUIController refUI) {
		this.StoreRoot = refUI;
	}
	
	public void NoBtnPressed() {
		FindObjectOfType<UIController>().SendMessage("UIEnableOrDisable",true,SendMessageOptions.DontRequireReceiver);
		print("no btn press");
		Time.timeScale = 1.0f;
		Destroy(this.gameObject);
	}
	
	public void YesBtnPressed() {
		FindObjectOfType<UIController>().SendMessage("BlockerSet",true,SendMessageOptions.DontRequireReceiver);
		print("yes btn press");
		StoreRoot.gameObject.SetActive(true);
	}
	
}
