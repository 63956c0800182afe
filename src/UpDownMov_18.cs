using UnityEngine;

public class UpDownMov_18 : MonoBehaviour 
{
	public float upDown;
	public float t;
	public float speed;
	public float hightDiv;
	public float Dir;

	// Use this for initialization
	
	void Start () 
	{
		t=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Moves only at normal time scale, so a pause (0) or slow motion freezes it.
		if(Time.timeScale == 1f)
		{
		t+= Time.deltaTime*speed;
		upDown = Mathf.Sin(t)/hightDiv;
		transform.Translate((Vector3.up)* upDown * Dir);
		
		}
	}
}
