/*
 * Keeps PlayerMovement.leftBumper true while the Player is inside this trigger volume and false
 * once it leaves.
 */
using UnityEngine;
[System.Serializable]
public class LeftBumper: MonoBehaviour 
{
	[HideInInspector]
	public PlayerMovement playerMovement ;
	
    public virtual void Awake () { playerMovement = (PlayerMovement)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerMovement)); }
    public virtual void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Player" )
		{
			playerMovement.leftBumper = true ;
		}
	}
    /// <summary>
    /// Only the Player's exit clears the flag; other colliders leaving have no effect.
    /// </summary>
    public virtual void OnTriggerExit (Collider other) { if(other.gameObject.tag == "Player" ) playerMovement.leftBumper = false ; }
}
