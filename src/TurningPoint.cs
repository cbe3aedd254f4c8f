using UnityEngine;
[System.Serializable]
public class TurningPoint: MonoBehaviour 
{
	public bool left ;
	public bool right ;
	public AudioSource turnSound ;
	[HideInInspector]
	public PlayerMovement playerMovement ;
	
    public virtual void Awake () { playerMovement = (PlayerMovement)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerMovement)); }
    public virtual void Update ()
	{
		for(int i = 0 ; i < Input.touchCount ; i ++)
		{
			if (Input.GetTouch (i).phase == TouchPhase.Ended)  
			{
				// A touch lifting on the left half of the screen queues a left turn, on the right half
				// a right turn; AutoTurner applies it at the next autoTurning trigger.
				left = Input.GetTouch (i).position.x < Screen.width / 2 ;
				right = !left ;
			}
		}
	}
}
