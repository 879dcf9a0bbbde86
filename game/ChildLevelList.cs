/*
 * Builds a grid of level buttons for the range that starts at minLevelInt, with 20 levels to a
 * page laid out as 5 rows of 4, and lets touch swipes page through it. SpawnChildLevelList reads
 * the saved stars and WinLevel and passes each level's position, open flag and star count to the
 * GamePool method for that range. Update moves the list with the finger, snaps targetx by one
 * 650-unit page after a long enough swipe and highlights the matching page marker. When no touch
 * is active, MoveTarget eases the list toward targetx.
 */
using UnityEngine;
using System;
using System.Collections;
 
[Serializable]

public class ChildLevelList : MonoBehaviour
{
	private GamePool gamePool;
	
	private Transform tr;
	
	public int minLevelInt = 1;
	
	private Vector3 startPos = new Vector3(-224,360,0);
	private int row = 5;
	private int col = 4;
	private float xOffset = 148;
	private float yOffset = 150;
	
	private int listXOffset = 650;
	private bool isSpawn;
	
	private Vector2 lastPos;//保存上一次鼠标坐标 
	private float targetx;
	
	public UIRadioBtn[] pages;
	public GameObject[] pagesN;
	private POINTER_INFO pointer;
	private int minTargetX;

	/// <summary>
	/// Finds GamePool and highlights the first page marker, then spawns the buttons 0.1 s later.
	/// </summary>
	public virtual IEnumerator Start()
	{
		tr = transform;
		gamePool = (GamePool)FindObjectOfType(typeof(GamePool));
		SetPagesN(0);
		 yield return new WaitForSeconds(0.1f);
		SpawnChildLevelList();
	}
	
	public virtual void SpawnChildLevelList()
	{
		// startPos is changed during spawning, so this guard keeps the layout from being built
		// twice.
		if(isSpawn) return;
		int levelCount;
		// Sets the level count and the leftmost scroll target: 20 levels fit one page (0), 40 need
		// two (-650) and 60 need three (-1300). Any other start value spawns nothing.
		switch(minLevelInt)
		{
		case 1:
			levelCount = 20;
			minTargetX = 0;
			break;
		case 21:
			levelCount = 20;
			minTargetX = 0;
			break;
		case 41:
			levelCount = 40;
			minTargetX = -650;
			break;
		case 81:
			levelCount = 40;
			minTargetX = -650;
			break;
		case 121:
			levelCount = 60;
			minTargetX = -1300;
			break;
		case 181:
			levelCount = 60;
			minTargetX = -1300;
			break;
		default:
			levelCount = 0;
			break;
		}
		// Stars for level n come from "Star" + n and are stored at index n - 1.
		int[] levelStars = new int[240];
		for(int i = 0;i < 240 ;i ++)
		{
			string star = "Star" + (i + 1).ToString();
			levelStars[i] = PlayerPrefs.GetInt(star);
		}
		int winLevel = PlayerPrefs.GetInt("WinLevel");
		for(int i =0;i<levelCount;i++)
		{				
			// Each new page shifts 650 units to the right and moves back up by 150 × 5 = 750. For
			// example, at i = 20 startPos becomes (426, 1110), so that button lands at y 1110 − 5
			// × 150 = 360, level with row one.
			if(i == 20 || i == 40)
			{
				startPos.x = startPos.x + listXOffset;
				startPos.y = startPos.y + yOffset*row;
			}
			Vector3 offset = Vector3.zero;
			// Example: i = 5 gives column 1 and row 1, so x = −224 + 148 = −76 and y = 360 − 150 =
			// 210.
			offset.x = startPos.x + i % col * xOffset;
			offset.y = startPos.y - i / col * yOffset;
			offset.z = 1;
			
			int level = i + minLevelInt;
			bool winLv = false;
			// The level after the highest won one is open too. For example, WinLevel 7 opens
			// levels up to 8.
			if(winLevel >= level - 1) winLv = true;
			switch(minLevelInt)
			{
			case 1:
				gamePool.InitializeChildLv_1(transform,offset,winLv,i + 1,levelStars[level - 1],minLevelInt + i);
				break;
			case 21:
				gamePool.InitializeChildLv_2(transform,offset,winLv,i + 1,levelStars[level - 1],minLevelInt + i);
				break;
			case 41:
				gamePool.InitializeChildLv_3(transform,offset,winLv,i + 1,levelStars[level - 1],minLevelInt + i);
				break;
			case 81:
				gamePool.InitializeChildLv_4(transform,offset,winLv,i + 1,levelStars[level - 1],minLevelInt + i);
				break;
			case 121:
				gamePool.InitializeChildLv_5(transform,offset,winLv,i + 1,levelStars[level - 1],minLevelInt + i);
				break;
			case 181:
				gamePool.InitializeChildLv_6(transform,offset,winLv,i + 1,levelStars[level - 1],minLevelInt + i);
				break;
			default:
				break;
			}
		}
		isSpawn = true;
	}
	
	public virtual void Update()
	{
		// Single-page ranges (1 and 21) never swipe. For those, and whenever no finger is down,
		// the list eases toward targetx instead.
		if(Input.touchCount > 0 && (minLevelInt != 1 && minLevelInt != 21))
		{
			Touch touch = Input.GetTouch(0);
			if(touch.phase == TouchPhase.Began) //鼠标开始滑动 
			{
				lastPos = touch.position;
			}
			else if(touch.phase == TouchPhase.Moved)
			{
				// A drag moves the list 0.01 units per pixel of finger movement.
				float appPosx = tr.position.x + touch.deltaPosition.x * 0.01F;
				Vector3 v3 = tr.position;
				v3.x = appPosx;
				tr.position = v3;
			}		
			else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) 
			{
				//归位 
				var pos = touch.position;
				var v = (pos - lastPos).magnitude;
				// Only a swipe longer than 80 pixels from touch start to release pages. Left
				// swipes stop at minTargetX, and right swipes stop at 0.
				if(v > 80)
				{
					if(lastPos.x > pos.x)
					{
						targetx -= listXOffset;
						if(targetx < minTargetX) targetx = minTargetX;
					}
					else
					{
						if(targetx < 0 ) targetx += listXOffset;
					}
					// Only the three exact page offsets select a tab, which matches the 650-unit
					// steps.
					if(targetx == 0) 
					{
						pages[0].OnInput(ref pointer);
						SetPagesN(0);
					}
					else  if(targetx == -650)
					{
						pages[1].OnInput(ref pointer);
						SetPagesN(1);
					}
					else if(targetx == -1300)
					{
						pages[2].OnInput(ref pointer);
						SetPagesN(2);
					}
				}
			}
		}
		else MoveTarget();
	}
	
	public virtual void MoveTarget()
	{
		// Interpolates 5 × deltaTime of the remaining distance each frame, so the movement slows
		// as the list nears the target.
		tr.position = Vector3.Lerp(tr.position,new Vector3(targetx,0,0),Time.deltaTime * 5);
	}
	
	public virtual void SetPagesN(int page)
	{
		// All markers are cleared first; any page other than 0 to 2 leaves none lit.
		for (int i = 0; i < pagesN.Length; i++) pagesN[i].active = false;
		switch (page)
		{
			case 0:
				pagesN[0].active = true;
				break;
			case 1:
				pagesN[1].active = true;
				break;
			case 2:
				pagesN[2].active = true;
				break;	
		}
	}
		
	public virtual void Main()
	{
		// Marks pointer as a tap, which is the value Update passes to the page buttons' OnInput.
		pointer.evt = POINTER_INFO.INPUT_EVENT.TAP;
	}
}
