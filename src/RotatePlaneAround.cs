using UnityEngine;

public class RotatePlaneAround : MonoBehaviour 
{
	public Vector3 MyDirection;
	public Vector3 MyRotation;
	
	// Use this for initialization
	
	public float rotSpeed;
	public int rotAngle;
	void Start () 
	{
		MyRotation = new Vector3(-60,0,0);
		rotSpeed = 5;
		rotAngle = 60;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Swings by ±rotAngle around MyRotation along MyDirection; with a unit axis, the defaults
		// span -120 to 0 degrees, with a period of about 1.26 s.
		transform.localEulerAngles = MyDirection * Mathf.Sin(Time.time*rotSpeed)*rotAngle + MyRotation;
		
	}
}
