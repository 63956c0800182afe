/*
 * Lets a scene step to a neighbouring level. The level number is parsed from the text after the
 * five-character Level prefix of the scene name, and two buttons under UI Root Diwali load the
 * scene one number higher or lower.
 */
using UnityEngine;

public class GuiNewEvents : MonoBehaviour {
	public int currentLevelNumber;
	public int tempNum;
	// Use this for initialization
	void Start () 
	{


		if (currentLevelNumber<9) 
		{
			currentLevelNumber=int.Parse(Application.loadedLevelName.Substring(5,Application.loadedLevelName.Length-5));
		}
		else if(currentLevelNumber>9)
		{
			currentLevelNumber=int.Parse(Application.loadedLevelName.Substring(5,Application.loadedLevelName.Length-5));
		}

		GameObject.Find("UI Root Diwali/Nextlevel").GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(this,"Nextlevel"));
		GameObject.Find("UI Root Diwali/Prevlevel").GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(this,"Prevlevel"));
	}

	// Update is called once per frame
	void Update ()
	{
		if (currentLevelNumber<9) 
		{
			currentLevelNumber=int.Parse(Application.loadedLevelName.Substring(5,Application.loadedLevelName.Length-5));
		}
		else if(currentLevelNumber>9)
		{
			currentLevelNumber=int.Parse(Application.loadedLevelName.Substring(5,Application.loadedLevelName.Length-5));
		}
		print (currentLevelNumber);



	}

	/// <summary>
	/// For example, in Level3 this loads Level4, and Prevlevel loads Level2.
	/// </summary>
	public void Nextlevel()
	{
		currentLevelNumber++;
		Application.LoadLevel("Level"+currentLevelNumber);
	}
	public void Prevlevel()
	{
		currentLevelNumber--;
		Application.LoadLevel("Level"+currentLevelNumber);
	}


}
