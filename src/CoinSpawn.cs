/*
 * Decides once, in Awake, whether to drop a coin near this marker, then removes the marker on its
 * first Update either way.
 */
using UnityEngine;
[System.Serializable]
public class CoinSpawn: MonoBehaviour 
{
	public int spawn ;
	public GameObject coin ;
	[HideInInspector]
	public Vector2 randomPositionInside ;

	
    public virtual void Awake ()
	{
		// Range(0,20) gives 0 to 19, so values 10 to 19 spawn a coin, a one-in-two chance, offset
		// up to 1.75 units on x and z.
		spawn = Random.Range(0,20);
		randomPositionInside.x = Random.Range(-1.75f,1.75f);
		randomPositionInside.y = Random.Range(-1.75f,1.75f);
	}
    public virtual void Update ()
	{
		if(spawn >= 10 )
		{
			Instantiate(coin,new Vector3(transform.position.x + randomPositionInside.x,transform.position.y,transform.position.z + randomPositionInside.y),transform.rotation) ;
			
			Destroy(gameObject);
		}
		
		else
		{
			Destroy(gameObject);
		}
	}
}
