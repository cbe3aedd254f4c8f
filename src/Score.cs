/*
 * Counts the score, tracks the stored high score and draws both, plus the run's coins, with GUI
 * labels. While PlayerMovement reports alive, currentScore rises by one each frame and the high
 * score follows it, and the high score is written to PlayerPrefs every frame. After death the
 * summary table appears only once waitForDieMenu has gone below zero.
 */
using UnityEngine;
[System.Serializable]
public class Score: MonoBehaviour 
{
	public int currentScore ;
	public int highScore ;
	public Vector2 scorePos ;
	public Vector2 scoreSize ;
	public Vector2 tableScorePos;
	public Vector2 tableHScorePos;
	public Vector2 coinDisplayPosition ;
	public Vector2 coinTableDisplayPosition ;
	public Vector3 textX ;
	public Vector3 textY ;
	[HideInInspector]
	public PlayerMovement playerMovement ;

	public GUIStyle myStyle;
	
    public virtual void Awake ()
	{
		// GetInt yields 0 when no HighScore key has been saved, so the first run starts from a
		// high score of zero.
		highScore = PlayerPrefs.GetInt("HighScore");
		playerMovement = (PlayerMovement)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerMovement));
	}
    public virtual void Update ()
	{
		if(playerMovement.isPlayerAlive == true)
		{
			currentScore ++ ;
		}
		
		if(currentScore > highScore)
		{
			highScore = currentScore ;
		}
		PlayerPrefs.SetInt("HighScore",highScore);
	}
    public virtual void OnGUI ()
	{
		if(playerMovement.isPlayerAlive == true)
		{
			GUI.Label(new Rect(scorePos.x, scorePos.y, scoreSize.x, scoreSize.y), currentScore.ToString(),myStyle);
			GUI.Label(new Rect(coinDisplayPosition.x, coinDisplayPosition.y, scoreSize.x, scoreSize.y), playerMovement.coinsThisRun.ToString(),myStyle);
			
		}
		
		if(playerMovement.isPlayerAlive == false)
		{
			if(playerMovement.waitForDieMenu < 0)
			{
				GUI.Label(new Rect(tableScorePos.x, tableScorePos.y, scoreSize.x, scoreSize.y), currentScore.ToString(),myStyle);
				GUI.Label(new Rect(tableHScorePos.x, tableHScorePos.y, scoreSize.x, scoreSize.y), highScore.ToString(),myStyle);
				GUI.Label(new Rect(coinTableDisplayPosition.x, coinTableDisplayPosition.y, scoreSize.x, scoreSize.y), playerMovement.coinsThisRun.ToString(),myStyle);
				// textX and textY pack three caption positions into their x, y and z components,
				// one component pair per label.
				GUI.Label(new Rect(textX.x, textY.x, scoreSize.x, scoreSize.y), "Coins collected :",myStyle);
				GUI.Label(new Rect(textX.y, textY.y, scoreSize.x, scoreSize.y), "Highscore run :",myStyle);
				GUI.Label(new Rect(textX.z, textY.z, scoreSize.x, scoreSize.y), "Alltime highscore :",myStyle);
				
			}
			
			
		}
	}
}
