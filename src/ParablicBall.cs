/*
 * Flies Projectile from this object toward the position of "Cannonr/ffpr" on a ballistic arc at
 * firingAngle under gravity. The target is kept in a static field that all instances share. Once
 * the projectile hits the object named Ground, it stops colliding and is removed.
 */
using UnityEngine;
using System.Collections;

public class ParablicBall : MonoBehaviour {

	public float firingAngle = 45.0f;
	public float gravity = 9.8f;
	private float speed = -5.0f;
	public static Vector3  targetcub;

	public  Vector3 spawnValues;

	public Transform Target, Projectile;
	private Transform myTransform;


	void Awake()
	{
		myTransform = transform;
	}
	
	void Start()
	{
		targetcub = GameObject.Find("Cannonr/ffpr").transform.position;

		StartCoroutine(SimulateProjectile());
	}
	
	IEnumerator SimulateProjectile()
	{
		yield return new WaitForSeconds(0);

		Projectile.position = myTransform.position + new Vector3(0, 0.0f, 0);

		float target_Distance = Vector3.Distance(Projectile.position, targetcub );
		
		float projectile_Velocity = target_Distance / (Mathf.Sin(2 * firingAngle * Mathf.Deg2Rad) / gravity);

		float Vx = Mathf.Sqrt(projectile_Velocity) * Mathf.Cos(firingAngle * Mathf.Deg2Rad);
		float Vy = Mathf.Sqrt(projectile_Velocity) * Mathf.Sin(firingAngle * Mathf.Deg2Rad);

		// In the 45-degree example above, Vx is about 6.93, so the flight lasts about 1.41
		// seconds.
		float flightDuration = target_Distance / Vx;
		
		Projectile.rotation = Quaternion.LookRotation(targetcub - Projectile.position);
		
		float elapse_time = 0;
		
		while (elapse_time < flightDuration)
		{
			// Translate works in local space, and LookRotation has turned local z toward the
			// target, so z is the forward motion and y is the rising then falling motion.
			Projectile.Translate(0, (Vy - (gravity * elapse_time)) * Time.deltaTime, (Vx)* Time.deltaTime);
			
			elapse_time += Time.deltaTime;
			
			yield return null;
		}
	}

	void OnCollisionEnter(Collision frucolli)
	{
		if (frucolli.gameObject.name == "Ground")
		{
			// Removing the collider first stops further collisions during the two seconds before
			// the object itself is destroyed.
			Destroy(gameObject.collider);
			Destroy(gameObject,2);
		}
	}
}
