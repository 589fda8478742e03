// Stand-in for the NGUI widgets: only what the game's scripts use. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
	public Color color;
}

public class UISprite : MonoBehaviour { }
