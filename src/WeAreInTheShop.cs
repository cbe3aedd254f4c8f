/*
 * Does nothing at runtime; its Start and Update methods are both empty.
 */
using UnityEngine;
[System.Serializable]
public class WeAreInTheShop: MonoBehaviour 
{
    public virtual void Start () {}
    public virtual void Update () {}
}
