/*
 * Fires arrows on the mouse. Pressing plays Bow_Stretch and shows the nocked arrow. Releasing
 * after the stretch has finished plays Bow_Release, hides the nocked arrow, and spawns a named
 * arrow prefab at launchPosition with the fire sound.
 */
using UnityEngine;

public class Baanam : MonoBehaviour
{
    private float initSpeed;
	public Vector3 launchVelocity = new Vector3(0.0f,0.0f,0.0f);
	public float initialSpeed = 30.0f;
	public float reloadTime = 0.5f;
	public float shotTimer;
	public LayerMask layerM;
	
	public float FOV = 30.0f;	
	public float zoomSpeed;	
	private float lastShot = -10.0f;
	private string status;
	
	public AudioClip pickUp;
	public AudioClip soundFire;
	
	public float waitTime = 0.1f;
	
	public Camera mainCamera;
	
	public GameObject arrowPrefab;
	public GameObject currentArrow;
	public GameObject launchPosition;
	public GameObject anim;
	public GameObject arrowGO;
	
	public Color color;
	public Font font;	

	public bool CreateArrow = false;
	
	
	// Use this for initialization
	void Start () 
	{	
        status = "ATsTart";
	}
	
	void Update(){	
		
		// Any of these LevelPass flags skips all input handling for the frame.
		if(LevelPass.Gameover){
			return;
		}
		
		if(LevelPass.ExitPopUp){
			return;
		}
			
		if(LevelPass.levelPassed){
			return;
		}
		
		if(LevelPass.isPaused){
			return;
		}
		
		if(Input.GetMouseButtonDown(0)){
			
			status = "ButtDwn";
			anim.animation.Play("Bow_Stretch");
			arrowGO.renderer.enabled = true;
		}
		
		// Release is checked only once Bow_Stretch has stopped; GetMouseButtonUp is true only in
		// the release frame, so letting go mid-stretch fires nothing.
		if(!anim.animation.IsPlaying("Bow_Stretch")){
			
			status  = "Bow_Stretch";
			
			if(Input.GetMouseButtonUp(0)){

			status = "ButtUp";
			anim.animation.Play("Bow_Release");
			
			arrowGO.renderer.enabled = false;
			GameObject instance = (GameObject)Instantiate(arrowPrefab, launchPosition.transform.position, launchPosition.transform.rotation);
			// The name uses the count before the increment: a count of 3 gives Arrow3.
			instance.gameObject.name = "Arrow"+LevelPass.no_of_Arrows;
			currentArrow = instance;
			LevelPass.no_of_Arrows++;

            //Fire sounds
			audio.clip = soundFire;
			audio.Play();
			
			lastShot = Time.time;
            }
		}
	}
}
