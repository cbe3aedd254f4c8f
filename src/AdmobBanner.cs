/*
 * Hands the inspector-set publisher id, test device code and refresh rate to
 * AdBannerObserver.Initialize once, when the component starts.
 */
using UnityEngine;

[System.Serializable]
public class AdmobBanner: MonoBehaviour 
{
	public string publisherId ;
	public float refreshRate ;
	public string testDevice  ;
	public AdmobBanner()
	{
		publisherId = "YOUR_PUBLISHER_ID";
		refreshRate = 60.0f ;
		testDevice = "test_device_code_here" ;
	}
    public virtual void Start () { AdBannerObserver.Initialize (publisherId,testDevice,refreshRate); }
}
