using UnityEngine;

public class FanRotMov : MonoBehaviour {
	
	
	public float ang0;
	public float speed;
	public int Sign = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// Set every frame, so FanRotAnim always runs at one fifth speed.
		animation["FanRotAnim"].speed = .2f;
	}
}
