using UnityEngine;

public class NeverDestroyed : MonoBehaviour 
{
	public float overallScrore;
	
	// Use this for initialization
	void Start()
	{
		// Keeps this object, and the overall score it holds, alive across scene loads.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (LevelPass.Gameover == true)
		{
			print("Overall Score____" + overallScrore);
		}
	}
}
