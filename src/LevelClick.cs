/*
 * Level button that passes its levelNo to the scene's LevelUIController when clicked, and whose
 * lock sprite can be shown or hidden.
 */
using UnityEngine;

public class LevelClick : MonoBehaviour {
	
	private LevelUIController levelUIController;
	public UISprite lockImage;
	public int levelNo=1;
	
	void Awake() {
		levelUIController = FindObjectOfType<LevelUIController>();
	}
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	public void hideLock() {
		lockImage.enabled = false;
	}
	public void showLock() {
		lockImage.enabled = true;
	}
	
	public void ItemClick() 
	{	
		levelUIController.LevelClicked(levelNo);
	}
}
