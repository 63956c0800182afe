/*
 * Spins the object each physics step around rotDirection, scaled by rotSpeed per second.
 */
using UnityEngine;

public class PlaneRotate : MonoBehaviour 
{
	public Vector3 rotDirection;	
	public float rotSpeed;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	void FixedUpdate () 
	{
		transform.Rotate(rotDirection*Time.deltaTime*rotSpeed);
	}
}
