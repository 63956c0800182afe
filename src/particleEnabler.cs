/*
 * On objects named ThreeShots or SevenShots, it hides the matching child particle at start and
 * shows it after any collision.
 */
using UnityEngine;

public class particleEnabler : MonoBehaviour 
{
	public GameObject shotPart;
	
	public bool ParticleHitter;
	public bool Onetime;
	
	// Use this for initialization
	void Start () 
	{
		Onetime = true;
		
		// For any other name shotPart keeps whatever was assigned in the Inspector.
		if (gameObject.name == "ThreeShots")
		{
			shotPart = transform.FindChild("3_Shot_Particle_01").transform.gameObject;
			shotPart.SetActive(false);
		}
		if (gameObject.name == "SevenShots")
		{
			shotPart = transform.FindChild("7_Shot_Particle_01").transform.gameObject;
			shotPart.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// ParticleHitter is never cleared, so SetActive runs every frame after the first
		// collision.
		if (ParticleHitter == true)
		{
			shotPart.SetActive(true);
			Onetime = false;
		}
	}

	void OnCollisionEnter(Collision hit)
	{
		ParticleHitter = true;
	}
}
