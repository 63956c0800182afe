using UnityEngine;

/// <summary>
/// Moves the arrow by hand, not by physics. It starts at 60 units/s along forward and loses 2
/// units/s of vertical speed each second.
/// </summary>
public class ArrowShootScript : MonoBehaviour {
	public Vector3 direction;
	Vector3 velocity = Vector3.zero;
	Vector3 newPos = Vector3.zero;
	Vector3 oldPos = Vector3.zero;
	
	
	
	public Vector3 dir;
	public Transform arrowRotation;
	public float speed;
	public float forceToApply;
	public float arrowGravity;
	public float dist;
	GameObject follow;
	
	// Use this for initialization
	void Start () {
		speed = 60.0f;
		forceToApply = 2000;
		arrowGravity = 2.0f;
		
		newPos = transform.position;
		oldPos = newPos;
		
		velocity = speed*transform.forward;	
		arrowRotation = transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		//Continously ading velocity to our Vector3 newPos;
		newPos += (velocity + direction)*Time.deltaTime;
		
		// Direction of this frame's step, turned into a unit vector for LookRotation.
		dir = newPos - oldPos;
		
		dist = dir.magnitude;
		
		dir/=dist;
		
		
		//Saving our transform.position in old posittion of type Vector3
		oldPos = transform.position;
		
		//Next we again assigning our objects transform position to newPos
		transform.position = newPos;
		
		velocity.y -=  arrowGravity * Time.deltaTime;
		
		//Next step is to rotate the arrows in accordance with its direction.
		arrowRotation.transform.rotation = Quaternion.LookRotation(dir);
		
		}
	
}
