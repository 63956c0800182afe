using UnityEngine;

/// <summary>
/// Fields only; Start and Update do nothing.
/// </summary>
public class UpDownMovBox_18 : MonoBehaviour 
{
	public float speed;
	public float Height;
	public float yCenter;
	public float yval;
	public float timer;
	public bool onetime;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
