/*
 * Start locks each button whose level is above UnlockedLevel. LevelClicked selects an unlocked
 * level and requests GamePlay, and it ignores locked levels.
 */
using UnityEngine;

public class LevelUIController : MonoBehaviour {

	public LevelClick[] levelButtons;

	void Start () 
	{
		foreach (LevelClick button in levelButtons) {
			if (button.levelNo > Singleton<GameController>.Instance.UnlockedLevel) {
				button.showLock();
			} else {
				button.hideLock();
			}
		}
	}

	public void LevelClicked(int levelNo) 
	{
		if (levelNo <= Singleton<GameController>.Instance.UnlockedLevel) {
			Singleton<GameController>.Instance.SelectedLevel = levelNo;
			Application.LoadLevel("GamePlay");
		}
	}
}
