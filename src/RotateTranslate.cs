using UnityEngine;

public class RotateTranslate : MonoBehaviour {

    public float XR, YR, ZR, XT, YT, ZT;
   
	// Use this for initialization
	void Start () {
        // Scaled once by the first frame's deltaTime; Update then applies these fixed amounts
        // every frame.
        XR = Time.deltaTime * XR;
        YR = Time.deltaTime * YR;
        ZR = Time.deltaTime * ZR;
        XT = Time.deltaTime * XT;
        YT = Time.deltaTime * YT;
        ZT = Time.deltaTime * ZT;
        
	}
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(new Vector3(XR, YR, ZR));
        transform.Translate(new Vector3(XT, YT, ZT));
	}
}
