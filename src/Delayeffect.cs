/*
 * Lags this object's local position against mouse movement while the game is unpaused, easing it
 * back to its start when the mouse rests.
 */
using UnityEngine;

public class Delayeffect : MonoBehaviour {
	
	private Vector3 def;	
	public float amount = 0.02f;
	public float maxAmount = 0.03f;
	public float smooth = 3.0f;
	// Use this for initialization
	
	void Start () 
	{	
		def = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(LevelPass.isPaused == false)
		{
			
		
		float factorX = -CFInput.GetAxis("Mouse X") * amount;
		float factorY = -CFInput.GetAxis("Mouse Y") * amount;
	
		// With amount 0.02, a mouse delta of 2 gives -0.04, which is clamped to -0.03.
		if(factorX > maxAmount)
		factorX = maxAmount;
		if(factorX < -maxAmount)
		factorX = -maxAmount;
		
		
		if(factorY > maxAmount)
		factorY = maxAmount;
		if(factorY < -maxAmount)
		factorY = -maxAmount;
		
		Vector3 final = new Vector3(def.x + factorX, def.y + factorY, def.z);
		transform.localPosition = Vector3.Lerp(transform.localPosition, final, Time.deltaTime * smooth);
}		
}
}
