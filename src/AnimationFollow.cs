/*
 * Makes this object trail the tagged Player each frame, copying its position and taking its yaw
 * from PlayerMovement.currentRotation.
 */
using UnityEngine;
[System.Serializable]
public class AnimationFollow: MonoBehaviour 
{
	public GameObject player ;
	[HideInInspector]
	public PlayerMovement playerMovement ;
	public AudioSource sprintingSound ;
	
    public virtual void Awake () { playerMovement = (PlayerMovement)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerMovement)); }
    public virtual void Update ()
	{
		
		// Sits one unit below the player on the vertical axis while matching x and z exactly.
		transform.position = new Vector3 (player.transform.position.x,player.transform.position.y - 1 ,player.transform.position.z);
		transform.rotation = Quaternion.Euler(0,playerMovement.currentRotation,0);
	}
}
