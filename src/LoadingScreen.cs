using UnityEngine;

/// <summary>
/// The loading screen's script: loads the level that GuiEvents.NextLevel saved under LevelNumbLoad.
/// </summary>
public class LoadingScreen : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Application.LoadLevel("Level"+PlayerPrefs.GetInt("LevelNumbLoad"));
	}
}
