using UnityEngine;

public class RocketMove : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	void FixedUpdate () 
	{
		// Moves 55 units per second along local up, in fixed steps.
		transform.Translate(Vector3.up*Time.deltaTime*55);
	}
}
