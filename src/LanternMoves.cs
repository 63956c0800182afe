using UnityEngine;

public class LanternMoves : MonoBehaviour {
	public float Position;
	public float timer;
	public int Sign;
	public float Dist;
	public Vector3 MyDirection;
	Vector3 MyPosition;
	Vector3 MyRotation;
	// Use this for initialization
	void Start () 
	{
		MyPosition = transform.localPosition;
		MyRotation = transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer+=Time.deltaTime;
		// Moves back and forth along MyDirection from the start position; PingPong keeps the
		// offset between 0 and Dist, at 1.5 units of timer per second.
		transform.localPosition = (MyDirection * Sign * Mathf.PingPong(timer*1.5f,Dist))+MyPosition;
	}


}
