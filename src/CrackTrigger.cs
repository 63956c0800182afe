/*
 * Spawns short-lived particle bursts of the "One_Shot_Cracker_01" resource at randomly chosen
 * points among twelve scene objects named OSS1 to OSS12, giving each burst and its first child
 * random colors. Start collects the points and finds or creates a shared parent, and Update spawns
 * once per arming, re-arming with a new random point every 0.4 seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class CrackTrigger : MonoBehaviour
{
    public float partTimer;
    public bool oneTimer;
    public List<Vector3> crackPosi = new List<Vector3>();
    public int RandNumber;
    public float RandRed;
    public float RandBlue;
    public float RandGreen;
    public float RandAplpha;
    public GameObject oneShotCracker;
    public GameObject instaCracker;

    public GameObject CrackerParent; 

    
    public Vector3[] crackPots;
    // Use this for initialization
    void Start()
    {
        oneTimer = true;
        oneShotCracker = (GameObject)Resources.Load("One_Shot_Cracker_01");
        for (int i = 0; i < 12; i++)
        {
            // All twelve OSS objects must exist in the scene, or Find returns null and this line
            // throws.
            crackPosi.Add(GameObject.Find("OSS" + (i + 1)).transform.position);
        }
        // The integer Range excludes its upper bound, giving 0 to 11, which are exactly the valid
        // list indices.
        RandNumber = Random.Range(0, 12);
        RandRed = Random.Range(0, 1f);
        RandGreen = Random.Range(0, 1f);
        RandBlue = Random.Range(0, 1f);

        // Several triggers end up sharing one parent object rather than each creating its own.
        if (GameObject.Find("CrackerParent") == null)
        {
            CrackerParent = new GameObject();
            CrackerParent.name = "CrackerParent";
            CrackerParent.transform.position = Vector3.zero;
        }
        else
        {
            CrackerParent = GameObject.Find("CrackerParent");
        }

    }

    // Update is called once per frame
    void Update()
    {
        partTimer = partTimer + Time.deltaTime;

        if (oneTimer == true)
        {
            instaCracker = (GameObject)Instantiate(oneShotCracker, crackPosi[RandNumber], Quaternion.identity);
            instaCracker.gameObject.name = "Cracker";
            instaCracker.gameObject.transform.parent = CrackerParent.transform;
            instaCracker.gameObject.GetComponent<ParticleSystem>().startColor = new Color(RandRed, RandBlue, RandGreen, 1);

            RandRed = Random.Range(0, 1f);
            RandGreen = Random.Range(0, 1f);
            RandBlue = Random.Range(0, 1f);
            instaCracker.gameObject.transform.transform.GetChild(0).transform.gameObject.GetComponent<ParticleSystem>().startColor = new Color(RandRed, RandBlue, RandGreen, 1);
            Destroy(instaCracker, 0.6f);
            // Clearing the flag limits spawning to one burst until the timer below re-arms it.
            oneTimer = false;
            
        }

        if (partTimer > 0.4f)
        {
            oneTimer = true;
            RandNumber = Random.Range(0, 12);
            // Resetting to zero drops any overshoot past 0.4 seconds.
            partTimer = 0;
        }


    }

}
