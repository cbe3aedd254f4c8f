/*
 * Once the tagged playButton reports play, draws fadeTexture over the whole screen with an alpha
 * that rises on each GUI pass, drawn at depth -1000.
 */
using UnityEngine;
[System.Serializable]
public class fadeInScript: MonoBehaviour 
{
	public Texture2D fadeTexture;
	public float fadeSpeed;
	public int drawDepth;
	private float alpha;
	private int fadeDir;
	
	public playButton PlayButton;
	
	public fadeInScript()
	{
		fadeSpeed  = 0.2f;
		drawDepth  = -1000;
		fadeDir= -1;
	}

	
    public virtual void Awake () { PlayButton = (playButton)GameObject.FindGameObjectWithTag("playButton").GetComponent(typeof(playButton)); }
    public virtual void OnGUI ()
	{
		
		if(PlayButton.play == true)
		{
			// fadeDir is -1, so alpha grows by fadeSpeed times the frame time on each OnGUI call
			// and is then clamped to the 0 to 1 range.
			alpha -= fadeDir*fadeSpeed*Time.deltaTime;
			alpha = Mathf.Clamp01(alpha);
			Color alphaColor = GUI.color;
			alphaColor.a = alpha;
			GUI.color = alphaColor;
			GUI.depth = drawDepth;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fadeTexture);
		}
	}
}
