/*
 * Drives the NGUI interface shared by the menu and level scenes, and exposes the running component
 * through the static Instance. Awake looks up panels by name in the scene and binds button clicks
 * to methods by name strings, so each handler's method name must match its string. Start reads the
 * level number from the scene name, opens the start popup, chooses which panels are on, sets audio
 * from PlayerPrefs and shows a greeting on some levels. Each frame, Update copies scores and time
 * from the static LevelPass and GameTimer into labels, and it opens the time-up or high-score
 * panel when LevelPass reports that state. Panels slide on and off through SpringPanel, and a
 * background collider is kept just beneath whichever panel is open.
 */
using System.Collections;
using UnityEngine;


public class GuiEvents : MonoBehaviour
{ 
	/// <summary>
	/// Set in Awake, so the component that woke most recently is the one other code reaches.
	/// </summary>
	public static GuiEvents Instance;
	public bool IsMouseOnPause;
	/// <summary>
	/// Holds one start window per level, indexed by level number 0 to 14. Start shows only the
	/// window that matches the current level.
	/// </summary>
	private GameObject[] LevelStartPop;
	private GameObject StartPopup;
	private GameObject Greetings;
	/// <summary>
	/// Holds five greeting objects, which Awake finds and then hides. Start shows the greeting for
	/// the current level, and GreetingNo keeps its index, 0 to 4.
	/// </summary>
	public static GameObject[] HappyDiwaliGreets;
	/// <summary>
	/// Runs parallel to HappyDiwaliGreets: entry i is loaded from the GreetingsImage resources with
	/// i+1 in its name.
	/// </summary>
	public static Texture2D[] GreetingTexture;
	public static int GreetingNo;
	private GameObject timer;
	private GameObject accuracy;
	private GameObject timescore;
	private GameObject score;
	private GameObject totscore;
	private GameObject ExitPanel;
	private GameObject TimeUpPanel;
	private GameObject HighScorePanel;
	private GameObject ScoreDisplay;
	private GameObject MenuPanel;
	private GameObject PausePanel;
	private GameObject InGamePanel;
	private GameObject WindowPanel;
	private GameObject ScrollViewer;
	private GameObject LevelCompletePanel;
	private GameObject UIROOT;
	private GameObject LanternsPanl;
	public static GameObject UIGRID;

	private string myTime;
	private string timesaved;
	public static bool IsLevel0;
	/// <summary>
	/// Mirrors LevelPass.ExitPopUp. It is set when the exit panel opens and cleared 0.3 s after the
	/// panel is cancelled.
	/// </summary>
	public static bool IsExitPopUp;
	/// <summary>
	/// Awake resets this, so the high-score panel opens at most once per scene load.
	/// </summary>
	public static bool HighScoreOneTim;
	public static bool isGameOver;
	public static bool OneTimFbPost;
	/// <summary>
	/// Build index read from the PlayerPrefs key LevelsComplete in Start and loaded by
	/// ContinueButton.
	/// </summary>
	private int continuelevel;
	public GameObject MenuPagePanel;
	public GameObject StartButt;
	public GameObject PauseButt;
	public int levelNumber;
	/// <summary>
	/// This is an instance field, so it starts false on each scene load and the game-over
	/// interstitial is shown once per load.
	/// </summary>
	bool OneTimeAddCall_GuiEvent;
	/// <summary>
	/// Shown in the lantern counter; a negative count is displayed as 0.
	/// </summary>
	public static int TotLanternsLeft;
	private UILabel LanternsLeftLabl;
	bool GreetingPop;
	public GameObject BGCollider;
	/// <summary>
	/// True from StartPopUpIn until WaitToPlay finishes. While it is true, Update ignores the
	/// Escape key.
	/// </summary>
	public bool IsStartPopupIn;
	public bool HighScoreYesPress;
	/// <summary>
	/// Start resets this so that LateUpdate starts WaitAndAddLbNames exactly once.
	/// </summary>
	public bool OneTimeFunAdd;
	public UILabel LevelNo;


	void Awake()
	{ 

	
		Instance = this;
		GreetingPop = false;
		// Static fields outlive a scene load, unlike this component, so these flags are reset on
		// every load.
		GuiEvents.IsExitPopUp=false;
		LevelPass.ExitPopUp=false;
		GuiEvents.HighScoreOneTim=false;

		// GameObject.Find returns only active objects, so every object looked up here must be
		// active when the scene wakes.
		BGCollider=GameObject.Find("BgCollider");
		BGCollider.SetActive(true);
		Greetings = GameObject.Find("Greetings");
		LanternsPanl=GameObject.Find("LanternsLeftPanl");


		UIROOT=GameObject.Find("DiwaliNewUI_1");
		// The full path limits the search to the grid inside this UI root's scroll view.
		UIGRID=GameObject.Find("DiwaliNewUI_1/Window Panel/Scroll View/UIGrid");

		MenuPanel=GameObject.Find("Menu");
		ExitPanel=GameObject.Find("ExitPanel");
		HighScorePanel=GameObject.Find("HighScorePanel");
		InGamePanel=GameObject.Find("InGamePanel");
		LevelCompletePanel=GameObject.Find("LevelComplete");
		ScrollViewer=GameObject.Find("Scroll View");
		PausePanel=GameObject.Find("PausePanel");
		TimeUpPanel=GameObject.Find("TimeUp");
		PauseButt=GameObject.Find("PauseButt");
		StartPopup=GameObject.Find("StartPopup");
		HappyDiwaliGreets=new GameObject[5];
		GreetingTexture=new Texture2D[HappyDiwaliGreets.Length];
		// The windows are named Window0 to Window14 under StartPopup, which matches the level
		// numbers.
		LevelStartPop=new GameObject[15];

		for (int i=0; i<LevelStartPop.Length; i++) 
		{
			LevelStartPop[i]=GameObject.Find("StartPopup/Window"+i);
		}

		// NGUI's EventDelegate locates each handler by its method name string, so these strings
		// must match the method names below exactly.
		GameObject.Find("StartButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "StartButton"));
		GameObject.Find("SettingsButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "SettingsButton"));

		GameObject.Find("LevelsButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "LevelsButton"));
		GameObject.Find("ContinueButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "ContinueButton"));

		GameObject.Find("PauseButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "PauseButton"));
		// Hovering in and out of the pause button keeps the public IsMouseOnPause up to date.
		GameObject.Find("PauseButt").GetComponent<UIEventTrigger>().onHoverOver.Add (new EventDelegate(this, "MousePosOnMouse_OnHover"));
		GameObject.Find("PauseButt").GetComponent<UIEventTrigger>().onHoverOut.Add (new EventDelegate(this, "MousePosOnMouse_OUTHover"));


		GameObject.Find("CancelButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "Exit_CancelButt"));
		GameObject.Find("ExitButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "Exit_ExitButt"));

		GameObject.Find("HomeButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "HomeButton"));
		GameObject.Find("FBShare/Yes").GetComponent<UIButton>().onClick.Add (new EventDelegate(this, "FB_Share"));
		GameObject.Find("FBShare/No").GetComponent<UIButton>().onClick.Add (new EventDelegate(this, "FB_Dont_Share"));



		// Several home, retry and pause buttons share a handler, so the same action runs from
		// every panel.
		GameObject.Find("HomeButt_Exit").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "HomeButton"));
		GameObject.Find("NoButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "HighScore_No"));
		GameObject.Find("YesButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "HighScore_Submit"));

		GameObject.Find("LeaderBoardButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "LeaderBoardSubmit"));
		GameObject.Find("LeaderBoardButt_Menu").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "LeaderBoardSubmit"));

		GameObject.Find("NextLevelButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "NextLevel"));
		GameObject.Find("RetryButt_LC").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "RetryButton"));

		GameObject.Find("HomeButt_Time").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "HomeButton"));
		GameObject.Find("RetryButt_Time").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "RetryButton"));

		GameObject.Find("HomeButt_Pause").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "HomeButton"));
		GameObject.Find("ResumeButt").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "PauseButton"));
		GameObject.Find("RestartButt_Pause").GetComponent<UIEventTrigger>().onClick.Add (new EventDelegate(this, "RetryButton"));


		// Each greeting is found while it is still active and only then hidden, because Find
		// cannot locate it afterwards. For example, i = 0 loads GreetingsImage/DiwaliDhoom1_11.
		for (int i=0; i<5;i++) 
		{
			HappyDiwaliGreets[i]=GameObject.Find("HappyDiwali"+(i+1).ToString());
			GreetingTexture[i]=(Texture2D)Resources.Load("GreetingsImage/DiwaliDhoom1_"+(i+1).ToString()+"1");
			HappyDiwaliGreets[i].SetActive(false);
			
		}
			
	}

	// Use this for initialization
	void Start ()
	{
		OneTimFbPost = false;

		// Strips the five-character "Level" prefix, e.g. "Level12" gives 12; a menu scene has no
		// number after the prefix, so it gets -1, no start window and no start popup.
		// The start popup sets isPaused, so gameplay is held until the play button runs
		// StartPopUpOut.
		if(int.TryParse(Application.loadedLevelName.Substring(5,Application.loadedLevelName.Length-5),out levelNumber))
			StartPopUpIn();
		else
			levelNumber=-1;

		// With levelNumber -1 no index matches, so every start window is hidden. Otherwise only
		// the current level's window is shown, and its play button closes the popup.
		for (int i=0;i<LevelStartPop.Length;i++) 
		{
			if(i==levelNumber)
			{
				LevelStartPop[i].SetActive(true);
				LevelStartPop[i].transform.FindChild("PlayButton")
					.gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(this,"StartPopUpOut"));	
			}
			else
			{
				LevelStartPop[i].SetActive(false);
			}

		}

		LevelNo=GameObject.Find("LevelNo").GetComponent<UILabel>();
		// The label is 1-based: a LevelPass.levelNumber of 0 displays as 1.
		LevelNo.text=(LevelPass.levelNumber+1).ToString();

		LevelPass.IsHighScore=false;
		LevelPass.Gameover=false;


		continuelevel=PlayerPrefs.GetInt("LevelsComplete");

		myTime= GameTimer.timetext;

		timer=GameObject.Find ("Timer");
		accuracy=GameObject.Find("Accuracy");
		timescore=GameObject.Find("TimeSaved");
		score=GameObject.Find("Score");
		ScoreDisplay=GameObject.Find("ScoreDisp");
		totscore=GameObject.Find("TotalScore");

		// Any scene other than the start page and level selection counts as gameplay, so the menu
		// panel is turned off and the gameplay panels are turned on.
		if (Application.loadedLevelName!="LevelStartPage" && Application.loadedLevelName!="LevelSelectionScreen") 
		{
			MenuPanel.GetComponent<UIPanel>().enabled=false;
			HighScorePanel.GetComponent<UIPanel>().enabled=true;
			LevelCompletePanel.GetComponent<UIPanel>().enabled=true;
			PausePanel.GetComponent<UIPanel>().enabled=true;
			TimeUpPanel.GetComponent<UIPanel>().enabled=true;
			InGamePanel.GetComponent<UIPanel>().enabled=true;

			MenuPanel.SetActive(false);
			HighScorePanel.SetActive(true);
			LevelCompletePanel.SetActive(true);
			PausePanel.SetActive(true);
			TimeUpPanel.SetActive(true);
			InGamePanel.SetActive(true);
		}

		
		// Only these four levels show a lantern counter. LanternsLeftLabl stays null elsewhere,
		// and that null check is how Update knows to skip the counter.
		if (Application.loadedLevelName == "Level2" || Application.loadedLevelName == "Level5" || Application.loadedLevelName == "Level8" || Application.loadedLevelName == "Level14") 
		{			
			LanternsPanl.SetActive(true);
			LanternsLeftLabl=GameObject.Find("Count").GetComponent<UILabel>();

			if(GuiEvents.TotLanternsLeft>=0)
			{
				LanternsLeftLabl.text=GuiEvents.TotLanternsLeft.ToString();
			}
			else
			{
				LanternsLeftLabl.text="0";
			}
			

		} 
		else 
		{
			LanternsPanl.SetActive(false);
		}


		

		// The music object is created at the camera and parented to it. It is then renamed without
		// its (Clone) suffix so the Find calls below and MusicButton can locate it by name.
		if (Application.loadedLevelName!="LevelStartPage") 
		{
			Instantiate(Resources.Load("AudioBg"),new Vector3(GameObject.Find("Main Camera").transform.position.x,
		          GameObject.Find("Main Camera").transform.position.y,
		          GameObject.Find("Main Camera").transform.position.z),
		          Quaternion.identity);

			GameObject.Find("AudioBg(Clone)").transform.parent=GameObject.Find("Main Camera").transform;
			GameObject.Find("AudioBg(Clone)").name="AudioBg";
		}

		// PlayerPrefs.GetInt returns 0 for a missing key, so sound and music start unmuted until a
		// button stores 1.
		if (PlayerPrefs.GetInt("Speaker")==0) 
		{
			// Main Camera
			GameObject.Find("Main Camera").GetComponent<AudioSource>().mute=false;
		} 
		else 
		{
			// Main Camera
			GameObject.Find("Main Camera").GetComponent<AudioSource>().mute=true;
		}

		if (PlayerPrefs.GetInt("Music")==0) 
		{
			GameObject.Find("AudioBg").GetComponent<AudioSource>().mute=false;
			GameObject.Find("AudioBg").GetComponent<AudioSource>().Play();
		} 
		else 
		{
			GameObject.Find("AudioBg").GetComponent<AudioSource>().mute=true;
		
		}
		

		// Levels 2, 4, 6, 8 and 10 each show one greeting, at index 0 to 4, and spring the
		// Greetings panel to the origin. FB_Share and FB_Dont_Share send the panel away again.
		if (Application.loadedLevelName=="Level2") 
		{
			HappyDiwaliGreets[0].SetActive(true);
			GreetingNo=0;
			
			SpringPanel.Begin( Greetings,new Vector3(0,0,0),5f);
			
		}
		if (Application.loadedLevelName=="Level4") 
		{
			HappyDiwaliGreets[1].SetActive(true);
			GreetingNo=1;
			
			
			SpringPanel.Begin( Greetings,new Vector3(0,0,0),5f);
			
		}
		if (Application.loadedLevelName=="Level6") 
		{
			HappyDiwaliGreets[2].SetActive(true);
			GreetingNo=2;
			
			SpringPanel.Begin( Greetings,new Vector3(0,0,0),5f);
			
		}
		if (Application.loadedLevelName=="Level8") 
		{
			HappyDiwaliGreets[3].SetActive(true);
			GreetingNo=3;
			
			SpringPanel.Begin( Greetings,new Vector3(0,0,0),5f);

		}
		if (Application.loadedLevelName=="Level10") 
		{
			HappyDiwaliGreets[4].SetActive(true);
			GreetingNo=4;
			
			SpringPanel.Begin( Greetings,new Vector3(0,0,0),5f);
			
		}

		// An interstitial is prepared on every scene start, and Update shows it on game over.
		AndroidGoogleAdsExample.Instance.StartInterstitialAd();
		AndroidGoogleAdsExample.Instance.LoadInterstitialAd();

		OneTimeFunAdd=false;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Z))
		{
			TimUpPanel_In();
		}

		// Counter updates apply only on the lantern levels, where Start assigned the label.
		if(LanternsLeftLabl!=null)
		{
			if(TotLanternsLeft>=0)
				LanternsLeftLabl.text=TotLanternsLeft.ToString();
			else
				LanternsLeftLabl.text="0";
		}

		ScoreDisplay.GetComponent<UILabel>().text="  "+LevelPass.score.ToString("F0");


		/////////// Level Completion  Check   /////////////////////

		if (Input.GetKeyDown(KeyCode.Insert)) 
		{
			LevelPass.LevelComplete=true;
		
		}
		if (Input.GetKeyDown(KeyCode.Delete)) 
		{
			PlayerPrefs.DeleteAll();
		}

		// Escape opens the exit panel or cancels it if it is already open. It does nothing while
		// the start popup is up or the game is paused.
		if (Input.GetKeyDown(KeyCode.Escape) && !IsStartPopupIn && !LevelPass.isPaused) 
		{
			if(IsExitPopUp)
			{
				Exit_CancelButt();
			}
			else
			{
				ExitPannelIn();
			}
		}
		
		
		
		
		if (IsLevel0==false) 
		{		
			
			timer.GetComponent<UILabel>().text=GameTimer.timetext;
			// accuracyScore is shown both as a percentage of 1000 and as the raw value. For
			// example, 875 displays as 87.5% followed by 875.
			accuracy.GetComponent<UILabel>().text="               "+(LevelPass.accuracyScore/10f).ToString("F1")+"%   "+LevelPass.accuracyScore.ToString("F0");
			timescore.GetComponent<UILabel>().text="             "+GameTimer.timetext+"s       "+LevelPass.timeBonusScore.ToString("F0");
			score.GetComponent<UILabel>().text="                              "+LevelPass.score.ToString("F0");
			ScoreDisplay.GetComponent<UILabel>().text="  "+LevelPass.score.ToString("F0");
			totscore.GetComponent<UILabel>().text="  "+LevelPass.finalScore.ToString("F0");


			// The pause icon is reapplied on every unpaused frame, so it is restored even if a
			// paused state changed it.
			if(!LevelPass.isPaused)
				PauseButt.GetComponent<UISprite>().spriteName="PauseIcon";
		}

		if (Input.GetKeyDown(KeyCode.H)) 
		{
			LevelPass.IsHighScore=true;
		
		}


		// Game over without completion opens the time-up panel. That call repeats on every frame
		// the state holds, but the ad is shown only once. Otherwise a new high score starts the
		// delayed high-score panel a single time.
		if (LevelPass.Gameover==true && LevelPass.LevelComplete==false) 
		{

			TimUpPanel_In();

			if(!OneTimeAddCall_GuiEvent)
			{

				AndroidGoogleAdsExample.Instance.ShowInterstitialAd();
				OneTimeAddCall_GuiEvent=true;

			}

		}
		else if (LevelPass.IsHighScore==true && HighScoreOneTim==false) 
		{
									
			StartCoroutine("HighScorePopIn");
			HighScoreOneTim=true;
		}



	}

	/// <summary>
	/// On the first LateUpdate, starts a two-second wait that ends by setting
	/// DiwaliPlayService.FunAddOneTime.
	/// </summary>
	void LateUpdate()
	{
		if(!OneTimeFunAdd)
		{
			StartCoroutine("WaitAndAddLbNames");
			OneTimeFunAdd=true;
		}
	}

	IEnumerator WaitAndAddLbNames()
	{
		yield return new WaitForSeconds(2);

		DiwaliPlayService.FunAddOneTime=true;
	}


	/// <summary>
	/// Fires the Impact trigger on the level-complete panel's Animator.
	/// </summary>
	public void LevelCompltPanelImpact()
	{
		
			LevelCompletePanel.GetComponent<Animator>().SetTrigger("Impact");
		
	}


	/// <summary>
	/// Each Enter_LevelN method loads the scene named LevelN by name, so that scene must be
	/// included in the build.
	/// </summary>
	public void Enter_Level0()
	{
		Application.LoadLevel("Level0");
		
	}
	public void Enter_Level1()
	{
				Application.LoadLevel("Level1");
		
	}
	public void Enter_Level2()
	{
			Application.LoadLevel("Level2");
		
	}
	public void Enter_Level3()
	{
			Application.LoadLevel("Level3");
		
	}
	public void Enter_Level4()
	{
			Application.LoadLevel("Level4");
		
	}
	public void Enter_Level5()
	{
				Application.LoadLevel("Level5");
		
	}
	public void Enter_Level6()
	{
			Application.LoadLevel("Level6");
		
	}
	public void Enter_Level7()
	{
				Application.LoadLevel("Level7");
		
	}
	public void Enter_Level8()
	{
			Application.LoadLevel("Level8");
		
	}
	public void Enter_Level9()
	{
			Application.LoadLevel("Level9");
		
	}
	public void Enter_Level10()
	{
			Application.LoadLevel("Level10");
		
	}
	public void Enter_Level11()
	{
			Application.LoadLevel("Level11");
		
	}
	public void Enter_Level12()
	{
							Application.LoadLevel("Level12");
		
	}
	public void Enter_Level13()
	{
				Application.LoadLevel("Level13");
		
	}
	public void Enter_Level14()
	{
			Application.LoadLevel("Level14");
		
	}


	/// <summary>
	/// Places the full-screen collider one depth below FrontObj's panel so it catches clicks aimed
	/// at anything behind that panel. For example, panel depth 10 gives collider depth 9. If
	/// FrontObj has no UIPanel, nothing changes, including the active state.
	/// </summary>
	public void SetBGCollider(GameObject FrontObj,bool ActivDeactiv)
	{
		if(FrontObj.GetComponent<UIPanel>())
		{
			BGCollider.GetComponent<UIPanel>().depth = FrontObj.GetComponent<UIPanel>().depth -1;
			BGCollider.SetActive(ActivDeactiv);
		}

	}

	//////// High Score Popup

	IEnumerator HighScorePopIn()	
	{
		
		// The panel opens 3.5 s after Update detects the high score. The collider is placed
		// beneath the panel first.
		yield return new WaitForSeconds (3.5f);
		SetBGCollider( HighScorePanel,true);
		SpringPanel.Begin( HighScorePanel,new Vector3(0,0,0),5f);
		
	}
	/// <summary>
	/// Moves the collider back under the level-complete panel and slides the high-score panel off
	/// to x = 1500.
	/// </summary>
	public void HighScoreHide()
	{
		SetBGCollider( GameObject.Find("LevelComplete"),true);
		SpringPanel.Begin( HighScorePanel,new Vector3(1500,0,0),5f);
	}

	public void LeaderBoardSubmit()
	{
	}
	public void HighScore_Submit()
	{
		SetBGCollider( GameObject.Find("LevelComplete"),true);
		HighScoreYesPress=true;
		LeaderBoardSubmit();
		// The score is saved under HighScore plus the level number. finalScore is rounded through
		// its F0 text, so 1234.6 becomes 1235.
		PlayerPrefs.SetInt("HighScore"+LevelPass.CurrLevelNumb.ToString(), int.Parse(LevelPass.finalScore.ToString("F0")));
		SpringPanel.Begin( HighScorePanel,new Vector3(1500,0,0),5f);
	}
	
	public void HighScore_No()
	{
		HighScoreHide();
	}

	public void SettingsButton()
	{
	}


	//// Pause Panel /////

	public void PauseIn()
	{
		SetBGCollider( PausePanel,true);
		// An open panel rests at the origin, and a closed one at x = 1500.
		SpringPanel.Begin( PausePanel,new Vector3(0,0,0),5f);
	}

	public void PauseOut()
	{
		SetBGCollider( PausePanel,false);
		SpringPanel.Begin( PausePanel,new Vector3(1500,0,0),5f);
	}

	/// Time Up Panel ////

	public void TimUpPanel_In()
	{
		SetBGCollider( TimeUpPanel,true);
		// Hides the pause button so the game cannot be paused behind the time-up panel.
		PauseButt.SetActive(false);
		SpringPanel.Begin( TimeUpPanel,new Vector3(15f,0,0),5f);
	}

	public void TimUpPanel_Hide()
	{
		SetBGCollider( TimeUpPanel,false);
		// The time-up panel is hidden by dropping it to y = -400 instead of sliding it sideways.
		SpringPanel.Begin( TimeUpPanel,new Vector3(15f,-400,0),5f);
	}


	/// EXIT PANEL ///////

	public void ExitPannelIn()
	{
		SetBGCollider( ExitPanel,true);
		SpringPanel.Begin( ExitPanel,new Vector3(0f,-10.44f,0),5f);
		
		// Sets both flags so that Update's Escape handling and LevelPass both treat the exit panel
		// as open.
		GuiEvents.IsExitPopUp=true;


		LevelPass.ExitPopUp = true;
	}
	
	public void Exit_ExitButt()
	{
		Application.Quit ();
	}
	
	public void LevelEntering()
	{
	}
	
	public void Exit_CancelButt()
	{
		// The flags clear 0.3 s later. An Escape pressed while the panel slides out therefore
		// calls this method again instead of reopening the panel.
		StartCoroutine("WaitAndChangFlag_EXitpopup");
		SetBGCollider( ExitPanel,false);
		SpringPanel.Begin( ExitPanel,new Vector3(1500f,0,0),5f);

	}
	IEnumerator WaitAndChangFlag_EXitpopup()
	{
		yield return new WaitForSeconds (.3f);
		GuiEvents.IsExitPopUp=false;
		LevelPass.ExitPopUp = false;
	}
	
	public void NextLevel()
	{
		// Level14 is the last level, so it returns to HomePage. Any other level stores
		// LevelPass.NextLevel under LevelNumbLoad for the loading screen.
		if(Application.loadedLevelName!="Level14")
		{
			PlayerPrefs.SetInt("LevelNumbLoad",LevelPass.NextLevel);
			Application.LoadLevel("LoadingScreen");

		}
		else
		{
			Application.LoadLevel("HomePage");
		}
	}
	
	// Start Button
	public void PlayButton()
	{
	}
	public void MousePosOnMouse_OnHover()
	{

		IsMouseOnPause=true;
		print ("Hover Over"+IsMouseOnPause);
	}
	public void MousePosOnMouse_OUTHover()
	{

		IsMouseOnPause=false;
		print ("Hover Out"+IsMouseOnPause);

	}

	public void RetryButton()
	{
		// Application.LoadLevel switches scenes only at the end of the frame, so the hide call
		// below still runs against this scene's panel.
		Application.LoadLevel(Application.loadedLevel);
		TimUpPanel_Hide();
	}
	public void StartButton()
	{
		LevelEntry.DoorsOpen=true;
		LevelEntry.startDisplay=false;
		MenuPanel.GetComponent<UIPanel>().enabled=false;
	
	
	}
	public void ContinueButton()
	{
		// Loads by build index, using the value saved under LevelsComplete; that value is 0 when
		// nothing was stored.
		Application.LoadLevel(continuelevel);
		GameObject.Find("Main Camera").GetComponent<AudioSource>().mute=true;
	}
	public void LevelsButton()
	{
		Application.LoadLevel("LevelSelectionScreen");

	}
	
	public void MusicButton()
	{
		// Flips the stored flag between 0 and 1, where 0 plays the music and 1 mutes it. For
		// example, a stored 0 becomes 1 and the music mutes.
		PlayerPrefs.SetInt("Music",1-PlayerPrefs.GetInt("Music"));
		GameObject.Find("AudioBg").GetComponent<AudioSource>().mute=PlayerPrefs.GetInt("Music")==1;
		if (PlayerPrefs.GetInt("Music")==0)
			GameObject.Find("AudioBg").GetComponent<AudioSource>().Play();
	}
	public void MuteButton()
	{
		// Uses the same 0/1 flip under Speaker, applied to the camera's AudioSource.
		PlayerPrefs.SetInt("Speaker",1-PlayerPrefs.GetInt("Speaker"));
		GameObject.Find("Main Camera").GetComponent<AudioSource>().mute=PlayerPrefs.GetInt("Speaker")==1;
	}
	public void HomeButton()
	{
		Application.LoadLevel("HomePage");

	}


	/// <summary>
	/// Unity calls this with true when the application is paused, such as when it moves to the
	/// background. A level that is already complete is left unpaused.
	/// </summary>
	void OnApplicationPause(bool PauseState)
	{
		if (PauseState && !LevelPass.LevelComplete) 
		{
			LevelPass.isPaused=true;
			PauseIn();
		}
	}

	
	/////// Pause Button //////
	
	public void PauseButton()
	{
		Toggle();
	}
	/// <summary>
	/// Pausing takes effect at once. Resuming slides the panel out immediately but clears isPaused
	/// only after WaitToPlay's half-second delay.
	/// </summary>
	public void Toggle()
	{
		if(!LevelPass.isPaused)
		{
			LevelPass.isPaused=true;
			PauseIn();
		}
		else
		{
			StartCoroutine("WaitToPlay");
			PauseButt.GetComponent<UISprite>().spriteName="PauseIcon";
			PauseOut();
		}
	}

	/// <summary>
	/// Start Popup Start
	/// </summary>
	
	public void StartPopUpIn()
	{
		// IsStartPopupIn blocks Escape handling until WaitToPlay runs after the play button is
		// pressed.
		IsStartPopupIn=true;
		SetBGCollider(StartPopup,true);
		
		
		SpringPanel.Begin( StartPopup,new Vector3(0,0,0),5f);
		LevelPass.isPaused=true;
		
	}
	
	/// <summary>
	/// Shared by resuming and by closing the start popup. After 0.5 s it clears both flags and
	/// deactivates the background collider directly.
	/// </summary>
	IEnumerator WaitToPlay()
	{
		yield return new WaitForSeconds (0.5f);		
		IsStartPopupIn=false;	
		LevelPass.isPaused=false;
		BGCollider.SetActive(false);
	}
	public void StartPopUpOut()
	{
		SpringPanel.Begin( StartPopup,new Vector3(1200,0,0),5f);

		LevelNo.text=(LevelPass.levelNumber+1).ToString();
		StartCoroutine("WaitToPlay");
	}


	/// <summary>
	/// Both answers do the same thing: they spring the Greetings panel off to x = 1200.
	/// </summary>
	public void FB_Share()
	{
		

		SpringPanel.Begin( Greetings,new Vector3(1200,0,0),8f);
	}
	public void FB_Dont_Share()
	{
		SpringPanel.Begin( Greetings,new Vector3(1200,0,0),8f);
	}

}
