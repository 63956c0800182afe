using UnityEngine;

/// <summary>
/// A window: once x is set it slides open along its x, then stops.
/// </summary>
public class mov : MonoBehaviour
{
	public bool x;
	public float distance = 2f;
	public float speed = 2f;
	float moved;

	// Update is called once per frame
	void Update ()
	{
		if(x && moved<distance)
		{
			transform.Translate(speed*Time.deltaTime,0,0);
			moved+=speed*Time.deltaTime;
		}
	}
}
