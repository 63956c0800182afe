using UnityEngine;

public class AnimMale : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Called every frame, so Dance is played again whenever another clip replaces it.
		animation.Play("Dance");
	
	}
}
