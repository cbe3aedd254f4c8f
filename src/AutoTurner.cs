/*
 * When the player enters an autoTurning trigger, a turn queued in the Player's TurningPoint is
 * carried out by shifting PlayerMovement.currentRotation by 90 degrees.
 */
using UnityEngine;
[System.Serializable]
public class AutoTurner: MonoBehaviour 
{
	[HideInInspector]
	public TurningPoint turningPoint ;
	
    public virtual void Awake () { turningPoint = (TurningPoint)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(TurningPoint)); }
    public virtual void OnTriggerEnter (Collider other)
	{
		
		
		if(other.gameObject.tag == "autoTurning" )
		{
			// Left subtracts 90 and right adds 90, and each flag is cleared once used so one
			// queued turn applies only once.
			if(turningPoint.left == true )
			{
				turningPoint.turnSound.Play();
				turningPoint.playerMovement.currentRotation = turningPoint.playerMovement.currentRotation - 90 ;
				turningPoint.left = false ;
			}
			
			
			if(turningPoint.right == true )
			{
				turningPoint.turnSound.Play();
				turningPoint.playerMovement.currentRotation = turningPoint.playerMovement.currentRotation + 90 ;
				turningPoint.right = false ;
			}
		}
	}
}
