/*
 * Works out the next level number from the current scene's name and switches on the UISprite of
 * the object named "Number" plus that number; from 10 upward it also switches on that object's
 * child sprite named "Number".
 */
using UnityEngine;

public class NumberSelect : MonoBehaviour 
{
	string LevelNames;
	int numb;

	// Use this for initialization
	void Start () 
	{
		// Skips the first five characters of the scene name, parses the rest and adds one, so a
		// name whose remaining characters are "7" gives 8.
		numb = (int.Parse(Application.loadedLevelName.Substring(5, Application.loadedLevelName.Length - 5)) + 1);
		print(LevelPass.CurrLevelNumb);
		if (numb < 10)
		{
			GameObject.Find("Number" + numb).GetComponent<UISprite>().enabled = true;
		}
		else
		{
			GameObject.Find("Number" + numb).GetComponent<UISprite>().enabled = true;
			GameObject.Find("Number" + numb + "/Number").GetComponent<UISprite>().enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
