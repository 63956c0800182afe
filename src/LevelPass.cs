using UnityEngine;

/// <summary>
/// One in every level scene: holds the level's state that the other scripts read through the statics,
/// and completes the level once every target is hit.
/// </summary>
public class LevelPass : MonoBehaviour
{
	public static bool Gameover;
	public static bool ExitPopUp;
	public static bool levelPassed;
	public static bool isPaused;
	public static bool IsHighScore;
	public static bool LevelComplete;
	public static int no_of_Arrows;
	public static int no_of_Hitted_Targets;
	public static int no_of_Targets;
	public static int fivehundscorebonus;
	public static int levelNumber;
	public static int CurrLevelNumb;
	public static int NextLevel;
	public static float score;
	public static float accuracyScore;
	public static float timeBonusScore;
	public static float finalScore;

	public int targets;

	// Set in Awake, so that the level's state is there before any other script's Start reads it.
	void Awake ()
	{
		levelNumber=int.Parse(Application.loadedLevelName.Substring(5));
		CurrLevelNumb=levelNumber;
		NextLevel=levelNumber+1;
		no_of_Targets=targets;
		no_of_Arrows=0;
		no_of_Hitted_Targets=0;
		fivehundscorebonus=0;
		score=0;
		accuracyScore=0;
		timeBonusScore=0;
		finalScore=0;
		Gameover=false;
		ExitPopUp=false;
		levelPassed=false;
		isPaused=false;
		IsHighScore=false;
		LevelComplete=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		GuiEvents.TotLanternsLeft=no_of_Targets-no_of_Hitted_Targets;

		if(levelPassed || Gameover)
			return;

		if(no_of_Hitted_Targets>=no_of_Targets || LevelComplete)
		{
			levelPassed=true;
			LevelComplete=true;
			// Hits per arrow on a thousand-point scale, and ten points a second left on the clock.
			if(no_of_Arrows>0)
				accuracyScore=1000f*no_of_Hitted_Targets/no_of_Arrows;
			timeBonusScore=10f*int.Parse(GameTimer.timetext);
			finalScore=score+accuracyScore+timeBonusScore;
			// The menu's kept NeverDestroyed adds up the completed levels' final scores.
			GameObject keeper=GameObject.Find("NeverDestroyed");
			if(keeper!=null)
				keeper.GetComponent<NeverDestroyed>().overallScrore+=finalScore;
			if(finalScore>PlayerPrefs.GetInt("HighScore"+CurrLevelNumb))
				IsHighScore=true;
			// The next level's build index, which the menu's ContinueButton loads.
			PlayerPrefs.SetInt("LevelsComplete",Application.loadedLevel+1);
			SpringPanel.Begin(GameObject.Find("LevelComplete"),new Vector3(0,0,0),5f);
			GuiEvents.Instance.LevelCompltPanelImpact();
		}
	}
}
