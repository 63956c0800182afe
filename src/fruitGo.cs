using UnityEngine;

public class fruitGo : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnTriggerExit(Collider other) 
	{
		// Fruit is removed at once; ground loses its collider now and the object one second later.
		if (other.gameObject.tag == "Fruit")
		{
			Destroy(other.gameObject);
		}
		
		if (other.gameObject.tag == "Ground")
		{
			Destroy(other.gameObject.collider);
			Destroy(other.gameObject,1);
		}
	}
}
