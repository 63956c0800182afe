/*
 * Collects 128 BombPair objects under each of WalaRight and WalaLeft. It then destroys one per
 * side each time that side's timer passes 0.14 seconds, so each side clears in roughly 18 seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class WalaTriggering : MonoBehaviour
{
	public List<GameObject> CrackerzRight = new List<GameObject>();
	public List<GameObject> CrackerzLeft = new List<GameObject>();

	public float timerRight;
	public float timerLeft;

	int countRight;
	int countLeft;

	// Use this for initialization
	void Start () 
	{
		for (int i = 0; i < 128; i++)
		{
			CrackerzRight.Add(GameObject.Find("WalaRight/BombPair" + i));
			CrackerzLeft.Add(GameObject.Find("WalaLeft/BombPair" + i));
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		timerRight += Time.deltaTime;
		// The count check stops indexing once all 128 entries are used. Resetting to zero drops
		// any time beyond 0.14.
		if (timerRight > 0.14f && countRight < 128)
		{
			Destroy(CrackerzRight[countRight]);
			countRight++;
			timerRight = 0;
		}
		
		timerLeft += Time.deltaTime;
		if (timerLeft > 0.14f && countLeft < 128)
		{
			Destroy(CrackerzLeft[countLeft]);
			countLeft++;
			timerLeft = 0.0f;
		}
	}
}
