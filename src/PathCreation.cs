/*
 * Extends the track: each piece carries one of these, and on the first Update where the Player's
 * count of placed blocks is below its maximum, it spawns one road prefab at emptyPlace and marks
 * itself done. The prefab is chosen from two random numbers drawn in Awake. The currentPathBlocks
 * counter shared through PlayerMovement limits how many pieces this chain creates.
 */
using UnityEngine;
[System.Serializable]
public class PathCreation: MonoBehaviour 
{
	public GameObject iRoad ;
	public GameObject iRoad2 ;
	public GameObject iRoad3 ;
	public GameObject iRoad4 ;
	
	public GameObject lBroken ;
	public GameObject lRoad ;

	public GameObject rBroken ;
	public GameObject rRoad ;
	
	
	public GameObject tRoad ;
	
	public GameObject emptyPlace;
	public int randomNumber;
	public int randomNumber2;
	/// <summary>
	/// Set after the first spawn so each instance adds at most one piece.
	/// </summary>
	public bool created ;
	public PlayerMovement playerMovement ;
	
    public virtual void Awake ()
	{
		playerMovement = (PlayerMovement)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerMovement));

		// Integer Range excludes its upper bound, so randomNumber is 1 to 12 and randomNumber2 is
		// 7 to 12.
		randomNumber = Random.Range(1,13);
		randomNumber2 = Random.Range(7,13);
	}
    public virtual void Update ()
	{
		if(playerMovement.currentPathBlocks < playerMovement.maxPathBlocks && created == false)

		{
			// Values 1 to 6 pick a prefab directly; for example 3 spawns iRoad3 and 5 spawns
			// lBroken.
			if(randomNumber > 0 && randomNumber < 7 )

			{
				if(randomNumber == 1)
				{
					Instantiate(iRoad,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}

				if(randomNumber == 2)
				{
					Instantiate(iRoad2,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}
				if(randomNumber == 3)
				{
					Instantiate(iRoad3,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}
				if(randomNumber == 4)
				{
					Instantiate(iRoad4,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}
				if(randomNumber == 5)
				{
					Instantiate(lBroken,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}
				if(randomNumber == 6)
				{
					Instantiate(rBroken,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}

			}


			// Values 7 to 12 defer to randomNumber2; for example randomNumber 9 with randomNumber2
			// 10 spawns rRoad.
			if(randomNumber > 6 )
			{
			
				if(randomNumber2 == 7)
				{
					Instantiate(iRoad,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}
			
				if(randomNumber2 == 8)
				{
					Instantiate(lBroken,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}
			
				if(randomNumber2 == 9)
				{
					Instantiate(iRoad,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}
			
				if(randomNumber2 == 10)
				{
					Instantiate(rRoad,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}
			
				if(randomNumber2 == 11)
				{
					Instantiate(rBroken,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}
			
				if(randomNumber2 == 12)
				{
					Instantiate(lRoad,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}

				if(randomNumber2 == 13)
				{
					Instantiate(rRoad,emptyPlace.transform.position,emptyPlace.transform.rotation);
				}

			}
			

			// Counted once per piece, and created stops this instance from spawning again on later
			// frames.
			playerMovement.currentPathBlocks = playerMovement.currentPathBlocks +1 ;
			created = true ;
			}
	}
}
