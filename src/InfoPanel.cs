/*
 * Two-page info panel: the first press shows text2; the second press destroys the panel in scene
 * 0, or else resets it to text1 and hides it.
 */
using UnityEngine;

public class InfoPanel : MonoBehaviour {
	
	public GameObject text1;
	public GameObject text2;
	
	void Start () {
	
	}
	
	public void Tex1Pressed() 
	{
		text1.SetActive(false);
		text2.SetActive(true);
	}
	
	
	public void Tex2Pressed() 
	{
		text2.SetActive(false);
		if (Application.loadedLevel ==0) {
			Destroy(gameObject);
		} else {
			text1.SetActive(true);
			gameObject.SetActive(false);
		}
		
		Resources.UnloadUnusedAssets();
	}
}
