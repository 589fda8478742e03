/*
 * Holds per-level settings: time limit, description, enemy count, player spawn points, the car's
 * start and its targets. Its helpers place a transform at a random spawn point or at the car
 * position by copying local position and rotation.
 */
using UnityEngine;

public class LevelMetaData : MonoBehaviour {
	
	public float levelTime = 300;
	public string levelDescription="Kill the gangsters out on the streets !!";
	public int totalEnemies;
	public Transform[] playerSpawning;
	public Transform carPosition;
	public Transform[] carTargets;
	public CivilianController civilController;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	
	public Vector3 getRandomSpawningPoints() {
		// With int arguments Range excludes the upper bound, so every result is a valid index; an
		// empty array would throw.
		int randomPoint = UnityEngine.Random.Range(0,playerSpawning.Length);
		return playerSpawning[randomPoint].localPosition;
	}
	
	public void SetRandomPlayerPoints(Transform t) {
		int randomPoint = UnityEngine.Random.Range(0,playerSpawning.Length);
		t.localPosition = playerSpawning[randomPoint].localPosition;
		t.localEulerAngles = playerSpawning[randomPoint].localEulerAngles;
	}
	
	public Transform[] getCarTargets() 
	{
		return carTargets;
	}
	
	public void setCarPosition(Transform carTransform) 
	{
		carTransform.localPosition = carPosition.localPosition;
		carTransform.localEulerAngles = carPosition.localEulerAngles;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
