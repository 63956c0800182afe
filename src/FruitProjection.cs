/*
 * Spawns a random fruit prefab from Resources at the cannon's FruitShoot point every 1.5 seconds,
 * starting at once, and a test fruit at the local position on the A key.
 */
using UnityEngine;

public class FruitProjection : MonoBehaviour
{
	public GameObject Fruit;

	public GameObject launchpos;

	public GameObject targetpos;

	public GameObject[] fruits;

	public string FruitName = "Test_Fruit_Test";

	private void Start()
	{
		fruits = new GameObject[8];
		// The path is built from this object's name and must resolve before the first FruitCreate
		// call.
		launchpos = GameObject.Find(gameObject.name + "/CannonPoint/PIPE/FruitShoot");
		InvokeRepeating("FruitCreate", 0f, 1.5f);
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
			Fruit = Instantiate(Resources.Load("Test_Fruit_Test"), transform.localPosition, Quaternion.identity) as GameObject;
		}
	}

	public void FruitCreate()
	{
		// The integer Range excludes its maximum, so the suffix is 0, 1 or 2.
		FruitName = "Test_Fruit_Test" + Random.Range(0, 3);
		Fruit = Instantiate(Resources.Load(FruitName), launchpos.transform.position, Quaternion.identity) as GameObject;
	}
}
