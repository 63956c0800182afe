/*
 * Runs a scene from the child counts of scene objects. It plays the StayCalm animation until the
 * shield is hit, then plays fullAnim once. It opens a chain of three swinging doors once the
 * shield is down to one child. It turns on the side particles and WalaTriggering when Door3's
 * parent is down to one child. It shows the final fire when one target remains.
 */
using UnityEngine;

public class RavanAnim : MonoBehaviour 
{
	public GameObject Myshield;
	public GameObject MyRocketholder;
	public GameObject HundWalapart;
	public GameObject parInsta;
	public GameObject leftWala;
	public GameObject rightWala;
	public GameObject BigFire;
	public GameObject FinalFireNarakasura;

	public GameObject[] Doors;

	public int number;
	public bool isShieldHit;
	public bool isDoorOpen;
	public bool Onetimer;
	public bool OneTimAnimTrig_Full;
	public bool OneTimAnimTrig_Calm;
	public bool OnetimerFinalFire;
	// Use this for initialization
	void Start () 
	{
		// The objects are looked up before they are deactivated, because GameObject.Find does not
		// return inactive objects.
		leftWala = GameObject.Find("WalaLeft/100_Wala_Particle");
		rightWala = GameObject.Find("WalaRight/100_Wala_Particle");
		leftWala.SetActive(false);
		rightWala.SetActive(false);
		
		FinalFireNarakasura = GameObject.Find("Big_Fire");
		FinalFireNarakasura.SetActive(false);
		
		Onetimer = true;
		OnetimerFinalFire = false;
		
		isShieldHit = false;
		Myshield = GameObject.Find("Shield");
		
		MyRocketholder = GameObject.Find("char:polySurface1/char:polySurface6");
		
		HundWalapart = Resources.Load("100_Wala_Particle") as GameObject;
		Doors = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Doors[0] to Doors[2] hold Door1 to Door3, in that order.
			Doors[i] = GameObject.Find("Door" + (i+1));
		}
		
		OneTimAnimTrig_Full = false;
		OneTimAnimTrig_Calm = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (isShieldHit && OneTimAnimTrig_Full == false)
		{
			animation.Play("fullAnim");
			OneTimAnimTrig_Full = true;
		}
		
		// isShieldHit starts false, so StayCalm plays on the first frame; each animation plays
		// once only, guarded by its own flag.
		if (isShieldHit == false && OneTimAnimTrig_Calm == false)
		{
			animation.Play("StayCalm");
			OneTimAnimTrig_Calm = true;
		}
		
		// Onetimer makes this run once: the side particles and the WalaTrigger script are enabled
		// the first time Door3's parent holds a single child.
		if (Doors[2].transform.parent.transform.childCount == 1 && Onetimer == true)
		{
			leftWala.SetActive(true);
			rightWala.SetActive(true);
			GameObject.Find("WalaTrigger").GetComponent<WalaTriggering>().enabled = true;
			
			Onetimer = false;
		}
		
		// When the shield is down to one child, its parent stops rotating and both flags are set;
		// nothing here clears them again.
		if (Myshield.transform.childCount == 1)
		{
			Myshield.transform.parent.GetComponent<PlaneRotate>().enabled = false;

			isShieldHit = true;
			isDoorOpen = true;
		}
			
		// This fires once, when hits reach the target count minus one, for example after 4 hits
		// out of 5 targets.
		if (LevelPass.no_of_Hitted_Targets == LevelPass.no_of_Targets - 1 && OnetimerFinalFire == false)
		{
			FinalFireNarakasura.SetActive(true);
			OnetimerFinalFire = true;
		}
		
		// The doors are checked from Door1 to Door3, and the first whose parent has a single child
		// decides. Door1 stops every door. Door2 swings only Door1, and only once the rocket
		// holder is empty. Door3 swings only Door2. Otherwise Door3 swings. Each door that is
		// stopped is set back to zero angles.
		if (isDoorOpen == true)
		{
			print(MyRocketholder.transform.childCount);
			if (Doors[0].transform.parent.transform.childCount == 1)
			{
				Doors[0].GetComponent<RotatePlaneAround>().enabled = false;
				Doors[1].GetComponent<RotatePlaneAround>().enabled = false;
				Doors[2].GetComponent<RotatePlaneAround>().enabled = false;

				Doors[2].transform.localEulerAngles = new Vector3(0, 0, 0);
				Doors[1].transform.localEulerAngles = new Vector3(0, 0, 0);
				Doors[0].transform.localEulerAngles = new Vector3(0, 0, 0);
			}
			else if (Doors[1].transform.parent.transform.childCount == 1 && MyRocketholder.transform.childCount <= 0)
			{
				Doors[2].GetComponent<RotatePlaneAround>().enabled = false;
				Doors[1].GetComponent<RotatePlaneAround>().enabled = false;
				Doors[0].GetComponent<RotatePlaneAround>().enabled = true;
				
				Doors[2].transform.localEulerAngles = new Vector3(0, 0, 0);
				Doors[1].transform.localEulerAngles = new Vector3(0, 0, 0);
			}
			else if (Doors[2].transform.parent.transform.childCount == 1)
			{
				Doors[2].GetComponent<RotatePlaneAround>().enabled = false;
				Doors[1].GetComponent<RotatePlaneAround>().enabled = true;
				Doors[0].GetComponent<RotatePlaneAround>().enabled = false;
				
				Doors[2].transform.localEulerAngles = new Vector3(0, 0, 0);
				Doors[0].transform.localEulerAngles = new Vector3(0, 0, 0);
			}
			else
			{
				Doors[2].GetComponent<RotatePlaneAround>().enabled = true;
			}
		}
	}
}
