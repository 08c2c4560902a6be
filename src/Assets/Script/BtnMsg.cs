using UnityEngine;

/// <summary>
/// Attaching this script to a widget allows you to trigger a specified function call on the target when an
/// action is detected. Hover, click, double click, press and release are supported.
/// The button's number is passed along with the message.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BtnMsg : MonoBehaviour
{
    /// <summary>
    /// Each value names the NGUI event that makes Send fire; only the one chosen in trigger has any
    /// effect.
    /// </summary>
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        OnDoubleClick,
    }
    /// <summary>
    /// Set through GetNumb_ and passed as the single argument of every message Send delivers.
    /// </summary>
    [HideInInspector]
    public int num;
    /// <summary>
    /// Object that will be receiving the messages.
    /// </summary>
    public GameObject target;

    /// <summary>
    /// Name of the function to call on the target.
    /// </summary>
    public string functionName;

    /// <summary>
    /// Type of action that will trigger the notification.
    /// </summary>
    public Trigger trigger = Trigger.OnClick;

    /// <summary>
    /// Whether the message will be sent to the child objects as well.
    /// </summary>
    public bool includeChildren = false;

    bool mStarted = false;

    void Start () { mStarted = true; }
    public void GetNumb_(int getnumber_)
    {
        num = getnumber_;
    }
    /// <summary>
    /// Runs only after Start, so a widget re-enabled under the pointer fires its hover-in or
    /// hover-out message at once.
    /// </summary>
    void OnEnable () { if (mStarted) OnHover(UICamera.IsHighlighted(gameObject)); }
    void OnHover (bool isOver) { if (enabled && ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut))) Send(); }
    void OnPress (bool isPressed) { if (enabled && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))) Send(); }
    /// <summary>
    /// Selecting counts as hover only under the controller scheme, while deselecting always counts
    /// as hover-out.
    /// </summary>
    void OnSelect (bool isSelected) { if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller)) OnHover(isSelected); }
    void OnClick() { if (enabled && trigger == Trigger.OnClick) Send(); }
    void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }

    void Send ()
    {
        if (string.IsNullOrEmpty(functionName)) return;
        // An unset target falls back to this object, and the assignment stays for later sends.
        if (target == null) target = gameObject;

        if (includeChildren)
        {
            // The result includes the target itself, so it gets the message along with its
            // children.
            Transform[] transforms = target.GetComponentsInChildren<Transform>();

            for (int i = 0, imax = transforms.Length; i < imax; ++i)
            {
                Transform t = transforms[i];
                // Objects with no method of that name are skipped silently.
                t.gameObject.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
            }
        }
        else target.SendMessage(functionName, num, SendMessageOptions.DontRequireReceiver);
    }
}
