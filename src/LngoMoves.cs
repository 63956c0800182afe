using UnityEngine;

/// <summary>
/// Makes a lantern rise at moveSpeed units a second.
/// </summary>
public class LngoMoves : MonoBehaviour
{
	public float moveSpeed;

	// Update is called once per frame
	void Update ()
	{
		transform.Translate(Vector3.up*moveSpeed*Time.deltaTime);
	}
}
