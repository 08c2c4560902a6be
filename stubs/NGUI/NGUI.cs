// Stand-in for NGUI (global namespace, as NGUI has it): the widgets hold what the game sets;
// the host does UICamera's part of sending taps (OnPress, OnClick) to the tapped object.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha = 1f;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

/// <summary>A tween: nothing is animated here; the game only turns it on and off.</summary>
public class TweenAlpha : MonoBehaviour { }

public class UICamera : MonoBehaviour
{
	public enum ControlScheme { Mouse, Touch, Controller }
	public static ControlScheme currentScheme = ControlScheme.Touch;
	public static Camera currentCamera { get { return Camera.main; } }
	/// <summary>
	/// Always false; NGUI tells whether it is highlighted.
	/// </summary>
	public static bool IsHighlighted(GameObject go) { return false; }
}
