using UnityEngine;

/// <summary>
/// On the menu: once the start button opens the doors, enters the first level.
/// </summary>
public class LevelEntry : MonoBehaviour
{
	public static bool DoorsOpen;
	public static bool startDisplay;

	// Update is called once per frame
	void Update ()
	{
		if(DoorsOpen)
		{
			DoorsOpen=false;
			Application.LoadLevel("Level0");
		}
	}
}
