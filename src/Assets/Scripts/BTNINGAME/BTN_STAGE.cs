/*
 * Drives a stage-select button. On each enable it shows the stage number and reads the highest
 * cleared stage for this button's mode. From that it decides whether the button is unlocked and
 * whether the glow shows. It forwards NGUI input events, filtered by the chosen trigger, as a
 * SendMessage that carries the stage number, and only when the button is unlocked.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_STAGE : MonoBehaviour
{
	public int type_this;
	public int num;
	public UILabel Label_Stage;
	public GameObject BTN_ACTVIE;
	public GameObject BTN_LOCKED;
	public GameObject OB_FLAME_GLOW;
	public bool Active_This;

	public GameObject target;
	public string functionName;
	public Trigger trigger;
	public bool includeChildren;
	private bool mStarted;

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick
	}

	private void Start()
	{
		this.mStarted = true;
	}

	private void OnEnable()
	{
		// Unity runs OnEnable before Start on first activation, so the hover check only runs on
		// later re-enables. SetUI still runs every time, which refreshes the lock state after
		// stages are cleared.
		if (this.mStarted)
		{
			this.OnHover(UICamera.IsHighlighted(base.gameObject));
		}
		this.SetUI();
	}

	private void SetUI()
	{
		this.Label_Stage.text = string.Empty + this.num;
		// If type_this is not 0, 1 or 2, this stays 0, no glow case matches, and only stages
		// numbered 1 or less unlock.
		int max_stage_clear = 0;
		if (this.type_this == 0)
		{
			max_stage_clear = Singleton<DataManager>.Instance.gameData.Maxstageclear[0];
		}
		else if (this.type_this == 1)
		{
			max_stage_clear = Singleton<DataManager>.Instance.gameData.Maxstageclear[1];
		}
		else if (this.type_this == 2)
		{
			max_stage_clear = Singleton<DataManager>.Instance.gameData.Maxstageclear[2];
		}
		switch (this.type_this)
		{
		case 0:
			// The glow covers a five-stage window: for num 5 it shows while the highest clear is 4
			// through 8.
			if (max_stage_clear >= this.num - 1 && max_stage_clear < this.num + 4)
			{
				this.OB_FLAME_GLOW.SetActive(true);
			}
			else
			{
				this.OB_FLAME_GLOW.SetActive(false);
			}
			break;
		case 1:
			if (max_stage_clear == this.num - 1)
			{
				this.OB_FLAME_GLOW.SetActive(true);
			}
			else
			{
				this.OB_FLAME_GLOW.SetActive(false);
			}
			break;
		case 2:
			if (max_stage_clear == this.num - 1)
			{
				this.OB_FLAME_GLOW.SetActive(true);
			}
			else
			{
				this.OB_FLAME_GLOW.SetActive(false);
			}
			break;
		}
		// A stage unlocks once the stage before it is cleared: with a highest clear of 3, stages 1
		// to 4 are active and stage 5 is locked.
		if (max_stage_clear + 1 == this.num)
		{
			this.BTN_ACTVIE.SetActive(true);
			this.BTN_LOCKED.SetActive(false);
			this.Active_This = true;
		}
		else if (max_stage_clear + 1 > this.num)
		{
			this.BTN_ACTVIE.SetActive(true);
			this.BTN_LOCKED.SetActive(false);
			this.Active_This = true;
		}
		else
		{
			this.BTN_ACTVIE.SetActive(false);
			this.BTN_LOCKED.SetActive(true);
			this.Active_This = false;
			this.OB_FLAME_GLOW.SetActive(false);
		}
	}

	private void OnHover(bool isOver)
	{
		if (base.enabled && ((isOver && this.trigger == Trigger.OnMouseOver) || (!isOver && this.trigger == Trigger.OnMouseOut)))
		{
			this.Send();
		}
	}

	private void OnPress(bool isPressed)
	{
		if (base.enabled && ((isPressed && this.trigger == Trigger.OnPress) || (!isPressed && this.trigger == Trigger.OnRelease)))
		{
			this.Send();
		}
	}

	private void OnSelect(bool isSelected)
	{
		// A deselect is always passed on as a hover-out, but a select counts as a hover only under
		// the controller scheme.
		if (base.enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
		{
			this.OnHover(isSelected);
		}
	}

	private void OnClick()
	{
		if (base.enabled && this.trigger == Trigger.OnClick)
		{
			this.Send();
		}
	}

	private void OnDoubleClick()
	{
		if (base.enabled && this.trigger == Trigger.OnDoubleClick)
		{
			this.Send();
		}
	}

	private void Send()
	{
		if (string.IsNullOrEmpty(this.functionName))
		{
			return;
		}
		if (this.target == null)
		{
			// The fallback target is stored, so later sends reuse the button's own object.
			this.target = base.gameObject;
		}
		if (this.includeChildren)
		{
			// GetComponentsInChildren also returns the target's own Transform, so the target
			// receives the message along with its children.
			Transform[] componentsInChildren = this.target.GetComponentsInChildren<Transform>();
			int i = 0;
			int imax = componentsInChildren.Length;
			while (i < imax)
			{
				Transform transform = componentsInChildren[i];
				if (this.Active_This)
				{
					// Locked buttons send nothing, and DontRequireReceiver keeps objects without
					// the method from raising an error.
					transform.gameObject.SendMessage(this.functionName, this.num, SendMessageOptions.DontRequireReceiver);
				}
				i++;
			}
		}
		else if (this.Active_This)
		{
			this.target.SendMessage(this.functionName, this.num, SendMessageOptions.DontRequireReceiver);
		}
	}
}
