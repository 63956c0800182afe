using UnityEngine;

public class RateUsObj : MonoBehaviour 
{
	public static bool isShowRateUs = false;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	// Use this for initialization
	void Start () 
	{
		// A missing key reads as 0, so only a stored 1 shows the prompt.
		if (PlayerPrefs.GetInt("RateRemind") == 1)
		{
			isShowRateUs = true;
		}
		else
		{
			isShowRateUs = false;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
