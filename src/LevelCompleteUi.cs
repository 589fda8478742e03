/*
 * Level-complete screen that, on start, unlocks the next stage, computes a tiered level bonus, a
 * time bonus and enemy points, shows them with their sum and awards coins. Next moves to the
 * following level and replays it; the video callback adds 50 coins and shows a message for one
 * second.
 */
using UnityEngine;
using System;

public class LevelCompleteUi : BaseUI {
	
	public UILabel bonus;
	public UILabel timeBonus;
	public UILabel enemiesKilledBonusLbl;
	public UILabel totalPointsLbl;
	
	public GameObject videoBtn;
	public GameObject congratsMsg_lbl;
	
	
	// Use this for initialization
	void Start () 
	{
		Singleton<GameController>.Instance.UnlockNextStage();
		
		int bonusScore = 100;
		
		// Tiers: levels up to 5 give 100, 6 to 10 give 150, 11 to 15 give 200, 16 to 20 give 250;
		// above 20 the default of 100 stays.
		if (Singleton<GameController>.Instance.SelectedLevel <=5) {
			bonusScore = 100;
		} else if (Singleton<GameController>.Instance.SelectedLevel <=10) {
			bonusScore = 150;
		} else if (Singleton<GameController>.Instance.SelectedLevel <=15) {
			bonusScore = 200;
		} else if (Singleton<GameController>.Instance.SelectedLevel <=20) {
			bonusScore = 250;
		}
		
		int enemiesKilledPts =  Singleton<GameController>.Instance.gameSceneContoller.collectedPts;
		
		// The remaining time is rounded to a 16-bit integer, so 42.6 becomes 43.
		int timePts = Convert.ToInt16(Singleton<GameController>.Instance.gameSceneContoller.remainingTime);
		
		bonus.text = bonusScore + "";
		timeBonus.text = timePts + "";
		enemiesKilledBonusLbl.text = enemiesKilledPts + "";

		int totalPts = bonusScore + timePts + enemiesKilledPts;
		
		totalPointsLbl.text = totalPts+ "";
		
		// Coins leave out the time bonus: 30 enemy points at level 7 add 180 coins.
		enemiesKilledPts += bonusScore;
		
		Singleton<GameController>.Instance.refStoreManager.addCoins( enemiesKilledPts);
	}
	
	public void NextPressed() 
	{
		SoundPlay();
		Singleton<GameController>.Instance.SelectedLevel = Singleton<GameController>.Instance.SelectedLevel+1;
		Replay();
	}
	
	private bool isAdAvailable() {
		return false;
	}
	
	private void UpdateVideoButtonState() {
		if (isAdAvailable()) {
			videoBtn.GetComponent<UILabel>().color = Color.white ;
		} else {
			videoBtn.GetComponent<UILabel>().color = Color.grey ;
		}
	}
	
	public void WatchVideo() {
		
	}
	
	public void videoCompleteCB() 
	{
		if (FindObjectOfType<StoreManager>() != null) {
			FindObjectOfType<StoreManager>().addCoins(50);
		}
		congratsMsg_lbl.SetActive(true);
		Invoke("DisableCongratsMsg", 1f);
	}

	private void DisableCongratsMsg() {
		congratsMsg_lbl.SetActive(false);
	}
}
