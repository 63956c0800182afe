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
		}
		if (Input.GetKeyDown(KeyCode.S))
		{
			MoveOutwards = true;
		}
		if (MoveInwards == true)
		{
			transform.position = Vector3.Lerp(fromPos, toPos, 5*Time.deltaTime);
		}
		if (MoveOutwards == true)
		{
			transform.position = Vector3.Lerp(toPos, fromPos, 5*Time.deltaTime);
		}
	}
}
