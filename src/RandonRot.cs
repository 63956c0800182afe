using UnityEngine;

public class RandonRot : MonoBehaviour 
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Fixed degrees per frame, so spin speed follows the frame rate.
		transform.Rotate(2,0,2);
	}
}
