/*
 * Each frame it looks up the tagged SaveObject and records "Menu" in its whereAreWe field.
 */
using UnityEngine;
[System.Serializable]
public class WeAreInTheMenu: MonoBehaviour 
{
	private SaveObject saveObject;

	
    public virtual void Awake () {}
    public virtual void Update () { saveObject = (SaveObject)GameObject.FindGameObjectWithTag("saveObject").GetComponent(typeof(SaveObject)); saveObject.whereAreWe = "Menu"; }
}
