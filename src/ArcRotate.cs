using UnityEngine;

public class ArcRotate : MonoBehaviour {
	
	public float rotSpeed;
	public int rotAngle;
	public Vector3 MyDirection;
	
	public Vector3 MyRotation;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Each axis swings by MyDirection times rotAngle around MyRotation; direction (0,1,0) with
		// angle 30 swings y between -30 and +30.
		transform.localEulerAngles = MyDirection*Mathf.Sin(Time.time*rotSpeed)*rotAngle + MyRotation;

	}
}
