// Stand-in for the EZ GUI controls the scripts use: panels show and hide by turning their object
// on and off, and the controls keep their values. Nothing is drawn.
using UnityEngine;

public class UIPanelManager
{
	public enum SHOW_MODE { SHOW, FORWARD, BringInForward, HIDE_IMMEDIATELY, DismissForward }
}

public class UIBistateInteractivePanel : MonoBehaviour
{
	public void StartTransition(UIPanelManager.SHOW_MODE mode)
	{
		gameObject.active = mode == UIPanelManager.SHOW_MODE.SHOW || mode == UIPanelManager.SHOW_MODE.FORWARD
			|| mode == UIPanelManager.SHOW_MODE.BringInForward;
	}
}

public struct POINTER_INFO
{
	public enum INPUT_EVENT { NO_CHANGE, TAP }

	public INPUT_EVENT evt;
}

/// <summary>A tap selects it and clears the other radio buttons under the same parent.</summary>
public class UIRadioBtn : MonoBehaviour
{
	public string Text = "";
	public bool controlIsEnabled = true;
	public bool Value;

	public void OnInput(ref POINTER_INFO ptr)
	{
		if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) return;
		if (transform.parent != null)
			foreach (Transform sibling in transform.parent)
			{
				UIRadioBtn other = (UIRadioBtn)sibling.GetComponent(typeof(UIRadioBtn));
				if (other) other.Value = false;
			}
		Value = true;
	}
}

public class UIProgressBar : MonoBehaviour
{
	public float Value;
}

public class SpriteText : MonoBehaviour
{
	public string Text = "";
}

public class PackedSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);

	public void SetColor(Color c) { color = c; }
}

/// <summary>Value starts at defaultValue.</summary>
public class UISlider : MonoBehaviour
{
	public float Value;
	public float defaultValue;

	void Start() { Value = defaultValue; }
}
