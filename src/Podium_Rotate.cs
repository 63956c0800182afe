using UnityEngine;

/// <summary>
/// Spins the wheel about its up axis once it has been hit.
/// </summary>
public class Podium_Rotate : MonoBehaviour
{
	public float speed = 90f;

	// Update is called once per frame
	void Update ()
	{
		transform.Rotate(0,speed*Time.deltaTime,0);
	}
}
