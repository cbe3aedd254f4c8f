/*
 * Any frame in which the Player stays in contact with this obstacle's collider marks the player
 * dead and drops its running speed to zero.
 */
using UnityEngine;
[System.Serializable]
public class ObstacleDetection: MonoBehaviour 
{
	[HideInInspector]
	public PlayerMovement playerMovement ;
	
    public virtual void Awake () { playerMovement = (PlayerMovement)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerMovement)); }
    public virtual void OnCollisionStay (Collision theCollision)
	{
		if(theCollision.gameObject.tag == "Player")
		{
			playerMovement.isPlayerAlive = false ;
			playerMovement.runningSpeed = 0 ;
		}
	}
}
