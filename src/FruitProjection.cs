using System;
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
		this.fruits = new GameObject[8];
		// Looks up a path built from this object's name, so the cannon name must match its
		// hierarchy.
		this.launchpos = GameObject.Find(base.gameObject.name + "/CannonPoint/PIPE/FruitShoot");
		// The first fruit fires at once, then one every 1.5 seconds.
		base.InvokeRepeating("FruitCreate", 0f, 1.5f);
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
			this.Fruit = (UnityEngine.Object.Instantiate(Resources.Load("Test_Fruit_Test"), base.transform.localPosition, Quaternion.identity) as GameObject);
		}
	}

	public void FruitCreate()
	{
		// The integer Random.Range excludes its upper bound, so the suffix is 0, 1 or 2.
		this.FruitName = "Test_Fruit_Test" + UnityEngine.Random.Range(0, 3);
		this.Fruit = (UnityEngine.Object.Instantiate(Resources.Load(this.FruitName), this.launchpos.transform.position, Quaternion.identity) as GameObject);
	}
}
