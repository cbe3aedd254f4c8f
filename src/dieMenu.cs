/*
 * Builds the death menu: in Awake it spawns the restart and menu button prefabs at its own
 * position, and each frame it reparents itself under the Buttons object and pins itself to a fixed
 * local position.
 */
using UnityEngine;
[System.Serializable]
public class dieMenu: MonoBehaviour 
{
	public GameObject buttons ;
	public GameObject restartButton ;
	public GameObject menuButton ;
	public GameObject shopButton ;
	
    public virtual void Awake ()
	{
		buttons = GameObject.Find("Buttons");

		Instantiate(restartButton,transform.position,transform.rotation);
		Instantiate(menuButton,transform.position,transform.rotation);
	}
    public virtual void Update ()
	{
		
		// The position is reset every frame, so moving the Buttons parent carries this object
		// along with it.
		transform.parent = buttons.transform;
		
		
		float number = -7.08371f;
        Vector3 place = transform.localPosition;
        place.x = number ;
        transform.localPosition = place;	
		
		float number2 = 4.968104f ;
        Vector3 place2 = transform.localPosition;
        place2.y = number2 ;
        transform.localPosition = place2;	
		
        float number3 = 8 ;
        Vector3 place3 = transform.localPosition;
        place3.z = number3 ;
        transform.localPosition = place3;	

		
		
		
	}
}
