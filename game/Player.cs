/*
 * Runs one 9x9 number-placement board. It lays out 81 cell buttons, keeps each cell's digit in
 * levelDate, and checks every entry against its row, column and 3x3 box. Start registers for the
 * ShowMyGame, NextLevel and Restart notifications: ShowMyGame builds the board once through
 * Initialization and later resets it through Restart, and NextLevel advances the saved level
 * before the same reset. Cell presses arrive through ClickBt, which writes, erases or highlights
 * digits. Once every cell that was empty at load is filled without conflict, SaveGameInfo scores
 * the level from the remaining time and ShowWin displays it. A Countdown coroutine drains the
 * shared times value, hints also spend it, and stars, scores and achievements are kept in
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player : MonoBehaviour
{
	int row = 9;

	/// <summary>
	/// Columns per row; Initialization uses it to turn a cell index into a grid column and row.
	/// </summary>
	int col = 9;

	/// <summary>
	/// Horizontal spacing between neighbouring cells, in the same units as startPos.
	/// </summary>
	float xOffset = 60;

	/// <summary>
	/// Vertical spacing; rows go downward from startPos, so each row subtracts this.
	/// </summary>
	float yOffset = 63;

	/// <summary>
	/// Position of cell 0, the top-left cell.
	/// </summary>
	private Vector3 startPos = new Vector3 (-244, 246, 0);

	GamePool gamePool;

	LevelDates levelDates;

	/// <summary>
	/// MyNumber component of each cell, indexed by cell id 0..80 in row-major order; Initialization
	/// fills it from the child order.
	/// </summary>
	private MyNumber[] numberArray=new MyNumber[81];

	/// <summary>
	/// Cells currently drawn with a highlighted frame; only the first lastClickLength entries are
	/// meaningful, and HideFrame clears them.
	/// </summary>
	private MyNumber[] lastNumberArray= new MyNumber[81];


	/// <summary>
	/// Set by the first ClickDefaultBt; after that, each such call clears the previous highlight
	/// before drawing the new one.
	/// </summary>
	private bool lastClick = false;

	/// <summary>
	/// Count of valid entries at the start of lastNumberArray.
	/// </summary>
	private int lastClickLength = 0;

	/// <summary>
	/// 0 marks an empty cell; the row, column, box and win checks all read this array.
	/// </summary>
	private	int[] levelDate;//当前关卡的数字

	/// <summary>
	/// Cell ids of each 3x3 box, numbered left to right then top to bottom; CheckNineAreaId picks
	/// one by the cell's row and column band.
	/// </summary>
	private	int[] nineAreaID_1 = new int[9]{0,1,2,9,10,11,18,19,20};
	private	int[] nineAreaID_2 = new int[9]{3,4,5,12,13,14,21,22,23};
	private	int[] nineAreaID_3 = new int[9]{6,7,8,15,16,17,24,25,26};
	private	int[] nineAreaID_4 = new int[9]{27,28,29,36,37,38,45,46,47};
	private	int[] nineAreaID_5 = new int[9]{30,31,32,39,40,41,48,49,50};
	private	int[] nineAreaID_6 = new int[9]{33,34,35,42,43,44,51,52,53};
	private	int[] nineAreaID_7 = new int[9]{54,55,56,63,64,65,72,73,74};
	private	int[] nineAreaID_8 = new int[9]{57,58,59,66,67,68,75,76,77};
	private	int[] nineAreaID_9 = new int[9]{60,61,62,69,70,71,78,79,80};

	/// <summary>
	/// Countdown only runs the clock, and hints only work, while this is Progress.
	/// </summary>
	private GameState myGameState = GameState.Waiting;

	/// <summary>
	/// Current tool: Pen writes the chosen digit, Eraser clears a cell, and Pencil does nothing in
	/// ClickBt.
	/// </summary>
	private SketchpadState mySketchpadState = SketchpadState.Pen;

	public Transform sketchpadOjb;

	/// <summary>
	/// Digit the Pen writes; its int value is stored straight into levelDate.
	/// </summary>
	private NumbersState myNumbersState = NumbersState.Zero;

	/// <summary>
	/// Indices 0..8 are the buttons for digits 1..9; index 9 is the button pressed for the Zero
	/// state.
	/// </summary>
	public UIRadioBtn[] numberBts;

	public UIRadioBtn[] sketchpadBts;

	/// <summary>
	/// Input event passed to the buttons' OnInput to simulate a press; Main sets it to a tap.
	/// </summary>
	private POINTER_INFO pointer;

	/// <summary>
	/// Cell ids that were empty when the level was loaded, in ascending order; only the first
	/// playerArrayLength are valid, and the win checks look only at these cells.
	/// </summary>
	private int[] playerArray = new int[81];

	private int playerArrayLength = 0;

	/// <summary>
	/// Remaining time in seconds; 1800 is the full allowance, the timer bar shows times/1800, and
	/// the final value becomes the score.
	/// </summary>
	private float times = 1800;

	public UIProgressBar timBar;

	/// <summary>
	/// Ticks once a second for the life of the component, lowering times by 1 only while the game
	/// is in Progress and times is above 0. Any other state freezes the clock; at 0 it stops but
	/// ends nothing. Example: 900 seconds left gives a bar value of 0.5.
	/// </summary>
	public IEnumerator Countdown()
	{
		while(true)
		{
			yield return new WaitForSeconds(1);

			if(myGameState == GameState.Progress)
			{
				if(times > 0)
				{
					times -= 1;

					float cnValue = times/1800.0f;

					timBar.Value = cnValue;
				}
			}
		}
	}

	/// <summary>
	/// True until the first ShowMyGame, which then builds the board instead of resetting it.
	/// </summary>
	bool first=true;

	/// <summary>
	/// One flag per achievement, 1 once earned; entry i is saved under key AchievmentsState(i+1)
	/// and shown by chievmentsObjs[i].
	/// </summary>
	int[] achievmentsState = new int[14];//成就完成了的记录状态共14个成就

	public GameObject[] chievmentsObjs;

	public GameObject chievmentsLog;

	/// <summary>
	/// Resets tips, tool, selected digit and timer, reloads the current level's digits, rebuilds
	/// playerArray from the zero cells and re-labels every existing cell through SetId. The state
	/// stays Restart during the rebuild and becomes Progress at the end. It needs Initialization to
	/// have filled numberArray first.
	/// </summary>
	public void Restart()   	//重新开始当前的游戏
	{
		pressTime = 0;

		tipsNum = 3;

		tipsText.Text = "x "+tipsNum;

		myGameState = GameState.Restart;

		myNumbersState = NumbersState.Zero;

		// Presses button 9 and slides the marker over it, matching the Zero digit state.
		numberBts[9].OnInput(ref pointer);

		float btPosX = numberBts[9].transform.position.x;

		Vector3 pos = yellK.position;

		pos.x = btPosX;

		yellK.position = pos;

		mySketchpadState = SketchpadState.Pen;

		sketchpadBts[2].OnInput(ref pointer);

		// The level must be reloaded before the loop, because the loop reads levelDate to tell
		// preset cells from empty ones.
		GetLevelDate();

		lastClickLength = 0;

		// Reset so the loop rebuilds the list of empty cells from index 0 instead of appending to
		// the previous level's list.
		playerArrayLength = 0;

		for(int i=0; i<81; i++)
		{
			int lid = levelDate[i];
			if(lid != 0)
			{
				// Preset cells get true in SetId and empty ones false; only empty ones join
				// playerArray.
				numberArray[i].SetId(lid,i,true);
			}
			else
			{
				numberArray[i].SetId(lid,i,false);

				playerArray[playerArrayLength] = i;

				playerArrayLength++; 
			}

		}

		myGameState = GameState.Progress;

		times = 1800;
	}

	/// <summary>
	/// Same reset as Restart, but first advances the saved CnLevel by one. At level 240 it returns
	/// right after setting Waiting, so the board and level stay unchanged. Example: CnLevel 37 is
	/// saved as 38 before the level data is reloaded.
	/// </summary>
	public void NextLevel()
	{
		pressTime = 0;

		tipsNum = 3;

		tipsText.Text = "x "+tipsNum;

		myGameState = GameState.Waiting;

		int cnLevel = PlayerPrefs.GetInt("CnLevel");

		Debug.Log("点了下一关读取的关卡数字"+cnLevel);

		if(cnLevel == 240)
		{
			return;
		}

		cnLevel++;

		PlayerPrefs.SetInt("CnLevel",cnLevel);

		Debug.Log("点了下一关"+cnLevel);

		myNumbersState = NumbersState.Zero;
		
		numberBts[9].OnInput(ref pointer);
		
		float btPosX = numberBts[9].transform.position.x;
		
		Vector3 pos = yellK.position;
		
		pos.x = btPosX;
		
		yellK.position = pos;
		
		mySketchpadState = SketchpadState.Pen;
		
		sketchpadBts[2].OnInput(ref pointer);
		
		GetLevelDate();
		
		lastClickLength = 0;
		
		playerArrayLength = 0;
		
		for(int i=0; i<81; i++)
		{
			int lid = levelDate[i];
			if(lid != 0)
			{
				numberArray[i].SetId(lid,i,true);
			}
			else
			{
				numberArray[i].SetId(lid,i,false);
				
				playerArray[playerArrayLength] = i;
				
				playerArrayLength++; 
			}		
		}
		
		myGameState = GameState.Progress;


		times = 1800;

		// After the board is rebuilt, asks observers to swap the background textures and marks the
		// exit UI as in-game.
		NotificationCenter.DefaultCenter().PostNotification(this , "SetGameBgTextures");

		ExitUI.cnMyGameStates = (int)MyGameStates.cnGame;
	}

	public int pressTime = 0;
	public int tipsNum = 3;
	public SpriteText tipsText;

	public AudioClip audio_autofill;

	/// <summary>
	/// Fills one empty cell with its solution digit. It acts only in Progress, while not paused
	/// (timeScale 0), with time left and at least one tip; each use costs a tip and 90 seconds.
	/// </summary>
	public void SetNumberHelpBt()
	{
		if(myGameState == GameState.Progress && Time.timeScale != 0)
		{
			if(times > 0)
			{
				if(tipsNum > 0)				//还有提示次数
				{
					int cnLevel = PlayerPrefs.GetInt("CnLevel");

					int stage = 0;
					int stageLevel = 0;

					// Counts hint presses for the logged event; Restart, NextLevel and ShowMyGame
					// reset it to 0.
					pressTime++;

					// Maps the global level to a stage and a level within it; the stages hold 20,
					// 20, 40, 40, 60 and 60 levels. Example: level 95 falls in 81..120, giving
					// stage 4, level 15. Levels outside 1..240 log stage 0.
					if(cnLevel > 0 && cnLevel <= 20)
					{
						stage = 1; stageLevel = cnLevel;
					}
					else if(cnLevel > 20 && cnLevel <= 40)
					{
						stage = 2; stageLevel = cnLevel - 20;
					}
					else if(cnLevel > 40 && cnLevel <= 80)
					{
						stage = 3; stageLevel = cnLevel - 40;
					}
					else if(cnLevel > 80 && cnLevel <= 120)
					{
						stage = 4; stageLevel = cnLevel - 80;
					}
					else if(cnLevel > 120 && cnLevel <= 180)
					{
						stage = 5; stageLevel = cnLevel - 120;
					}
					else if(cnLevel > 180 && cnLevel <= 240)
					{
						stage = 6; stageLevel = cnLevel - 180;
					}

					Muneris.LogEventParams("BTN_HINT", new object[] { "Stage" , stage, "Level", stageLevel, "Time", pressTime});

					// The tip is spent even if no empty cell remains below.
					tipsNum--;

					tipsText.Text = "x "+tipsNum;

					// Takes the first empty cell in row-major order; cells holding a wrong digit
					// are not touched.
					for(int i=0; i<81; i++)
					{
						if(levelDate[i] == 0)			//如果这个位置是0,那么就是我们应该帮助的位置
						{
							mySketchpadState = SketchpadState.Pen; //将画笔状态设为画画的状态

							// The solution digit is read from the static completed grid at the
							// same index.
							int digit = LevelDates.levelDateComplete[i];   //即将设为帮助的数字

							// The digit's button is pressed and the marker moved first, so the
							// selected digit and tool match a player's own choice before the cell
							// is clicked.
							myNumbersState = (NumbersState)digit;   //选择的数字为将要设的为帮助的数字


							numberBts[digit-1].OnInput(ref pointer); //模拟点击相应的按钮

							float btPosX = numberBts[digit-1].transform.position.x;
							
							Vector3 pos = yellK.position;
							
							pos.x = btPosX;
							
							yellK.position = pos;

							numberArray[i].ClickBt();
							
							// Hint penalty of 90 seconds, clamped at 0. Example: 60 seconds left
							// drops to 0 and the bar to 0.
							times -= 90;

							if(times < 0)
								times = 0;

							float cnValue = times/1800.0f;
							
							timBar.Value = cnValue;
							
							Debug.Log("点击按钮当前时间 : "+times);

							break;
						}
					}


					// Sound plays only when the effects volume is above 0; the shared AudioSource
					// is switched to the autofill clip if it holds another one.
					if(Setting.effectsVolume > 0)
					{
						audio.volume = Setting.effectsVolume;

						if(this.audio.clip != audio_autofill)
						{
							this.audio.clip = audio_autofill;
						}

						this.audio.Play();

						Debug.Log("自动填充音效 " + Setting.effectsVolume);
					}
				}
			}

		}
	}

	public UnityEngine.AudioClip audio_award;
	public UnityEngine.AudioClip audio_unlock;
	public UnityEngine.AudioClip audio_click_button;
	public UnityEngine.AudioSource audio_end;
	public UnityEngine.AudioClip audio_menu_buttons;
	public UnityEngine.AudioClip audio_newRecord;
	public UnityEngine.AudioClip audio_noCoins;
	public UnityEngine.AudioClip audio_put;
	public UnityEngine.AudioClip audio_select;
	public UnityEngine.AudioClip audio_slide;

	public UIBistateInteractivePanel winAnim;

	public SpriteText cnScoreText;

	public SpriteText highScoreText;

	public SpriteText levelNmaeText;

	public GameObject newRecord;

	public UIProgressBar cnStarBar;

	public UIProgressBar lastStarBar;


	/// <summary>
	/// Marker kept over the selected digit button; only its x changes.
	/// </summary>
	public Transform yellK;

	/// <summary>
	/// Opaque white for the Pen and Pencil states, half-transparent black for Eraser, as set by the
	/// tool methods.
	/// </summary>
	public PackedSprite border;

	/// <summary>
	/// Whether the banner has been requested during this component's lifetime.
	/// </summary>
	private bool bannerLoaded;

	/// <summary>
	/// Notification handler that shows the board after a one-second wait: the first call builds it
	/// through Initialization, later calls reset it through Restart. Then, while UnlockNow is 0,
	/// the first call loads a bottom banner ad and later calls close ads instead.
	/// </summary>
	public IEnumerator ShowMyGame()
	{
		pressTime = 0;

		tipsNum = 3;

		tipsText.Text = "x "+tipsNum;

		NotificationCenter.DefaultCenter().PostNotification(this , "SetGameBgTextures");

		yield return new WaitForSeconds(1);

		if(first)			//初始化
		{
			first = false;
			Initialization();
		}
		else				//重新开始
		{
			Restart();
		}


		int unlockNow = PlayerPrefs.GetInt("UnlockNow");

		if(unlockNow == 0)			//显示小广告
		{
			if(!bannerLoaded)
			{
				bannerLoaded = true;

				Muneris.LoadAds("banner" , new DemoAdsDelegate() , Muneris.AdAlignment.Bottom);
			}
			else
			{
				Muneris.CloseAds();
			}
		}

	}

	/// <summary>
	/// Registers for the ShowMyGame, NextLevel and Restart notifications, finds GamePool and the
	/// LevelDates on this object, starts the endless Countdown and loads the 14 achievement flags.
	/// Initialization and Restart use gamePool and levelDates, so they depend on Start having run.
	/// </summary>
	public void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this , "ShowMyGame");
		
		gamePool = (GamePool)FindObjectOfType(typeof(GamePool));
		
		levelDates = (LevelDates)gameObject.GetComponent(typeof(LevelDates));
		
		NotificationCenter.DefaultCenter().AddObserver(this , "NextLevel");

		timBar.Value = 1;

		StartCoroutine(Countdown());

		NotificationCenter.DefaultCenter().AddObserver(this , "Restart");


		// Keys are 1-based: entry 0 is read from AchievmentsState1.
		for(int i=0; i<14; i++)
		{
			string key = "AchievmentsState"+(i+1).ToString();

			achievmentsState[i] = PlayerPrefs.GetInt(key);
		}


		pressTime = 0;

		tipsNum = 3;

		tipsText.Text = "x "+tipsNum;


		SetMyNumbersState();
	}

	/// <summary>
	/// One-time board build. For each cell id 0..80 it computes a position, has GamePool create the
	/// cell button under this transform, and records empty cells in playerArray. It then picks up
	/// the cells' MyNumber components, selects the Pen tool and starts play.
	/// </summary>
	public void Initialization()   //这里面的东西启动应该只有一次
	{

		GetLevelDate();

		for(var i=0; i<81; i++)
		{
			Vector3 position = Vector3.zero;

			// Column is i % 9 and row is i / 9, with rows stepping down. Example: i = 10 is column
			// 1, row 1, at x = -244 + 60 = -184, y = 246 - 63 = 183.
			position.x = (startPos.x + (i % col) * xOffset);

			position.y = startPos.y - (i / col) * yOffset;

			int lid = levelDate[i];   //生成的每个按钮对应的数字

			bool isNeedLight = true;

			if(lid == 0)				//如果该数字为零需要重置一下isNeedLight
			{
				isNeedLight = false;

				//将空格的位置加入到数组中

				playerArray[playerArrayLength] = i;					//将可以无限改变的按钮加入进来

				playerArrayLength++; 								//可以无限改变的按钮的个数
			}

			gamePool.InitializeNumberBt(transform,position,lid,i,isNeedLight); //初始化每个按钮
		}

		// The j-th child of this transform is taken to be cell j, so the children must be the 81
		// cells in creation order.
		int j=0;
		foreach(Transform tr in transform)
		{
			numberArray[j] = (MyNumber)tr.GetComponent(typeof(MyNumber));

			j++;
		}


		// Tool child 0 matches the Pen state the field already holds.
		SelectWeapon(0);

		myGameState = GameState.Progress;


		// The flag is saved before the two notifications are posted, so they appear only on the
		// first run.
		if(PlayerPrefs.GetInt("firstTimePlay") == 0)
		{
			PlayerPrefs.SetInt("firstTimePlay",1);

			NotificationCenter.DefaultCenter().PostNotification(this , "ShowAlpha");

			NotificationCenter.DefaultCenter().PostNotification(this , "ShowPauses2");
		}

	}

	/// <summary>
	/// Replaces levelDate with what LevelDates.GetDate returns; all board logic then reads and
	/// writes that array.
	/// </summary>
	public void GetLevelDate()   		//获取当前关卡的信息
	{
		levelDate = levelDates.GetDate();
	}

	/// <summary>
	/// These three getters expose the state enums as ints for other components.
	/// </summary>
	public int GetMyGameState()		//获取游戏状态
	{
		return ((int)myGameState);
	}

	public int GetMySketchpadState()   //获取画笔状态
	{
		return ((int)mySketchpadState);
	}

	public int GetMyNumbersState()   	//获取数字按钮状态
	{
		return ((int)myNumbersState);
	}

	/// <summary>
	/// Selects the Zero digit state, presses button 9 and moves the marker over it; Restart and
	/// NextLevel repeat these steps.
	/// </summary>
	public void SetMyNumbersState()   	//初始化的时候将黄色标记脱到1的位置
	{
		myNumbersState = NumbersState.Zero;
		
		numberBts[9].OnInput(ref pointer);
		
		float btPosX = numberBts[9].transform.position.x;
		
		Vector3 pos = yellK.position;
		
		pos.x = btPosX;
		
		yellK.position = pos;
	}

	/// <summary>
	/// Empties one cell in the board data and clears the current highlight; it runs no row, column
	/// or win checks.
	/// </summary>
	public void DeleteBtData(int btId)   //某个特定位置的数字清零
	{
		levelDate[btId] = 0;

		HideFrame();
	}

	/// <summary>
	/// Entry point for a cell press; any previous highlight is cleared first. A preset cell
	/// (myDefault) only highlights matching digits. A cell that was empty at load is written by the
	/// Pen, ignored by the Pencil, or cleared by the Eraser.
	/// </summary>
	public void ClickBt(bool myDefault , int btId)  //点击了某个位置的数字
	{
		HideFrame();

		if(myDefault)					//点击之前是一个默认的数字
		{
			ClickDefaultBt(btId);
		}
		else							//画画面四种状态的时候点击这个空格
		{
			switch(mySketchpadState)
			{
				case SketchpadState.Pen:							//铅笔状态
					// Stores the selected digit, then highlights conflicts. The level is won only
					// when every cell in playerArray is non-zero and CheckWinGame finds no repeat;
					// SaveGameInfo then scores it.
					levelDate[btId] = (int)myNumbersState;

					CheckRowAndColAndNineArea(btId);				//当前空格进行判断
					
					if(CheckPlayerZero())
					{
						if(CheckWinGame())
						{
							//赢得本关卡

							myGameState = GameState.WinGame;

							SaveGameInfo();
						}
					}
					break;

				case SketchpadState.Pencil:							//铅块状态

					break;

				case SketchpadState.Eraser:							//橡皮擦

					HideFrame();
					
					levelDate[btId] = 0;

					break;
			}
		}
	}

	/// <summary>
	/// Scores the won level from the time left and saves it. It reads CnLevel, may post the shop
	/// and rate prompts, keeps the highest won level, and turns times into 0..3 stars and a score.
	/// Each is saved only if it beats the stored best, and both new and old values go to ShowWin.
	/// CnLevel must be 1..240 because it indexes the 240-entry tables.
	/// </summary>
	public void SaveGameInfo()   //保存游戏数据，并显示WiN界面
	{
		int cnLevel = PlayerPrefs.GetInt("CnLevel");

		ExitUI.cnMyGameStates = (int)MyGameStates.WinGame;

		//解锁相关

		int unlockNow = PlayerPrefs.GetInt("UnlockNow");


		if(cnLevel == 20 && unlockNow == 0)
		{
			NotificationCenter.DefaultCenter().PostNotification(this , "ShowShopLV20");
		}



		//RateBar相关

		switch(cnLevel)
		{
			// The rate prompt comes on the second level of each stage, until Rate is set.
			case 2:
			case 22:
			case 42:
			case 82:
			case 122:
			case 182:
				Debug.Log("rate rate rate");

				int rate = PlayerPrefs.GetInt("Rate");

				if(rate == 0)
				{
					NotificationCenter.DefaultCenter().PostNotification(this , "ShowRateBar");
				}
				break;
		}


		//将数据写会数据库中

		// A replay of an earlier level keeps the furthest level won.
		PlayerPrefs.SetInt("WinLevel",Mathf.Max(cnLevel,PlayerPrefs.GetInt("WinLevel")));

		int newStar;

		// Seconds left under 450 give 0 stars, up to 850 give 1, up to 1250 give 2, and more give
		// 3. Example: 900 seconds left gives 2 stars.
		if(times < 450)
		{
			newStar = 0;
		}
		else if(times <= 850)
		{
			newStar = 1;
		}
		else if(times <= 1250)
		{
			newStar = 2;
		}
		else
		{
			newStar = 3;
		}
		

		// All 240 star values are loaded, but only the current level's entry is compared and
		// saved; keys are 1-based, so level n is index n - 1.
		int[] allLevelStar = new int[240];

		for(var i=0; i<240; i++)
		{
			string key = "Star"+(i+1).ToString();

			allLevelStar[i] = PlayerPrefs.GetInt(key);
		}

		int lastStar = allLevelStar[cnLevel - 1];

		if(newStar > lastStar)
		{
			allLevelStar[cnLevel - 1] = newStar;

			string cnkey = "Star"+cnLevel.ToString();

			Debug.Log("names : " +newStar);

			PlayerPrefs.SetInt(cnkey , newStar);
		}
//=====================================================

		int cnScore = (int)times;

		// The score is the whole seconds left, at most 1800; like the stars, it is saved only when
		// it beats the stored best.
		int[] allLevelScore = new int[240];
		for(var i=0; i<240; i++)
		{
			string key = "Score"+(i+1).ToString();

			allLevelScore[i] = PlayerPrefs.GetInt(key);
		}
		
		int lastScore = allLevelScore[cnLevel - 1];
		
		if(cnScore > lastScore)
		{
			allLevelScore[cnLevel - 1] = cnScore;
			
			string cnkey = "Score"+cnLevel.ToString();
			
			PlayerPrefs.SetInt(cnkey , cnScore);
		}

		// lastStar and lastScore are the values saved before this win, which ShowWin compares
		// against.
		ShowWin(cnLevel , newStar , lastStar , cnScore , lastScore);

		Debug.Log("赢得关卡" + "cnLevel : " + cnLevel + " newStar : " + newStar + " times : " + times);

	}

	/// <summary>
	/// Highlights with frame colour 2 every cell on the board that holds the pressed preset cell's
	/// digit, the pressed cell included. It records them so HideFrame can clear them.
	/// </summary>
	public void ClickDefaultBt(int btId)
	{
		if(!lastClick)
		{
			lastClick = true;
		}
		else 
		{
			HideFrame();
		}
		
		int digit = levelDate[btId];
		
		int key=0;
		
		for(int k=0; k<81; k++)
		{
			int cellDigit = levelDate[k];
			if(digit == cellDigit)
			{
				numberArray[k].SetFrameColor(2);
				
				lastNumberArray[key] = numberArray[k];
				
				key++;
			}
		}
		
		lastClickLength = key;
	}


	//隐藏前一排数字的方框
	public void HideFrame()
	{
		// lastClickLength counts the cells highlighted last time; 0 means nothing needs clearing.
		if(lastClickLength == 0) return;
		
		// Resets the frame colour of the recorded cells to 0; the count itself is left unchanged.
		int length = lastClickLength;
		
		for(int i=0; i<length; i++)
		{
			lastNumberArray[i].SetFrameColor(0);
		}
		
	}

	/// <summary>
	/// Highlights with frame colour 1 every cell that repeats the digit just placed at btId in its
	/// row, column or box. Each check starts writing at the count the previous one returned, so all
	/// matches lie one after another in lastNumberArray. If any was found, the placed cell is
	/// appended and highlighted too. Example: one row clash and one box clash fill entries 0 and 1,
	/// the placed cell goes to 2, and lastClickLength becomes 3.
	/// </summary>
	public void CheckRowAndColAndNineArea(int btId)//对输入为btId的数字进行 中间连线方框的操作
	{
		//检查当前按钮的行与列，以及当前按钮所在的区域

		int lastClickLength = CheckRowId(btId , true);//横向
		// The local named lastClickLength hides the field; the field is set only after all three
		// checks.
		int lastClickLength1 = CheckColId(btId , lastClickLength , true);//纵向
		int lastClickLength2 = CheckNineAreaId(btId , lastClickLength1 , true);	//当前方阵

		//============================================
		
		this.lastClickLength = lastClickLength2;
		
		if(lastClickLength2 >0)
		{
			lastNumberArray[this.lastClickLength] = numberArray[btId];
			
			lastNumberArray[this.lastClickLength].SetFrameColor(1);
			
			this.lastClickLength ++;
			
		}
	}

	//检查第btId按钮所在的行，所有与第btId按钮号码相同的按钮
	public int CheckRowId(int btId , bool addArray)
	{
		// Counts the cells in btId's row, other than btId, that hold the same digit. With addArray
		// they are also stored from index 0 and framed in colour 1. Example: btId 23 is in row 2,
		// so cells 18..26 are scanned.
		int rowId = btId / 9;  //行的ID
		
		int xId = rowId * 9;		//获得要检查的起始列
		
		int key = 0;

		int digit = levelDate[btId];  //当前位置上的数字
		
		for(int i=0; i<9; i++)
		{
			int cellDigit = levelDate[xId];
			
			if(cellDigit == digit && xId != btId)
			{

				if(addArray)
				{

					lastNumberArray[key] = numberArray[xId];
					
					lastNumberArray[key].SetFrameColor(1);
				}

				key++;
			}
			xId++;
		}

		//======================================

		bool isComplete = true;


		// When the row has no repeat and no empty cell, achievement index 1 is earned once; this
		// also runs from CheckWinGame, where addArray is false.
		if(achievmentsState[1] == 0 && key == 0)		//检查成就
		{
			// After the loop, xId is one past the row's last cell, so subtracting 9 returns to its
			// first cell.
			xId = xId - 9;

			for(int i=0; i<9; i++)
			{
				if(levelDate[xId + i] == 0)
				{
					isComplete = false;
					break;
				}
			}

			if(isComplete)
			{
				Debug.Log("第二个成就完成");

				achievmentsState[1] = 1;

				PlayerPrefs.SetInt("AchievmentsState2",1);

				chievmentsObjs[1].active = true;

				chievmentsLog.SendMessage("SetNewLog",2);
			}
		}

		//======================================

		return key;
	}

	//检查第btId按钮所在的列，所有与第btId按钮号码相同的按钮
	public int CheckColId(int btId ,int lastClickLength, bool addArray)
	{
		// Column form of CheckRowId: it scans btId % 9 and every 9th id after it, so btId 23 scans
		// 5, 14, ..., 77. Counting starts at the given offset, so matches are appended after
		// earlier ones and the return value is the running total.
		int colId = btId % 9;  //角标

		int xId = colId;		//获得要检查的起始列

		int key = lastClickLength;

		int digit = levelDate[btId];

		for(int i=0; i<9; i++)
		{
			int cellDigit = levelDate[xId];
			
			if(cellDigit == digit && xId != btId)
			{
				if(addArray)
				{
					lastNumberArray[key] = numberArray[xId];
					
					lastNumberArray[key].SetFrameColor(1);
				}

				key++;
			}
			xId = xId + 9;
		}

		//=========================================

		if(achievmentsState[0] == 0 && key == 0)
		{
			// Because key includes the offset, achievement index 0 is checked only when the row
			// check before it also found no repeat.
			bool isComplete = true;
			
			xId = colId;
			
			for(int i=0; i<9; i++)
			{
				if(levelDate[xId] == 0)
				{
					isComplete = false;
					break;
				}
				
				xId = xId + 9;
			}
			
			if(isComplete)		//当前行 完成
			{
				achievmentsState[0] = 1;
				
				PlayerPrefs.SetInt("AchievmentsState1",1);
				
				chievmentsObjs[0].active = true;
				
				chievmentsLog.SendMessage("SetNewLog",1);
			}
		}


		//=========================================

		return key;
	}

	//检查第九宫中与第btId按钮所在的重复的按钮
	public int CheckNineAreaId(int btId , int lastClickLength , bool addArray)
	{
		// Box check for btId that counts only the four box cells outside its row and column, since
		// the row and column checks already cover the rest. Example: btId 23 (row 2, column 5)
		// uses the box {3,4,5,12,13,14,21,22,23}; dropping row 2 leaves six cells, and dropping
		// column 5 leaves 3, 4, 12 and 13. Like CheckColId, it counts on from the given offset.
		int rowId = btId / 9;  //行的ID
		
		int colId = btId % 9;  //角标

		//确定第几个九宫
		int[] idArray = new int[9];  //所在的九宫的所有的id

		int key = lastClickLength;
		
		// Rows and columns 0..2, 3..5 and 6..8 select the box: the row band picks the outer branch
		// and the column band the inner one.
		if(rowId <= 2)
		{
			if(colId <= 2)
			{
				idArray = nineAreaID_1;
			}
			else if(colId <= 5)
			{
				idArray = nineAreaID_2;
			}
			else
			{
				idArray =  nineAreaID_3;
			}
		}
		else if(rowId <= 5)
		{
			if(colId <= 2)
			{
				idArray = nineAreaID_4;  
			}
			else if(colId <= 5)
			{
				idArray = nineAreaID_5; 
			}
			else
			{
				idArray =  nineAreaID_6;
			}
		}
		else 
		{
			if(colId <= 2)
			{
				idArray = nineAreaID_7;  
			}
			else if(colId <= 5)
			{
				idArray = nineAreaID_8; 
			}
			else
			{
				idArray =  nineAreaID_9;
			}
		}

		//把那个行列的按钮排除
		int i = 0;
		int idArrayLength = 0;

		// A box shares three cells with any of its rows, so six remain; two of those share the
		// column, leaving four.
		int[] newIdArray = new int[6];

		for(i=0;i<9;i++)
		{
			int cellRowId = idArray[i] / 9;

			if(cellRowId != rowId)
			{
				newIdArray[idArrayLength] = idArray[i];

				idArrayLength ++;
			}
		}

		//=============================
		
		int[] newId_2 = new int[4];
		
		idArrayLength = 0;

		for(i=0;i<6;i++)
		{
			int cellColId = newIdArray[i] % 9;
			
			if(cellColId != colId)
			{
				newId_2[idArrayLength] = newIdArray[i];
				
				idArrayLength ++;
			}
		}

		//=============================

		int digit = levelDate[btId];

		for(i=0;i<4;i++)		//把所在的九宫中除了当前行列按钮以外的按钮  与当前的按钮数相同的查出来
		{
			int cId = newId_2[i];
			
			if(levelDate[cId] == digit)
			{
				if(addArray)
				{
					lastNumberArray[key] = numberArray[cId];
					
					lastNumberArray[key].SetFrameColor(1);
				}

				key++;
			}
		}

		//========================================

		if(achievmentsState[2] == 0 && key == 0)
		{
			// Achievement index 2 needs a running total of 0, so no repeat in the row, column or
			// box, and all nine box cells filled.
			bool isComplete = true;
			
			for(i=0; i<9; i++)
			{
				if(levelDate[idArray[i]] == 0)
				{
					isComplete = false;
					break;
				}
			}

			if(isComplete)		//当前行 完成
			{

				achievmentsState[2] = 1;
				
				PlayerPrefs.SetInt("AchievmentsState3",1);
				
				chievmentsObjs[2].active = true;
				
				chievmentsLog.SendMessage("SetNewLog",3);
			}
		}


		//========================================
		return key;
	}
	
	/// <summary>
	/// True when every cell that was empty at load now holds a digit; with no such cells it is true
	/// at once.
	/// </summary>
	public bool CheckPlayerZero()				//检查是否可以开启胜利按钮
	{
		for(int i=0; i<playerArrayLength; i++)
		{
			int id = playerArray[i];
			
			if(levelDate[id] == 0)
			{
				return false;
			}
		}
		return true;
	}

	//检查有没有赢得游戏
	public bool CheckWinGame()
	{
		// Runs the row, column and box counts without highlighting for each cell that was empty at
		// load, and fails at the first repeat. A clash between a preset cell and a player's cell
		// is found from the player's side. The achievement checks inside the counters can fire
		// here too.
		for(int i=0; i<playerArrayLength; i++)
		{
			int id = playerArray[i];

			int num = CheckRowId(id , false);

			if(num == 0)
			{
				int num1 = CheckColId(id , 0 , false);

				if(num1 == 0)
				{
					int num2 = CheckNineAreaId(id , num1 , false);

					if(num2 != 0)
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		return true;
	}


	/// <summary>
	/// Each SetNumber_n method selects digit n, moves the marker over button n-1 and posts
	/// PlayPickNumber; all of them do nothing while the Eraser is the tool.
	/// </summary>
	public void SetNumber_1()
	{
		if(mySketchpadState != SketchpadState.Eraser)
		{
			myNumbersState = NumbersState.One;
			
			float btPosX = numberBts[0].transform.position.x;
			
			Vector3 pos = yellK.position;
			
			pos.x = btPosX;
			
			yellK.position = pos;

			NotificationCenter.DefaultCenter().PostNotification(this , "PlayPickNumber");
		}
	}

	public void SetNumber_2()
	{

		if(mySketchpadState != SketchpadState.Eraser)
		{
			myNumbersState = NumbersState.Two;
			
			float btPosX = numberBts[1].transform.position.x;
			
			Vector3 pos = yellK.position;
			
			pos.x = btPosX;
			
			yellK.position = pos;

			NotificationCenter.DefaultCenter().PostNotification(this , "PlayPickNumber");
		}
	}

	public void SetNumber_3()
	{

		if(mySketchpadState != SketchpadState.Eraser)
		{
			myNumbersState = NumbersState.Three;
			
			float btPosX = numberBts[2].transform.position.x;
			
			Vector3 pos = yellK.position;
			
			pos.x = btPosX;
			
			yellK.position = pos;

			NotificationCenter.DefaultCenter().PostNotification(this , "PlayPickNumber");
		}
	}

	public void SetNumber_4()
	{

		if(mySketchpadState != SketchpadState.Eraser)
		{
			myNumbersState = NumbersState.Four;
			
			float btPosX = numberBts[3].transform.position.x;
			
			Vector3 pos = yellK.position;
			
			pos.x = btPosX;
			
			yellK.position = pos;

			NotificationCenter.DefaultCenter().PostNotification(this , "PlayPickNumber");
		}
	}

	public void SetNumber_5()
	{

		if(mySketchpadState != SketchpadState.Eraser)
		{
			myNumbersState = NumbersState.Five;
			
			float btPosX = numberBts[4].transform.position.x;
			
			Vector3 pos = yellK.position;
			
			pos.x = btPosX;
			
			yellK.position = pos;

			NotificationCenter.DefaultCenter().PostNotification(this , "PlayPickNumber");
		}
	}

	public void SetNumber_6()
	{

		if(mySketchpadState != SketchpadState.Eraser)
		{
			myNumbersState = NumbersState.Six;
			
			float btPosX = numberBts[5].transform.position.x;
			
			Vector3 pos = yellK.position;
			
			pos.x = btPosX;
			
			yellK.position = pos;

			NotificationCenter.DefaultCenter().PostNotification(this , "PlayPickNumber");
		}
	}

	public void SetNumber_7()
	{

		if(mySketchpadState != SketchpadState.Eraser)
		{
			myNumbersState = NumbersState.Seven;
			
			float btPosX = numberBts[6].transform.position.x;
			
			Vector3 pos = yellK.position;
			
			pos.x = btPosX;
			
			yellK.position = pos;

			NotificationCenter.DefaultCenter().PostNotification(this , "PlayPickNumber");
		}
	}

	public void SetNumber_8()
	{

		if(mySketchpadState != SketchpadState.Eraser)
		{
			myNumbersState = NumbersState.Eight;
			
			float btPosX = numberBts[7].transform.position.x;
			
			Vector3 pos = yellK.position;
			
			pos.x = btPosX;
			
			yellK.position = pos;

			NotificationCenter.DefaultCenter().PostNotification(this , "PlayPickNumber");
		}
	}

	public void SetNumber_9()
	{

		if(mySketchpadState != SketchpadState.Eraser)
		{
			myNumbersState = NumbersState.Nine;

			float btPosX = numberBts[8].transform.position.x;
			
			Vector3 pos = yellK.position;
			
			pos.x = btPosX;
			
			yellK.position = pos;

			NotificationCenter.DefaultCenter().PostNotification(this , "PlayPickNumber");
		}
	}

	/// <summary>
	/// Selects the Pencil state, shows tool child 2 and sets the border to opaque white.
	/// </summary>
	public void SetMySketchpadStatePen()
	{
		mySketchpadState = SketchpadState.Pencil;

		SelectWeapon(2);

		NotificationCenter.DefaultCenter().PostNotification(this , "PlaySelect");

		border.SetColor(new Color(1,1,1,1));
	}

	/// <summary>
	/// Selects the Eraser state, shows tool child 1 and dims the border to half-transparent black.
	/// </summary>
	public void SetMySketchpadStatePencil()
	{
		mySketchpadState = SketchpadState.Eraser;

		SelectWeapon(1);

		NotificationCenter.DefaultCenter().PostNotification(this , "PlaySelect");

		border.SetColor(new Color(0 ,0,0,0.5f));
	}

	/// <summary>
	/// Selects the Pen state and tool child 0, but only while Loading.start is false.
	/// </summary>
	public void SetMySketchpadStateEraser()
	{
		if(!Loading.start)				//这个值是为了 开始游戏后把画笔删掉，否则会产生bug，脱掉橡皮白的事件
		{
			mySketchpadState = SketchpadState.Pen;

			SelectWeapon(0);

			NotificationCenter.DefaultCenter().PostNotification(this , "PlaySelect");
			
			border.SetColor(new Color(1,1,1,1));
		}

	}

	//选择三种武器
	public void SelectWeapon(int index)   
	{

		// Activates the tool panel's child at index and deactivates all others; an index past the
		// last child leaves them all inactive.
		for(int i=0; i<sketchpadOjb.childCount; i++)
		{
			if(i == index)
			{
				sketchpadOjb.GetChild(i).gameObject.SetActiveRecursively(true);
			}
			else
			{
				sketchpadOjb.GetChild(i).gameObject.SetActiveRecursively(false);
			}
		}
	}

	//显示赢的界面
	public void ShowWin(int cnLevel , int newStar , int lastStar , int cnScore , int lastScore)				
	{
		// Fills the win panel. It plays the end sound, builds the "Stage s-l" title with the same
		// stage ranges as the hint log, shows score, best score and star bars, and starts the
		// panel transition. It then checks achievements and, on Android, sends progress events and
		// requests the "featured" takeover.
		if(Setting.effectsVolume > 0)
		{
			if(audio_end != null)
			{
				audio_end.volume = Setting.effectsVolume;
				
				audio_end.Play();
			}
		}
		
		
		//显示的title
		string mtitle = "Stage ";
		int stageLevel = 0;

		string achievName = "COMPLETED_SG_";
		
		// There is no lower bound here, so any level up to 20 counts as stage 1.
		if(cnLevel <= 20)
		{
			mtitle += "1-";
			stageLevel = cnLevel;

			achievName += "1_LV_";
		}
		else if(cnLevel <= 40)
		{
			mtitle += "2-";
			stageLevel = cnLevel - 20;

			achievName += "2_LV_";
		}
		else if(cnLevel <= 80)
		{
			mtitle += "3-";
			stageLevel = cnLevel - 40;

			achievName += "3_LV_";
		}
		else if(cnLevel <= 120)
		{
			mtitle += "4-";
			stageLevel = cnLevel - 80;

			achievName += "4_LV_";
		}
		else if(cnLevel <= 180)
		{
			mtitle += "5-";
			stageLevel = cnLevel - 120;

			achievName += "5_LV_";
		}
		else 
		{
			mtitle += "6-";
			stageLevel = cnLevel - 180;

			achievName += "6_LV_";
		}
		
		mtitle += stageLevel.ToString();
		
		levelNmaeText.Text = mtitle;
		
		//显示分数

		cnScoreText.Text = cnScore.ToString();
		
		// With no saved score, the current score is shown as the best and no new record is
		// flagged, because the comparison below sees equal values. Example: a first win with 1200
		// seconds left shows 1200 twice.
		if(lastScore == 0)
		{
			lastScore = cnScore;
		}
		
		highScoreText.Text = lastScore.ToString();
		
		if(cnScore>lastScore)
		{
			newRecord.active = true;
			
			if(Setting.effectsVolume > 0)
			{
				if(audio_award != null)
				{
					audio.clip = audio_award;

					audio.volume = Setting.effectsVolume;
					
					audio.Play();
				}
			}
			
		}
		else
		{
			newRecord.active = false;
		}

		// Stars become a bar fraction: 2 stars give 2/3, about 0.67.
		float isValue = newStar/3.0f;

		//显示进度条信息

		Debug.Log("isValue : "+isValue + " newStar : "+newStar);

		cnStarBar.Value = isValue;
		
		lastStarBar.Value = lastStar/3.0f;
		

		winAnim.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);


		//检查成就

		CheckingAchievments(cnLevel , newStar, cnScore);

		//想一些tapjoy的cvent
		if(Application.platform == RuntimePlatform.Android)
		{
			CheckingTapjoy(cnLevel);
		}


		//Fiksu的统计

		if(stageLevel < 10)
		{
			// The level within the stage is padded to two digits. Example: level 85 is stage 4,
			// level 5, giving COMPLETED_SG_4_LV_05.
			achievName += "0";
		}

		achievName += stageLevel.ToString();

		//在这里启动Fiksu

		if(Application.platform == RuntimePlatform.Android)
		{
			Muneris.LogEvent(achievName);

			ChartboostAD();
		}
	}

	/// <summary>
	/// Reports completing level 1 once; the saved flag stops repeats.
	/// </summary>
	public void CheckingTapjoy(int cnLevel)
	{
		if(cnLevel == 1)			//完成1级的时候
		{
			int data = PlayerPrefs.GetInt("Tapjoy_1");

			if(data == 0)
			{
				PlayerPrefs.SetInt("Tapjoy_1" , 1);

				Debug.Log("PPA: Finish Level 1");

				Muneris.CompleteAction("finishlevel1");
			}
		}
	}

	/// <summary>
	/// Requests the "featured" takeover only while UnlockNow is 0.
	/// </summary>
	public void ChartboostAD()
	{
		int unlockNow = PlayerPrefs.GetInt("UnlockNow");

		if(unlockNow == 0)
			Muneris.LoadTakeover("featured" , new DemoTakeoverDelegate());
	}

	//检查成就：

	//每完成一次关卡，检查如下信息：

	public void CheckingAchievments(int cnLevel , int newStar , int cnScore)
	{
		// Checks the level-based achievements after a win. Each is earned at most once, saved
		// under key AchievmentsState(index+1), shown by chievmentsObjs[index] and logged with
		// SetNewLog(index+1). Index 3 needs a 1- or 2-star clear, and index 4 a 3-star clear.
		if(achievmentsState[3] == 0)				//1.首次完成任意一个难度的关卡
		{
			if(newStar == 1 || newStar == 2)
			{
				Debug.Log("第四个成就完成");

				achievmentsState[3] = 1;
				
				PlayerPrefs.SetInt("AchievmentsState4",1);
				
				chievmentsObjs[3].active = true;
				
				chievmentsLog.SendMessage("SetNewLog",4);
			}
		}

		if(achievmentsState[4] == 0)
		{
			if(newStar == 3)				//第一次使用三星通过的关卡
			{
				Debug.Log("第5个成就完成");

				achievmentsState[4] = 1;
				
				PlayerPrefs.SetInt("AchievmentsState5",1);
				
				chievmentsObjs[4].active = true;
				
				chievmentsLog.SendMessage("SetNewLog",5);
			}
		}

		//检查所有的星
		int[] allLevelStar = new int[240];
		// Read after SaveGameInfo has stored this win, so the current level's best is already
		// included.
		for(var i=0; i<240; i++)
		{
			string key = "Star"+(i+1).ToString();
			
			allLevelStar[i] = PlayerPrefs.GetInt(key);
		}

		// Sums stars over all levels, not three-star levels: four 3-star levels or six 2-star
		// levels both reach 12.
		if(achievmentsState[5] == 0)
		{
			int starsLength = 0;
			
			for(var i=0; i<240; i++)
			{
				starsLength += allLevelStar[i];

				if(starsLength >= 12)		//当一次累计获得的三星达到12个
				{
					achievmentsState[5] = 1;
					
					PlayerPrefs.SetInt("AchievmentsState6",1);
					
					chievmentsObjs[5].active = true;
					
					chievmentsLog.SendMessage("SetNewLog",6);

					break;
				}
			}
		}
		//6.当一次游戏中累计分数达到4000

		if(achievmentsState[6] == 0 && cnScore >= 4000)
		{
			achievmentsState[6] = 1;
			
			PlayerPrefs.SetInt("AchievmentsState7",1);
			
			chievmentsObjs[6].active = true;
			
			chievmentsLog.SendMessage("SetNewLog",7);
		}

		//7.第一次完成第二难度的（就是"第20关)
		if(achievmentsState[7] == 0 && cnLevel >= 20)
		{
			achievmentsState[7] = 1;
			
			PlayerPrefs.SetInt("AchievmentsState8",1);
			
			chievmentsObjs[7].active = true;
			
			chievmentsLog.SendMessage("SetNewLog",8);
		}
		//8.第一次完成第三难度的（就是"第40关）

		if(achievmentsState[8] == 0 && cnLevel >= 40)
		{

			achievmentsState[8] = 1;
			
			PlayerPrefs.SetInt("AchievmentsState9",1);
			
			chievmentsObjs[8].active = true;
			
			chievmentsLog.SendMessage("SetNewLog",9);
		}
		//9.在前两难度完成后获得所有（2*40）个三星

		bool allThreeStars = true;

		// Indexes 9, 11 and 13 need every level in 1..40, 41..120 and 121..240 respectively to
		// hold 3 stars; the loops do not stop early.
		if(achievmentsState[9] == 0)				//1-40获得的星星数
		{
			for(int i=0 ; i<40; i++)
			{
				if(allLevelStar[i] != 3)
				{
					allThreeStars = false;
				}
			}

			if(allThreeStars)				//六个关卡前40获得的
			{
				achievmentsState[9] = 1;
				
				PlayerPrefs.SetInt("AchievmentsState10",1);
				
				chievmentsObjs[9].active = true;
				
				chievmentsLog.SendMessage("SetNewLog",10);
			}
			
		}

		//10.第一次完成第四难度的（就是"第120关）
		if(achievmentsState[10] == 0 && cnLevel >= 120)
		{
			achievmentsState[10] = 1;
			
			PlayerPrefs.SetInt("AchievmentsState11",1);
			
			chievmentsObjs[10].active = true;
			
			chievmentsLog.SendMessage("SetNewLog",11);
		}

		if(achievmentsState[11] == 0)				//41-120获得的星星数
		{
			allThreeStars = true;

			for(int i=40 ; i<120; i++)
			{
				if(allLevelStar[i] != 3)
				{
					allThreeStars = false;
				}
			}
			
			
			if(allThreeStars)
			{
				achievmentsState[11] = 1;
				
				PlayerPrefs.SetInt("AchievmentsState12",1);
				
				chievmentsObjs[11].active = true;
				
				chievmentsLog.SendMessage("SetNewLog",12);
			}
		}

		//11.第一次完成第五难度的（就是"第240关）
		if(achievmentsState[12] == 0 && cnLevel == 240)
		{
			achievmentsState[12] = 1;
			
			PlayerPrefs.SetInt("AchievmentsState13",1);
			
			chievmentsObjs[12].active = true;
			
			chievmentsLog.SendMessage("SetNewLog",13);
		}

		if(achievmentsState[13] == 0)				//121-240获得的星星数
		{
			allThreeStars = true;

			for(int i=120 ; i<240; i++)
			{
				if(allLevelStar[i] != 3)
				{
					allThreeStars = false;
				}
			}
			
			
			if(allThreeStars)
			{
				achievmentsState[13] = 1;
				
				PlayerPrefs.SetInt("AchievmentsState14",1);
				
				chievmentsObjs[13].active = true;
				
				chievmentsLog.SendMessage("SetNewLog",14);
			}
		}





	}

	/// <summary>
	/// Sets the pointer event to a tap; every simulated OnInput press in this class passes that
	/// pointer.
	/// </summary>
	public void Main()
	{
		pointer.evt = POINTER_INFO.INPUT_EVENT.TAP;
	}
}
