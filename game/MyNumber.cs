using UnityEngine;
using System;

[Serializable]

public class MyNumber : MonoBehaviour
{
	public SpriteText numberText;
	public SpriteText pencilText;
	public PackedSprite frame;

	private int myId;
	private bool isDefault;
	private bool[] pencilMarks = new bool[10];
	private Player player;

	/// <summary>
	/// Cell index shows digit id (blank for 0); a given (isDefault) is never changed by a tap. Pencil
	/// marks and the frame are cleared.
	/// </summary>
	public virtual void SetId(int id, int index, bool isDefault)
	{
		myId = index;
		this.isDefault = isDefault;
		numberText.Text = id == 0 ? string.Empty : id.ToString();
		pencilMarks = new bool[10];
		ShowPencil();
		SetFrameColor(0);
	}

	/// <summary>
	/// 0 hides the frame, 1 marks a clash, 2 a cell with the same digit as a tapped given.
	/// </summary>
	public virtual void SetFrameColor(int colorId)
	{
		frame.gameObject.active = colorId != 0;
		frame.SetColor(colorId == 1 ? new Color(1, 0, 0, 1) : new Color(1, 1, 0, 1));
	}

	/// <summary>
	/// The cell's tap, also made by Player's hint. It acts only while the game is in progress, on an
	/// empty cell as the tool says, then hands the tap to Player, which checks clashes and the win.
	/// </summary>
	public virtual void ClickBt()
	{
		if(player == null) player = (Player)FindObjectOfType(typeof(Player));
		if(player.GetMyGameState() != (int)GameState.Progress) return;
		if(!isDefault)
		{
			int number = player.GetMyNumbersState();
			switch((SketchpadState)player.GetMySketchpadState())
			{
			case SketchpadState.Pen:
				// With no digit picked nothing is written; the warning asks for one until it is turned off.
				if(number == 0)
				{
					NotificationCenter.DefaultCenter().PostNotification(this, "PlayTapBlank");
					if(PlayerPrefs.GetInt("remindPick") == 0) NotificationCenter.DefaultCenter().PostNotification(this, "ShowWarningBar");
					return;
				}
				numberText.Text = number.ToString();
				pencilMarks = new bool[10];
				NotificationCenter.DefaultCenter().PostNotification(this, "PlayPut");
				break;
			case SketchpadState.Pencil:
				pencilMarks[number] = !pencilMarks[number];
				numberText.Text = string.Empty;
				player.DeleteBtData(myId);
				break;
			case SketchpadState.Eraser:
				numberText.Text = string.Empty;
				pencilMarks = new bool[10];
				break;
			}
			ShowPencil();
		}
		player.ClickBt(isDefault, myId);
	}

	void ShowPencil()
	{
		string marks = string.Empty;
		for(int i = 1; i < 10; i++) if(pencilMarks[i]) marks += i;
		pencilText.Text = marks;
	}
}
