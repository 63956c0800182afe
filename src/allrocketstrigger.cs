/*
 * Watches the child counts of its Body and AllRocketLauncher children. An empty Body swings both
 * doors through ArcRotate and enables the launcher's sphere collider. Otherwise the doors stop and
 * are straightened, and the collider is disabled. One child in the launcher stops the doors again
 * after the first block.
 */
using UnityEngine;

public class allrocketstrigger : MonoBehaviour 
{
	public GameObject rockChecker;
	public GameObject allRocketsTrigger;
	public GameObject LeftDoor;
	public GameObject RightDoor;
	public bool DoorsOpen;
	// Use this for initialization
	void Start () 
	{
		DoorsOpen = false;
		// FindChild only searches direct children, and if a name is missing it returns null, so
		// the .transform call throws.
		LeftDoor = transform.FindChild("DoorL").transform.gameObject;
		RightDoor = transform.FindChild("DoorR").transform.gameObject;
		rockChecker = transform.FindChild("Body").transform.gameObject;
		allRocketsTrigger = transform.FindChild("AllRocketLauncher").transform.gameObject;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (rockChecker.transform.childCount <= 0)
		{
			LeftDoor.GetComponent<ArcRotate>().enabled = true;
			RightDoor.GetComponent<ArcRotate>().enabled = true;
			allRocketsTrigger.GetComponent<SphereCollider>().enabled = true;
		}
		else if (rockChecker.transform.childCount > 0)
		{
			LeftDoor.GetComponent<ArcRotate>().enabled = false;
			LeftDoor.transform.localEulerAngles = new Vector3(0,0,0);
			
			RightDoor.GetComponent<ArcRotate>().enabled = false;
			RightDoor.transform.localEulerAngles = new Vector3(0,0,0);
			
			allRocketsTrigger.GetComponent<SphereCollider>().enabled = false;
		}
		
		// This runs after the first block, so a single child in the launcher closes the doors even
		// while Body is empty; the collider stays enabled.
		if (allRocketsTrigger.transform.childCount == 1)
		{
			LeftDoor.GetComponent<ArcRotate>().enabled = false;
			LeftDoor.transform.localEulerAngles = new Vector3(0,0,0);
			
			RightDoor.GetComponent<ArcRotate>().enabled = false;
			RightDoor.transform.localEulerAngles = new Vector3(0,0,0);
		}
	}
}
