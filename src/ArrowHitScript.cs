/*
 * Handles a fired arrow's impacts. While armed, each frame a 1-unit ray from the RaycastCube child
 * looks for board pieces named "500", "200" or "000", scores and pops up the result, then disarms.
 * OnCollisionEnter branches on the struck object's tag, mostly pinning the arrow, dropping or
 * freeing the target, untagging it and updating LevelPass and other static counters. Scene objects
 * are looked up once in Start.
 */
using UnityEngine;
using System.Collections;

public class ArrowHitScript : MonoBehaviour
{
    public GameObject MyObj;
	public GameObject Fruty;
	public GameObject SmTarget;
	public GameObject gamePendulum;
	public GameObject GameThread;
	public GameObject gameBall;
	public GameObject gameWheel;
	public GameObject gameCamera;
	public GameObject gameplayer;


    public GameObject nBoard;

    public GameObject oPoPUP;

    public Transform HitSpot;
    
	public bool isHitted;

    public string HitName;

	private bool camCanZoom;

    //Bool for false the Raycast.
    private bool IsRaycast = true;
    private RaycastHit hit;

    public float camZoomtimer;

	// Use this for initialization
	void Start ()
	{
		// Each arrow repeats these lookups; GameObject.Find gives null when a path is absent from
		// the loaded level, so only branches whose objects exist in that level can use them.
		gameplayer = GameObject.Find("Players/WeaponCam");
		gameCamera = GameObject.FindGameObjectWithTag("MainCamera");

		Fruty = GameObject.Find("Fruty_Spawn");
        SmTarget = GameObject.Find("Starget");
		gamePendulum = GameObject.Find("A_Pendulum/ThreadBall");
        GameThread = GameObject.Find("Wire");
		gameWheel = GameObject.Find("Wheel/WHEEL_Target");
		gameBall = GameObject.Find("A_Pendulum/ThreadBall");
		MyObj = this.gameObject;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
        if (IsRaycast == true)
        {
            if (Physics.Raycast(transform.FindChild("RaycastCube").position, transform.FindChild("RaycastCube").forward, out hit, 1.0f))
            {
                if (hit.collider.gameObject.name == "500")
                {
                    // The streak grows on each 500 and only a 200 resets it. Counts 1 to 3 add 500
                    // each, and the fourth 500 in a row, like every later one, passes the > 3 test
                    // and adds 1000 in all.
                    LevelPass.fivehundscorebonus++;
                    hit.collider.enabled = false;
                    // The first three children of the board's parent lose their colliders too, so
                    // no later ray or arrow can score this board again.
                    hit.collider.transform.parent.transform.GetChild(0).collider.enabled = false;
                    hit.collider.transform.parent.transform.GetChild(1).collider.enabled = false;
                    hit.collider.transform.parent.transform.GetChild(2).collider.enabled = false;
                    hit.collider.gameObject.transform.GetChild(0).gameObject.renderer.material.mainTexture = (Texture2D)Resources.Load("Textures/500");
                    LevelPass.score = LevelPass.score + 500;
                    if (LevelPass.fivehundscorebonus > 3)
                    {
                        LevelPass.score = LevelPass.score + 500;
                    }
                    hit.collider.gameObject.transform.GetChild(0).gameObject.renderer.enabled = true;
                    hit.collider.gameObject.transform.GetChild(0).gameObject.AddComponent<ScorePopUp>().enabled = true;
                    // Disarming keeps later frames from calling FindChild for the cube destroyed
                    // next.
                    IsRaycast = false;
                    Destroy(transform.FindChild("RaycastCube").gameObject);
                }
                if (hit.collider.gameObject.name == "200")
                {
                    LevelPass.fivehundscorebonus = 0;
                    hit.collider.enabled = false;
                    hit.collider.transform.parent.transform.GetChild(0).collider.enabled = false;
                    hit.collider.transform.parent.transform.GetChild(1).collider.enabled = false;
                    hit.collider.transform.parent.transform.GetChild(2).collider.enabled = false;
                    hit.collider.gameObject.transform.GetChild(0).gameObject.renderer.material.mainTexture = (Texture2D)Resources.Load("Textures/200");
                    LevelPass.score = LevelPass.score + 200;
                    hit.collider.gameObject.transform.GetChild(0).gameObject.AddComponent<ScorePopUp>().enabled = true;
                    IsRaycast = false;
                    Destroy(transform.FindChild("RaycastCube").gameObject);
                }
                if (hit.collider.gameObject.name == "000")
                {
                    nBoard = hit.collider.gameObject;

                    hit.collider.enabled = false;
                    hit.collider.transform.parent.transform.GetChild(0).collider.enabled = false;
                    hit.collider.transform.parent.transform.GetChild(1).collider.enabled = false;
                    hit.collider.transform.parent.transform.GetChild(2).collider.enabled = false;
                    this.gameObject.collider.enabled = false;
                    hit.collider.gameObject.transform.GetChild(0).gameObject.renderer.material.mainTexture = (Texture2D)Resources.Load("Textures/miss");
                    Destroy(transform.FindChild("RaycastCube").gameObject);
                    hit.collider.gameObject.transform.GetChild(0).gameObject.AddComponent<ScorePopUp>().enabled = true;
                    IsRaycast = false;

                    //Instantiate *miss* and *Missed* (popup).
                    oPoPUP = (GameObject)Instantiate(Resources.Load("ScorePopUp"), nBoard.transform.position - new Vector3(0.0f, 0.0f, -0.59f), Quaternion.identity);
                    oPoPUP.gameObject.name = "ScorePopUp";
                    oPoPUP.transform.parent = this.nBoard.transform;
                    

                    // Unlike a score, a miss gives the colliders back, so a later arrow can still
                    // score this board.
                    hit.collider.transform.parent.transform.GetChild(0).collider.enabled = true;
                    hit.collider.transform.parent.transform.GetChild(1).collider.enabled = true;
                    hit.collider.transform.parent.transform.GetChild(2).collider.enabled = true;
                    hit.collider.enabled = true;
                }
            }
        }

        // Because this runs every frame, the first pending call comes due first, so the arrow is
        // gone at most about 2.5 s after its first frame.
        Destroy(this.gameObject , 2.5f);   // Destroy object after 2.5 seconds.
		
		// This global setting only needs one call; repeating it each frame changes nothing
		// further.
		Physics.IgnoreLayerCollision(11,11);  // See "Change Layer" in Unity Editor.
    }
	
	void OnCollisionEnter(Collision MyCollision)
	{
		// The arrow stops, loses its rigidbody and sticks in the hit collider. The whole target
		// root drops with a forward push, loses its tag so no arrow counts it again, and goes
		// after five seconds.
		if(MyCollision.gameObject.tag == "GroundTarget")
		{
			// The bow runs the zoom, so it ends even when this arrow's 2.5 s run out first.
			gameplayer.GetComponentInChildren<Baanam>().StartCoroutine(CamZoom());
			LevelPass.no_of_Hitted_Targets++;
			
     	    gameObject.GetComponent<ArrowShootScript>().enabled = false;

		    Destroy(gameObject.rigidbody);
		
		    gameObject.transform.parent = MyCollision.collider.transform;
		
			gameObject.collider.enabled = false;
		
		    MyCollision.transform.root.gameObject.GetComponent<Rigidbody>().useGravity = true;
		    MyCollision.transform.root.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.forward * 100.0f);
			MyCollision.transform.root.gameObject.tag = "Untagged";
		    Destroy(MyCollision.transform.root.gameObject,5.0f);

        }
		
		// Once unparented, the air target is its own root, so it is the object untagged; it falls
		// with the arrow riding it and goes after two seconds.
		if(MyCollision.gameObject.tag == "AirTarget")
		{
				gameplayer.GetComponentInChildren<Baanam>().StartCoroutine(CamZoom());
			LevelPass.no_of_Hitted_Targets ++;
			
			gameObject.GetComponent<ArrowShootScript>().enabled = false;
			
			Destroy(gameObject.rigidbody);
			
			gameObject.collider.enabled = false;
			
			gameObject.transform.parent = MyCollision.transform;
			
			MyCollision.gameObject.transform.parent = null;
			MyCollision.gameObject.GetComponent<Rigidbody>().useGravity = true;
			MyCollision.transform.root.gameObject.tag = "Untagged";
			
			Destroy(MyCollision.gameObject,2.0f);
			
		}
		
		// A wheel hit adds no count. It hides the target and its first child's collider, starts
		// Podium_Rotate on the root, and gives Starget a gravity-free rigidbody with its second
		// child shown.
		if(MyCollision.gameObject.tag == "WheelTarget")
		{
			MyCollision.gameObject.transform.GetChild(0).collider.enabled = false;
			MyCollision.gameObject.renderer.enabled = false;
			MyCollision.transform.root.gameObject.AddComponent<Podium_Rotate>().enabled = true;
			MyCollision.gameObject.tag = "Untagged";
			SmTarget.AddComponent<Rigidbody>().useGravity = false;
			SmTarget.transform.GetChild(1).renderer.enabled = true;
			Destroy(MyCollision.gameObject.rigidbody);
				 
		}
		
      	// Here ArrowShootScript stays enabled and the arrow keeps its rigidbody, so the arrow,
      	// with its collider off, flies on until it is destroyed two seconds later. The target root
      	// tips 90 degrees about x and Fruty_Spawn's FruitProjection starts.
      	if(MyCollision.gameObject.tag == "SmallTarget")
		{
		    LevelPass.no_of_Hitted_Targets ++;
			
			MyCollision.gameObject.tag = "Untagged";
			
			Destroy(MyCollision.gameObject.rigidbody);
			
			gameObject.GetComponent<ArrowShootScript>().enabled = true;
			
            Destroy(gameObject,2.0f);
			
			gameObject.collider.enabled = false;
			MyCollision.transform.root.gameObject.transform.Rotate(90.0f,0.0f,0.0f);
			MyCollision.transform.root.gameObject.tag="Untagged";
			Fruty.gameObject.GetComponent<FruitProjection>().enabled = true;
			}
		
		if(MyCollision.gameObject.tag == "Window")
		{
			MyCollision.gameObject.GetComponent<mov>().x = true;
			Destroy(this.gameObject,2.0f);	
		}
		
		if(MyCollision.gameObject.tag == "PendulumTarget")
		{
			
			// ClampForever holds String_Fall on its last frame, and PenduRot then swings the
			// A_Pendulum/ThreadBall object.
			GameThread.animation.Play("String_Fall");
			GameThread.animation["String_Fall"].wrapMode = WrapMode.ClampForever;
			Destroy(this.gameObject,2.0f);
		    gameBall.GetComponent<PenduRot>().enabled = true;    
		}	
		
		if(MyCollision.gameObject.tag == "Head")
		{
			// A head hit hides the head until RavanasuraAnim's reset shows it again.
			MyCollision.gameObject.renderer.enabled = false;
			MyCollision.collider.enabled = false;
			RavanasuraAnim.HeadCount++;
		}
		
		// The fruit is knocked loose by a non-kinematic push of (20, 25, 25) under gravity, scores
		// 500 and lowers FruitCountLevel8.HitCount.
		if(MyCollision.gameObject.tag == "Fruit")
		{
			LevelPass.no_of_Hitted_Targets ++;
			
		    	     gameObject.GetComponent<ArrowShootScript>().enabled = false;
			
			Destroy(gameObject.rigidbody);
			
			gameObject.collider.enabled = false;
			
			gameObject.transform.parent = MyCollision.transform;
			
			MyCollision.gameObject.rigidbody.isKinematic = false;
			MyCollision.gameObject.rigidbody.AddForce(20.0f,25.0f,25.0f);
			MyCollision.gameObject.rigidbody.useGravity = true;
			MyCollision.gameObject.collider.enabled = false;
			MyCollision.gameObject.tag = "Untagged";
			LevelPass.score += 500;
			FruitCountLevel8.HitCount--;
			Destroy(MyCollision.gameObject,2.0f);
		}

        // Disarming the ray stops an arrow pinned near a board from scoring it afterwards.
        if (MyCollision.collider.gameObject.tag == "Wall")
        {
            gameObject.GetComponent<ArrowShootScript>().enabled = false;
            IsRaycast = false;
            Destroy(gameObject.rigidbody);

            gameObject.collider.enabled = false;

            gameObject.transform.parent = MyCollision.transform;

            Destroy(this.gameObject, 2.0f);
            
        }

		if(MyCollision.collider.gameObject.tag == "Water")
		{
			Destroy(this.gameObject);
            
		}
		
    }

    /// <summary>
    /// The arrow's position is read only before the wait, so after one second the camera return
    /// needs only the bow objects. The camera first sits 3.5 units back on z from the hit, then
    /// takes the weapon cam's position, rotation and parent.
    /// </summary>
    IEnumerator CamZoom()
    {
		gameCamera.transform.parent = null;
		gameCamera.transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z-3.5f);
		yield return new WaitForSeconds(1.0f);
		gameCamera.transform.position = gameplayer.transform.position;
		gameCamera.transform.rotation = gameplayer.transform.rotation;
		gameCamera.transform.parent = gameplayer.transform.parent;
		
    }
}
