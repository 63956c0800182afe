using UnityEngine;

public class PenduRot : MonoBehaviour {
	
	
	public float ang0;
	public float speed;
	public int Sign = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Swings ±70° about z around ang0; Sign -1 mirrors the swing, and one cycle takes 2π/speed
		// seconds.
		transform.rotation = Quaternion.Euler(0.0f,0.0f,Mathf.Sin(Time.time*speed)*70.0f*Sign + ang0);
	}
}
