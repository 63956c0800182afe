using UnityEngine;
using System.Collections;

public class BallInstanciation : MonoBehaviour
{
	
	public bool startInsall;
	public GameObject BallInstall;
	public GameObject MyBall;
	
	private int BallNumber;
	private int instaCount;
	
	public Vector3 startPos;
    /// <summary>
    /// Shared by every cannon: each one points it at its own ffp just before it spawns a ball, whose
    /// BallProjectile reads it in Awake.
    /// </summary>
    public static Transform Target;

	// Use this for initialization
	void Start ()
	{
		startInsall = true;
		startPos = GameObject.Find(this.gameObject.name+"/CannonPoint/PIPE/FruitShoot").transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{
			// The coroutine clears startInsall at once, so only one ball spawns every 2 seconds.
			if(startInsall)
		  {
             Target = GameObject.Find(this.gameObject.name + "/ffp").transform;
		     BallInstall = (GameObject)Instantiate(MyBall,startPos,MyBall.transform.rotation);
			 BallInstall.gameObject.name = MyBall.name+BallNumber;
		     BallNumber++;
		     StartCoroutine(WaitforInstall());
	      }
	}	
	
	IEnumerator WaitforInstall()
	{
		startInsall = false;
		yield return new WaitForSeconds(2.0f);
		startInsall = true;
		
	}
}
