/*
 * Holds progress shared across screens: the selected mission and level, the highest unlocked
 * level, and a StoreManager added in Awake. UnlockNextStage only ever raises UnlockedLevel.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	public bool GunCollected;
	public int SelectedLevel = 1;
	public int SelectedMission;
	public int UnlockedLevel = 1;
	public GameSceneController gameSceneContoller;
	public StoreManager refStoreManager;

	void Awake() {
		refStoreManager = gameObject.AddComponent<StoreManager>();
	}

	public void UnlockNextStage() {
		if (SelectedLevel + 1 > UnlockedLevel) {
			UnlockedLevel = SelectedLevel + 1;
		}
	}
}
