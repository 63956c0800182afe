/*
 * Spawns lanterns from the four spawn points LSS1 to LSS4. Every frame the prefab type is
 * re-rolled for the current level. Once more than 3 seconds have passed, a new spawn point is
 * drawn, and a lantern spawns on the next frame once the draw differs from the previous point.
 * Each lantern gets a random speed and is destroyed after 15 seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class LanternTrigger : MonoBehaviour 
{

	public List<Vector3> lantPosi=new List<Vector3>();
	public GameObject[] Lanterns=new GameObject[3];
	public int prevRandNumber;
	public float partTimer;
	public bool oneTimer;
	public int RandNumber;
	public int randSpeed;
	public int rand2Number;
	public GameObject instaLanta;
	public Vector3[] crackPots;
	// Use this for initialization
	void Start () 
	{
		oneTimer=true;
		Lanterns[0]=(GameObject)Resources.Load("Lantern0");
		Lanterns[1]=(GameObject)Resources.Load("Lantern1");
		Lanterns[2]=(GameObject)Resources.Load("Lantern2");


		for (int i=0;i<4;i++) 
		{			
			lantPosi.Add(GameObject.Find("LSS"+(i+1)).transform.position);
		}


		RandNumber=Random.Range(0,4);
		randSpeed=Random.Range(2,7);

		if (Application.loadedLevelName=="Level2") 
		{
			rand2Number=Random.Range(0,0);
		}
		else if (Application.loadedLevelName=="Level5") 
		{
			rand2Number=Random.Range(0,1);
		}
		else if (Application.loadedLevelName=="Level8") 
		{
			rand2Number=Random.Range(0,2);
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Integer Random.Range excludes its maximum. So Level2 always uses Lantern0, Level5 picks
		// 0 or 1, and Level8 picks 0 to 2 and gives type 2 a speed of 5 or 6. Other levels keep
		// type 0.
		if (Application.loadedLevelName=="Level2") 
		{
			rand2Number=Random.Range(0,1);
		}
		else if (Application.loadedLevelName=="Level5") 
		{
			rand2Number=Random.Range(0,2);
		}
		else if (Application.loadedLevelName=="Level8") 
		{
			rand2Number=Random.Range(0,3);
			if(rand2Number==2)
			randSpeed=Random.Range(5,7);
		}




		partTimer+=Time.deltaTime;

		if (oneTimer) 
		{			
			instaLanta=(GameObject)Instantiate(Lanterns[rand2Number],lantPosi[RandNumber],Quaternion.identity);
			instaLanta.gameObject.name="Lantern";		
			instaLanta.gameObject.GetComponent<LngoMoves>().moveSpeed=randSpeed;
			Destroy(instaLanta,15);

			oneTimer=false;
			
		}

		if (partTimer>3) 
		{			

		
				prevRandNumber=RandNumber;
				RandNumber=Random.Range(0,4);
			randSpeed=Random.Range(2,7);
				if(prevRandNumber==RandNumber)
				{
					RandNumber=Random.Range(0,4);
				}
				else
				{
					prevRandNumber=RandNumber;
					oneTimer=true;
					partTimer=0;
				
				

				}

			}
	}


		
}
