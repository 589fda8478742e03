/*
 * Holds points and time left; Awake registers it with GameController.
 */
using UnityEngine;

public class GameSceneController : MonoBehaviour {

	public int collectedPts;
	public float remainingTime;

	void Awake() {
		Singleton<GameController>.Instance.gameSceneContoller = this;
	}
}
