using UnityEngine;
[System.Serializable]
public class PlayerMovement: MonoBehaviour 
{
	public float currentRotation ;
	public bool isPlayerAlive ;
	public float runningSpeed ;
	public int coinsThisRun ;
	public int currentPathBlocks ;
	public int maxPathBlocks ;
	public float waitForDieMenu ;
	public bool leftBumper ;
	public GameObject dieMenu ;
	private bool dieMenuShown ;
	public PlayerMovement()
	{
		isPlayerAlive = true ;
	}
    public virtual void Update ()
	{
		// Faces currentRotation about Y and runs forward runningSpeed units a second.
		transform.rotation = Quaternion.Euler(0,currentRotation,0);
		transform.position = transform.position + transform.rotation * new Vector3(0,0,runningSpeed * Time.deltaTime);
		
		if(isPlayerAlive == false)
		{
			// After death the die menu comes in once, when waitForDieMenu drops below zero, the
			// moment Score shows its end table.
			waitForDieMenu -= 1 * Time.deltaTime;
			if(waitForDieMenu < 0 && dieMenuShown == false)
			{
				Instantiate(dieMenu,transform.position,transform.rotation);
				dieMenuShown = true ;
			}
		}
	}
}
