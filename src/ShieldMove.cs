/*
 * Pressing A eases the object toward a point 2 units along x from where it started; pressing S
 * eases it back to the start.
 */
using UnityEngine;

public class ShieldMove : MonoBehaviour 
{
	public GameObject mShield;
	
	public bool MoveInwards = false;
	public bool MoveOutwards = false;
	public Vector3 fromPos;
	public Vector3 toPos;
	
	// Use this for initialization
	void Start () 
	{
		mShield = this.gameObject;
		fromPos = this.gameObject.transform.position;
		toPos = this.gameObject.transform.position + new Vector3(2.0f, 0.0f, 0.0f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
			MoveInwards = true;
			MoveOutwards = false;
		}
		// This check comes second, so pressing A and S in the same frame leaves S in effect.
		if (Input.GetKeyDown(KeyCode.S))
		{
			MoveOutwards = true;
			MoveInwards = false;
		}
		if (MoveInwards == true)
		{
			// Each frame covers a fixed share of the remaining gap: at 60 fps that is about 8
			// percent. The motion therefore slows as it closes in.
			transform.position = Vector3.Lerp(transform.position, toPos, 5*Time.deltaTime);
		}
		if (MoveOutwards == true)
		{
			transform.position = Vector3.Lerp(transform.position, fromPos, 5*Time.deltaTime);
		}
	}
}
