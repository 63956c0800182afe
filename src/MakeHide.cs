/*
 * Blinks two title corner sprites in turn: after a 2-second delay, every 0.3 seconds incr gives
 * one sprite alpha 1 and the other alpha 0.
 */
using UnityEngine;

public class MakeHide : MonoBehaviour {
    public GameObject Title_Conner1;
    public GameObject Title_Conner2;
    int time;

	// Use this for initialization
	void Start () {
        Title_Conner1 = GameObject.Find("TitleCornner1");
        Title_Conner2 = GameObject.Find("TitleCornner2");  
        
        InvokeRepeating("incr", 2, 0.3f);
     
	}
	
	// Update is called once per frame
	void Update () {
       
       

	}

    void incr()
    {
            time=time+1;
            // Odd counts show the second corner and even counts the first, so the first call, with
            // time at 1, shows the second.
            if (time % 2 == 0)
            {

                Title_Conner1.GetComponent<UISprite>().alpha = 1.0f;
                Title_Conner2.GetComponent<UISprite>().alpha = 0;

            }
            else 
            {

                Title_Conner1.GetComponent<UISprite>().alpha = 0f;
                Title_Conner2.GetComponent<UISprite>().alpha = 1.0f;

            }
        


        
    }
}
