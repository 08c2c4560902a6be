using UnityEngine;

/// <summary>
/// Sends a message to the remote object when something happens.
/// This is as close to Unity's native SendMessage as it gets.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class UIButtonMessageInt : MonoBehaviour
{
	
	// send num_ int 
	public int num;
	
	/// <summary>
	/// Target game object to send the message to.
	/// The 'target' should always be set, so this field should never be null in practice.
	/// </summary>
	
	public GameObject target;
	
	/// <summary>
	/// Name of the function to call on the target.
	/// </summary>
	
	public string functionName;
	
	/// <summary>
	/// What event will trigger the action.
	/// </summary>
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick
	}
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren = false;
	
	bool mStarted = false;
	
	void Start () { mStarted = true; }

	public void SetNum (int num_) { num = num_; }
	
	void OnEnable ()
	{
		if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
	}
	
	/// <summary>
	/// Notification when hovering over an object.
	/// </summary>
	
	void OnHover (bool isOver)
	{
		if (enabled)
		{
			if (((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut)))
				Send();
		}
	}
	
	/// <summary>
	/// Notification when pressing down or releasing the object.
	/// </summary>
	
	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))
				Send();
		}
	}
	
	/// <summary>
	/// Notification sent by the UIKeyNavigation script.
	/// </summary>
	
	void OnSelect (bool isSelected)
	{
		if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
			OnHover(isSelected);
	}
	
	/// <summary>
	/// Notification when clicking on the object.
	/// </summary>
	
	void OnClick () { if (enabled && trigger == Trigger.OnClick) Send(); }
	
	/// <summary>
	/// Notification when double-clicking on the object.
	/// </summary>
	
	void OnDoubleClick () { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }
	
	/// <summary>
	/// Send the notification.
	/// </summary>
	
	void Send ()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		if (target == null) target = gameObject;
		
		if (includeChildren)
		{
			Transform[] transforms = target.GetComponentsInChildren<Transform>();
			for (int i = 0, imax = transforms.Length; i < imax; ++i)
			{
				Transform t = transforms[i];
				t.gameObject.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			target.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
}
