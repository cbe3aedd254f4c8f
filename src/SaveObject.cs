using UnityEngine;
[System.Serializable]
public class SaveObject: MonoBehaviour 
{
	public int currentCoins ;
	public string whereAreWe ;
	
    /// <summary>
    /// Every scene has one; the coin total is read back from PlayerPrefs, so it outlasts scene loads.
    /// </summary>
    public virtual void Awake () { currentCoins = PlayerPrefs.GetInt("Coins"); }
    public virtual void Update () { PlayerPrefs.SetInt("Coins",currentCoins); }
}
