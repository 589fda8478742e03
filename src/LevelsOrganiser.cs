using UnityEngine;

public class LevelsOrganiser : MonoBehaviour {
	
	/// <summary>
	/// Holds one entry per level, filled in the editor; nothing here indexes it.
	/// </summary>
	public LevelMetaData[] levelsMeta;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
