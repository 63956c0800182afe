using UnityEngine;

public class Translate_Limit_X : MonoBehaviour {

    public float speed;
    public float x_limit;
    private float current;
    private float xx;
    // Use this for initialization
    void Start () {
        current = transform.localPosition.x + x_limit;
        

    }
	
	// Update is called once per frame
	void FixedUpdate () {
        // Runs each physics step, moving speed units in x until local x reaches start plus
        // x_limit.
        xx = transform.localPosition.x;
        if (xx < current)
        {
            transform.Translate(new Vector3(speed, 0, 0));
        }

	}
}
