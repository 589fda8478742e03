/*
 * Mission selection screen that plays music and asks an Admob-tagged object to show a banner on
 * start. Buttons play a click, wait 0.15 seconds, then load a scene chosen by id; Escape returns
 * to the main menu at once.
 */
using UnityEngine;
using System.Collections;

public class MissionSelectionUIController : MonoBehaviour 
{
	public AudioClip clickClip;
	
	// Use this for initialization
	void Start () 
	{
		if (Constants.isMusicOn()) {
			audio.Play();
		}
		
		GameObject adAdmob = GameObject.FindGameObjectWithTag("Admob");
		
		if (adAdmob != null) {
			adAdmob.SendMessage("ShowBanner");
		}
	}
	
	
	private IEnumerator waitforSound(int id) 
	{
		if (Constants.isSoundOn()) {
			audio.PlayOneShot(clickClip);
		}
		
		// Waits 0.15 seconds of scaled time after the click plays, before the scene changes; an id
		// other than 1 to 3 loads nothing.
		yield return new WaitForSeconds(0.15f);
	
		switch (id) {
		case 1:
			Application.LoadLevel("Store");
			Resources.UnloadUnusedAssets();
			break;
		case 2:
			Application.LoadLevel("LevelSelection");
			Resources.UnloadUnusedAssets();
			break;
		case 3:
			Application.LoadLevel("MainMenu");
			Resources.UnloadUnusedAssets();
			break;
		}
	}
	
	
	public void homePressed() 
	{
		StartCoroutine(waitforSound(3));	
	}
	
	public void MissionClicked() 
	{
		Singleton<GameController>.Instance.SelectedMission = 1;
		StartCoroutine(waitforSound(2));	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape)) 
		{
			Application.LoadLevel("MainMenu");
			Resources.UnloadUnusedAssets();
		}
	}
}
