/*
 * On start, marks the gun as collected, shows the gun button and aims the arrow at an object
 * tagged Civil, or hides the arrow if none is found.
 */
using UnityEngine;

public class HeroControlUI : MonoBehaviour {

	public GameObject arrow;
	public Transform target;
	
	public void setTarget(Transform t) {
		target = t;
	}
	
	void Start () 
	{
		Singleton<GameController>.Instance.GunCollected = true;
		FindObjectOfType<UIController>().ShowGunBtn();
		PointArrowAtCivilian();
	}
	
	private void PointArrowAtCivilian() {
		GameObject civilianObject = GameObject.FindGameObjectWithTag("Civil");
		Transform civilian = civilianObject != null ? civilianObject.transform : null;
		if (civilian!=null) {
			setTarget(civilian);
		} else {
			arrow.SetActive(false);
		}
	}
	
	void OnTriggerEnter(Collider col) 
	{
		if (col.tag == "GunCollection") {
			Destroy(col.gameObject);
		}
	}
	
	void Update () 
	{
		// Target stays null when no civilian was found, so the arrow is then never turned.
		if (target!=null) {
			arrow.transform.LookAt(target.position);
		}
	}
}
