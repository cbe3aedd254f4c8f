/*
 * Each frame it finds the tagged SaveObject and sets its whereAreWe field to "Game".
 */
using UnityEngine;
[System.Serializable]
public class WeAreInTheGame: MonoBehaviour 
{
	private SaveObject saveObject;


	
    public virtual void Awake () {}
    public virtual void Update () { saveObject = (SaveObject)GameObject.FindGameObjectWithTag("saveObject").GetComponent(typeof(SaveObject)); saveObject.whereAreWe = "Game"; }
}
