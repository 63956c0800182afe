/*
 * Alternates the light's intensity between inten_value1 and inten_value2, swapping each time the
 * accumulated frame time exceeds changeTime.
 */
using UnityEngine;

public class IntensityBlink : MonoBehaviour {
    public float inten_value1;
    public float inten_value2;
    public float changeTime;
    float timer;
    bool change;
  
	// Use this for initialization
    void Start()
    {
     
    }
	
	// Update is called once per frame
	void Update () {

        if (!change)
        {
            gameObject.light.intensity = inten_value1;

        }
        else if (change)
        {
            gameObject.light.intensity = inten_value2;
        }
        timer += Time.deltaTime;
        if (timer > changeTime && !change)
        {
            timer = 0;
            change = true;
        }
        // The branch above resets timer to 0, so this test cannot also pass in the same frame
        // unless changeTime is negative.
        if (timer > changeTime && change)
        {
            timer = 0;
            change = false;

        }




        

	}
}
