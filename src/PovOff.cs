using UnityEngine;
[System.Serializable]
public class PovOff: MonoBehaviour 
{
	public bool pov ;
	
    public virtual void Update ()
	{
		for(int i = 0 ; i < Input.touchCount ; i ++)
		{
			if (guiTexture.HitTest(Input.GetTouch(i).position))
			   {
			       // Each touch lifting on this button switches CameraZoom between the views.
			       if (Input.GetTouch (i).phase == TouchPhase.Ended)  
			       {
					   pov = !pov ;
			       }
			   }
		}
	}
}
