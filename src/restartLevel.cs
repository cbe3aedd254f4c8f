/*
 * Keeps a restart button pinned under the Buttons object and reloads the Main scene when a touch
 * ends over its GUI texture.
 */
using UnityEngine;
[System.Serializable]
public class restartLevel: MonoBehaviour 
{
	public GameObject buttons;
	public Vector3 positioning ;
	
    public virtual void Awake () { buttons = GameObject.Find("Buttons"); }
    public virtual void Update ()
	{
		transform.parent = buttons.transform;
		
		// Only x and y are divided by ten; positioning (-50, 10, 8) yields local position (-5, 1,
		// 8).
		float number = positioning.x/10 ;
        Vector3 place = transform.localPosition;
        place.x = number ;
        transform.localPosition = place;	
		
		float number2 = positioning.y/10 ;
        Vector3 place2 = transform.localPosition;
        place2.y = number2 ;
        transform.localPosition = place2;	
		
        float number3 = positioning.z ;
        Vector3 place3 = transform.localPosition;
        place3.z = number3 ;
        transform.localPosition = place3;
		
		// No touches means no hit-test, so the frame ends after repositioning.
		if(Input.touches.Length <=  0)
		{
			return;
		} 
		
		
		for(int i = 0 ; i < Input.touchCount ; i ++)
		{
			if (guiTexture.HitTest(Input.GetTouch(i).position))
			   {
			       if (Input.GetTouch (i).phase == TouchPhase.Ended)  
			       {
					   Application.LoadLevel("Main");
			       }
			   }
		}
	}
}
