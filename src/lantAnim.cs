using UnityEngine;

public class lantAnim : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Requested every frame, so float resumes whenever something stops it.
		animation.Play("float");
	}
}
