/*
 * Each frame it detaches from its parent, shows the mesh, drifts upward, and grows by 2.5 units
 * per second with the height at three quarters of the width. It then schedules its own destruction
 * two seconds ahead.
 */
using UnityEngine;

public class ScorePopUp : MonoBehaviour 
{
	public static Texture2D PopUpScore;
	public float size;

	// Use this for initialization
	
	void  Start () 
	{
		size = 0;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		size += 2.5f * Time.deltaTime;
		transform.parent = null;

		GetComponent<MeshRenderer>().enabled = true;
		transform.rotation = Quaternion.Euler(new Vector3(0,0,0));
		
		transform.Translate((Vector3.up)*1*Time.deltaTime);
		transform.localScale = new Vector3(size,size*3/4,size);;
		
		Destroy(gameObject,2);
	}
}
