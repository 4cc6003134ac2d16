// Stand-in for 2D Toolkit (tk2d): a button whose `enabled` decides whether a press counts,
// a sprite with a colour and a sprite name, and an animator that plays.
using UnityEngine;

public class tk2dButton : MonoBehaviour { }

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color (1, 1, 1, 1);
	public string spriteName = "";
	public void SetSprite (string name) { spriteName = name; }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool playing;
	public void Play () { playing = true; }
}
