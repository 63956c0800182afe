/*
 * On any collision this object releases every rocket in RoketOneTim: each is unparented, its two
 * particle renderers are shown, its RocketMove is enabled and it is destroyed three seconds later.
 */
using UnityEngine;

public class Allmove : MonoBehaviour {
	
	public GameObject[] RoketOneTim;
	
	public bool SphereHit;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(SphereHit == true)
		{
			for(int i=0; i< RoketOneTim.Length; i++)
			{
		    	RoketOneTim[i].gameObject.transform.parent = null;
		
				RoketOneTim[i].gameObject.transform.FindChild("Rocket_Small").transform.gameObject.GetComponent<ParticleSystem>().renderer.enabled = true;
				RoketOneTim[i].gameObject.transform.FindChild("Rocket_Small").transform.GetChild(0).transform.gameObject.GetComponent<ParticleSystem>().renderer.enabled = true;
		
				RoketOneTim[i].GetComponent<RocketMove>().enabled = true;
				gameObject.GetComponent<SphereCollider>().enabled = false;
				Destroy(RoketOneTim[i],3.0f);
				// Clearing the flag and disabling the component here, inside the loop, do not stop
				// the loop, so every rocket is still released in that frame.
				SphereHit = false;
				this.enabled = false;
			}
		}
	}

	void OnCollisionEnter(Collision hit)
	{
		SphereHit = true;
	}
}
