/*
 * Draws a vertical bar near the left edge of the screen, with the green texture as its background.
 */
using UnityEngine;

public class BoostBar4Score : MonoBehaviour {
	
	public GUIStyle BoostBar;
	
	public Texture2D BoostBarGreen;
	public Texture2D BoostBarRed;	
	public Texture2D BoostBarYellow;
	
	public float BoostBarLength;
	
	// Use this for initialization
	void Start ()
	{
		BoostBarGreen = (Texture2D)Resources.Load("GreenTex");
		BoostBarYellow = (Texture2D)Resources.Load("YellowTex");
		BoostBarRed = (Texture2D)Resources.Load("RedTex");
		
		BoostBar.normal.background = BoostBarGreen;
		
		BoostBarLength = 33.0f;
	}
		
	// Update is called once per frame
	void Update ()
	{
	}
	
    void OnGUI()
    {

       // The negative height makes the box grow upward from 66% of the screen height, so a length
       // of 33 fills it to the top.
       GUI.Box(new Rect(2.0f*Screen.width*0.01f,33.0f*Screen.height*0.02f,2.5f*Screen.width*0.01f,-BoostBarLength*Screen.height*0.02f),string.Empty, BoostBar);

    }
}
