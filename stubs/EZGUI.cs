// Stand-in for EZ GUI, the menus' GUI package: a text, a progress bar and a sprite, with the members the game uses.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public string Text = "";
}

public class UIProgressBar : MonoBehaviour
{
	public float Value;
}

public class SuperSprite : MonoBehaviour
{
}
