using UnityEngine;

public class PenduRotLevel17 : MonoBehaviour {
	
	
	public float ang0;
	public float speed;
	public int Sign = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Swings ±70° about x around ang0; Sign -1 mirrors the swing, and one cycle takes 2π/speed
		// seconds.
		transform.rotation = Quaternion.Euler(Mathf.Sin(Time.time*speed)*70.0f*Sign + ang0,0.0f,0.0f);
	}
}
