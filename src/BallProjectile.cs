/*
 * Flies a spawned ball along a parabola to the point its cannon published in
 * BallInstanciation.Target, which is read in Awake during Instantiate.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class BallProjectile : MonoBehaviour {
	
	int TargetNumber;
	public Vector3 target;
	public Transform Projectile;
	Transform myTransform;
	public float firingAngle = 60.0f;
	public float gravity = 2.5f;
	
	void Awake (){
		myTransform = transform;
		target = BallInstanciation.Target.transform.position;
	}
	
	// Use this for initialization
	void Start (){
		StartCoroutine(SimulateProjectile());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public IEnumerator SimulateProjectile()
	{
		print(target);
		yield return new WaitForSeconds(0.0f);
		Projectile.position = myTransform.position;
		
		float target_Distance = Vector3.Distance(Projectile.position,target);
		
		// This is the range formula R = v² sin 2θ / g solved for v², which is rooted below. For
		// example, distance 10, angle 60° and gravity 2.5 give 28.87, then speed 5.37, Vx 2.69, Vy
		// 4.65 and 3.72 s of flight, which is the time Vy needs to rise and fall back.
		float projectile_Velocity = target_Distance / (Mathf.Sin(2 * firingAngle * Mathf.Deg2Rad)/gravity);
		
		
		float Vx = Mathf.Sqrt(projectile_Velocity) * Mathf.Cos(firingAngle * Mathf.Deg2Rad);
		float Vy = Mathf.Sqrt(projectile_Velocity) * Mathf.Sin(firingAngle * Mathf.Deg2Rad);
		
		
		float flightDuration = target_Distance / Vx;
		
		Projectile.rotation = Quaternion.LookRotation(target - Projectile.position);
		
		float elapse_time = 0;
		
		while(elapse_time < flightDuration)
		{
			Projectile.Translate(0,(Vy - (gravity * elapse_time)) * Time.deltaTime,Vx * Time.deltaTime);
			
			elapse_time += Time.deltaTime;
			
			yield return null;
		}
		
	}
}
