/*
 * Runs a scene in phases taken from child counts. It idles while the shield holds more than one
 * child, and plays HandMove while the shield is down and more than ten bombs remain. It plays
 * Heads once ten or fewer bombs remain. When the static HeadCount reaches 9, the door toggles on
 * and off for 20 seconds. After that, unless the door's parent is down to one child, the heads are
 * shown again and the cycle restarts. The side particles and the final fire come on once each, as
 * in the other boss script.
 */
using UnityEngine;

public class RavanasuraAnim : MonoBehaviour 
{
	public GameObject[] Heads;
	public GameObject shield;
	public GameObject door;
	public GameObject AllBombs;
	public GameObject FinalFireRavanasura;
	public GameObject RaavanasuraHead;
	public GameObject WalaTrigg;
	
	public GameObject parInsta;
	public GameObject leftWala;
	public GameObject rightWala;
	public GameObject BigFire;
	
	public float timerRavana;
	public float innerTimerr;
	public static int HeadCount;
	public static int HitsRavana;
	public static int HitsToHeadAnim;
	public bool HeadAnim;
	public bool HandAnim;
	public bool IdleAnim;
	public bool OTAS;
	public bool OTAH;
	public bool OTAHa;
	public bool startIT;
	public bool OnetimerFinalFire;
	public bool OneTimer;
	// Use this for initialization
	void Start () 
	{
		OnetimerFinalFire = false;
		OneTimer = true;
		OTAS = true;
		OTAH = true;
		OTAHa = true;
		HitsRavana = 0;
		HitsToHeadAnim = 9;
		HeadCount = 0;
		timerRavana = 0.0f;
		shield = GameObject.Find("Shield");
		door = GameObject.Find("Door");
		AllBombs = GameObject.Find("AllBombs");
		RaavanasuraHead = GameObject.Find("char:polySurface12");
		
		
		leftWala = GameObject.Find("WalaLeft/100_Wala_Particle");
		rightWala = GameObject.Find("WalaRight/100_Wala_Particle");
		
		FinalFireRavanasura = GameObject.Find("Raavanasura/Big_Fire");
		
		WalaTrigg = GameObject.Find("WalaTrigger");
		
		FinalFireRavanasura.SetActive(false);
		leftWala.SetActive(false);
		rightWala.SetActive(false);
		FinalFireRavanasura.SetActive(false);
		
		// Heads[0] to Heads[8] hold char:polySurface13 to char:polySurface21; the loop index minus
		// 13 gives the slot.
		Heads = new GameObject[9];
		for (int i = 13; i < 22; i++)
		{
			Heads[i-13] = GameObject.Find("char:polySurface" + i);
		}
	}
	
	void FixedUpdate ()
	{
		timerRavana += Time.deltaTime;
		print(HeadCount);
		// These checks run in order, so ten or fewer bombs always ends with HeadAnim set, whatever
		// the shield count.
		if (shield.transform.childCount > 1)
		{
			IdleAnim = true;			
		}
		if (shield.transform.childCount <= 1 && AllBombs.transform.childCount > 10)
		{
			IdleAnim = false;
			HandAnim = true;
		}
		if(AllBombs.transform.childCount <= 10)
		{
			IdleAnim = false;
			HandAnim = false;
			HeadAnim = true;
		}
		
		
		if (IdleAnim == true && OTAS == true)
		{
			animation.Play("Stay");
			OTAS = false;
		}
		
		// Play is called on every physics step while this holds, until the heads branch clears
		// OTAHa.
		if (HandAnim == true && OTAHa == true)
		{
			animation.Play("HandMove");
			shield.GetComponent<PlaneRotate>().enabled = false;
		}
		
		// Heads plays once; OTAH is only set back to true by the reset path below.
		if (HeadAnim == true && OTAH == true)
		{
			OTAHa = false;
			
			animation.Play("Heads");
			HeadAnim = false;
			OTAH = false;
		}
		
		if (HeadCount == 9)
		{
			startIT = true;
		}
		
		if (startIT)
		{
			innerTimerr += Time.deltaTime;
		}
		
		// The timer is truncated to whole seconds. At 0.5 it gives 0, which is even, so the door
		// is enabled. At 1.3 it gives 1, which is odd, so the door is disabled and straightened.
		// The door therefore alternates each second. A value of exactly 20 matches neither branch.
		if (innerTimerr > 0.0f && innerTimerr < 20.0f)
		{
			if ((int)innerTimerr%2 == 0)
			{
				door.GetComponent<FinalDoorOpen>().enabled = true;
			}
			else
			{
				door.GetComponent<FinalDoorOpen>().enabled = false;
				door.transform.localEulerAngles = new Vector3(0, 0, 0);
			}
		}
		else if (innerTimerr > 20.0f)
		{
			// With a single child left under the door's parent, the heads stay off. Otherwise
			// heads, renderers and colliders are restored, HandMove holds its last frame, and the
			// counters restart.
			if (door.transform.parent.gameObject.transform.childCount == 1)
			{
				OTAH = false;
				HeadAnim = false;
			}
			else
			{
				OTAH = true;
				door.GetComponent<FinalDoorOpen>().enabled = false;
				door.transform.localEulerAngles = new Vector3(0, 0, 0);
				startIT = false;
				for (int i = 13; i < 22; i++)
				{
					Heads[i-13].renderer.enabled = true;
					Heads[i-13].collider.enabled = true;
				}
				animation.Play("HandMove");
				animation["HandMove"].wrapMode = WrapMode.ClampForever;
				HeadCount = 0;
				innerTimerr = 0.0f;
			}
		}
		
		if (RaavanasuraHead.transform.childCount <= 1 && OneTimer == true)
		{
			leftWala.SetActive(true);
			rightWala.SetActive(true);
			WalaTrigg.GetComponent<WalaTriggering>().enabled = true;
			OneTimer = false;
		}
		
		// This shows the final fire once, when hits equal the target count minus one.
		if (LevelPass.no_of_Hitted_Targets == LevelPass.no_of_Targets - 1 && OnetimerFinalFire == false)
		{
			FinalFireRavanasura.SetActive(true);
			OnetimerFinalFire = true;
		}
	}
}
