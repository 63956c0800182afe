using UnityEngine;

public class PendulumFun : MonoBehaviour 
{
	public Animator pendulum;
	float timer;
	public float startTime;
	public bool ischeck;

	// Use this for initialization
	void Start () 
	{
		pendulum = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		timer += Time.deltaTime;

		// Sets the Start bool once after startTime seconds; ischeck blocks any repeats.
		if (timer > startTime && ischeck == false)
		{
			pendulum.SetBool("Start", true);
			ischeck = true;
		}
	}
}
