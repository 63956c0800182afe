using UnityEngine;

public class fruitNewGo : MonoBehaviour 
{
	public GameObject launchPos;
	public GameObject targetPos;
	// Use this for initialization
	
	void Start () 
	{
		// Both paths begin at this object's name, so renaming it breaks the lookups.
		launchPos = GameObject.Find(gameObject.name + "/CannonPoint/PIPE/FruitShoot");
		targetPos = GameObject.Find(gameObject.name + "/ffp");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
