/*
 * Handles a collectible coin: touching the Player adds one to the run count and to the saved
 * total, then reparents the coin to the main camera. While it is parented to the camera, Update
 * eases its local x and y position toward coinToGo and its scale toward coinSize, then removes it
 * about a second later.
 */
using UnityEngine;
[System.Serializable]
public class Coins: MonoBehaviour 
{
	[HideInInspector]
	public PlayerMovement playerMovement ;
	public GameObject cameraObject ;
	public Vector2 coinToGo ;
	[HideInInspector]
	public float coinVelocity ;
	[HideInInspector]
	public float coinVelocity2 ;
	[HideInInspector]
	public float coinVelocity3 ;
	[HideInInspector]
	public float coinVelocity4 ;
	private SaveObject saveObject ;
	public Vector2 coinSize;
	public float coinTime ;
	public AudioSource coinPickUpSound ;
	
    public virtual void Awake ()
	{
		playerMovement = (PlayerMovement)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerMovement));
		cameraObject = GameObject.FindGameObjectWithTag("MainCamera");
		saveObject = (SaveObject)GameObject.FindGameObjectWithTag("saveObject").GetComponent(typeof(SaveObject));
	}
	
	
    public virtual void Update ()
	{
		// Being parented to the camera is the only sign that the coin was picked up; until then it
		// stays where it was spawned.
		if(transform.parent == cameraObject.transform)
		{
			// Each eased value has its own SmoothDamp velocity field so the four eases do not
			// disturb one another.
			float number = Mathf.SmoothDamp(transform.localPosition.y,coinToGo.y,ref coinVelocity,coinTime);
				
	        Vector3 place = transform.localPosition;
	        place.y = number ;
	        transform.localPosition = place;	
			
			float number2 = Mathf.SmoothDamp(transform.localPosition.x,coinToGo.x,ref coinVelocity2,coinTime);
				
	        Vector3 place2 = transform.localPosition;
	        place2.x = number2 ;
	        transform.localPosition = place2;		
		

		
			float number3 = Mathf.SmoothDamp(transform.localScale.x,coinSize.x,ref coinVelocity3,coinTime);
				
	        Vector3 place3 = transform.localScale;
	        place3.x = number3 ;
	        transform.localScale = place3;	
			
			float number4 = Mathf.SmoothDamp(transform.localScale.y,coinSize.y,ref coinVelocity4,coinTime);
				
	        Vector3 place4 = transform.localScale;
	        place4.y = number4 ;
	        transform.localScale = place4;
			
			Destroy(gameObject,1);
			
		}
		
		
		
		
		// Runs every frame for collected and uncollected coins alike, so a coin that is never
		// touched is still removed after a delay.
		Destroy(gameObject,15);


	}
    public virtual void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			playerMovement.coinsThisRun += 1 ;
			saveObject.currentCoins += 1 ;
			transform.parent = cameraObject.transform;
			coinPickUpSound.Play();
		}
	}
}
