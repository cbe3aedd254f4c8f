using UnityEngine;
[System.Serializable]
public class playButton: MonoBehaviour 
{
	public bool play ;
	public float waitForMain ;
	public playButton()
	{
		// The length of fadeInScript's fade at fadeSpeed 0.2.
		waitForMain = 5.0f ;
	}
    public virtual void Update ()
	{
		if(play == true)
		{
			waitForMain -= 1 * Time.deltaTime;
			if(waitForMain < 0)
			{
				Application.LoadLevel("Main");
			}
		}
		
		for(int i = 0 ; i < Input.touchCount ; i ++)
		{
			if (guiTexture.HitTest(Input.GetTouch(i).position))
			   {
			       // A touch lifting on this button starts the fade in, then the game.
			       if (Input.GetTouch (i).phase == TouchPhase.Ended)  
			       {
					   play = true ;
			       }
			   }
		}
	}
}
