/*
 * Drives the camera between two framings chosen by PovOff.pov: in point-of-view mode it is
 * parented to one target and eased toward camPovPosition, otherwise it is parented to another
 * target and eased toward nonPovPosition with a fixed downward tilt. Each local axis is smoothed
 * separately with Mathf.SmoothDamp over overtime seconds. After PlayerMovement reports death
 * outside point-of-view mode, a countdown runs and the camera then pitches upward. The game sound
 * is restarted whenever it stops, and the screen resolution is requested every frame.
 */
using UnityEngine;
[System.Serializable]
public class CameraZoom: MonoBehaviour 
{
	private PovOff povOff;
	private PlayerMovement playerMovement;
	/// <summary>
	/// SmoothDamp velocity state for z, y and x respectively; both modes share these fields, so a
	/// mode switch continues from the current easing speed.
	/// </summary>
	private float velocity;
	private float velocity2;
	private float velocity3;
	public float overtime;
	public GameObject objectToFollow;
	public GameObject objectToFollowInPov;
	public Vector3 camPovPosition;
	public Vector3 nonPovPosition;
	public AudioSource gameSound;

	private float velocityForCamToGoUpAfterDead;
	public float timeForCamToGoUpAfterDead;
	
	public float xRotation;

	public float timer;
	public float lookUpDude;
	
	

	
    public virtual void Awake ()
	{
		povOff = (PovOff)GameObject.FindGameObjectWithTag("povOff").GetComponent(typeof(PovOff));
		playerMovement = (PlayerMovement)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerMovement));
	}
    public virtual void Update ()
	{
		
		if(!gameSound.isPlaying)
			gameSound.Play();
		
		Screen.SetResolution(640, 480, true, 60);	
		if(povOff.pov == true)
		{
			// Reparenting every frame means the local-space target below is measured relative to
			// whichever object the current mode selects.
			transform.parent = objectToFollowInPov.transform;

			transform.localRotation = Quaternion.Euler(objectToFollowInPov.transform.rotation.x + lookUpDude,objectToFollowInPov.transform.rotation.y, objectToFollowInPov.transform.rotation.z);

			
			float number = Mathf.SmoothDamp(transform.localPosition.z,camPovPosition.z,ref velocity,overtime);
	        Vector3 place = transform.localPosition;
	        place.z = number ;
	        transform.localPosition = place;	
			
	        float number2 = Mathf.SmoothDamp(transform.localPosition.y,camPovPosition.y,ref velocity2,overtime);
	        Vector3 place2 = transform.localPosition;
	        place2.y = number2 ;
	        transform.localPosition = place2;	
			
	        float number3 = Mathf.SmoothDamp(transform.localPosition.x,camPovPosition.x,ref velocity3,overtime);
	        Vector3 place3 = transform.localPosition;
	        place3.x = number3 ;
	        transform.localPosition = place3;
			
			
		}
		
		if(povOff.pov == false)
		{
			transform.parent = objectToFollow.transform;
			transform.localRotation = Quaternion.Euler(14.23029f,0,0);
			float number = Mathf.SmoothDamp(transform.localPosition.z,nonPovPosition.z,ref velocity,overtime);
	        Vector3 place = transform.localPosition;
	        place.z = number ;
	        transform.localPosition = place;	
			
	        float number2 = Mathf.SmoothDamp(transform.localPosition.y,nonPovPosition.y,ref velocity2,overtime);
	        Vector3 place2 = transform.localPosition;
	        place2.y = number2 ;
	        transform.localPosition = place2;	
			
	        float number3 = Mathf.SmoothDamp(transform.localPosition.x,nonPovPosition.x,ref velocity3,overtime);
	        Vector3 place3 = transform.localPosition;
	        place3.x = number3 ;
	        transform.localPosition = place3;
			
			if(playerMovement.isPlayerAlive == false)
			{
				// timer acts as a delay in seconds before the look-up starts; it keeps falling
				// below zero for as long as the player is dead.
				timer -= 1 * Time.deltaTime;
				
				if(timer < 0 )
				{
				
					// Eases xRotation toward -90, so the camera tilts until it looks straight up
					// over roughly timeForCamToGoUpAfterDead seconds.
					xRotation = Mathf.SmoothDamp(xRotation,-90,ref velocityForCamToGoUpAfterDead,timeForCamToGoUpAfterDead);
					transform.localRotation = Quaternion.Euler(xRotation,0,0);
				}
				
			}
			
		}



		
		
		
	}
}
