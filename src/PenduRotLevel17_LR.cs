using UnityEngine;

public class PenduRotLevel17_LR : MonoBehaviour {
	
	
	public float ang0;
	public float speed;
	public int Sign = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Swings ±180° about y around ang0 while z stays at 90; Sign -1 mirrors the swing.
		transform.rotation = Quaternion.Euler(0.0f,Mathf.Sin(Time.time*speed)*180.0f*Sign + ang0,90.0f);
	}
}
