using UnityEngine;

/// <summary>
/// Counts the level's time down while play is on; at 0 the game is over.
/// </summary>
public class GameTimer : MonoBehaviour
{
	public static string timetext;
	public float levelTime = 60f;
	float timeLeft;

	// Set in Awake, so that GuiEvents.Start reads this level's time.
	void Awake ()
	{
		timeLeft=levelTime;
		timetext=((int)timeLeft).ToString();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(LevelPass.isPaused || LevelPass.LevelComplete || LevelPass.Gameover)
			return;

		timeLeft-=Time.deltaTime;
		if(timeLeft<=0)
		{
			timeLeft=0;
			LevelPass.Gameover=true;
		}
		timetext=((int)timeLeft).ToString();
	}
}
