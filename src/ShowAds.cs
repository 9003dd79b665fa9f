using UnityEngine;

public class ShowAds : MonoBehaviour {

    // Use this for initialization
    void Start () {
		// Both branches show the interstitial; any value other than 1 becomes 1.
		if(Controller.ad==1)
		{
			AdmobAd.Instance().ShowInterstitialAd();
			Controller.ad=2;
		}
		else
		{
			AdmobAd.Instance().ShowInterstitialAd();
			Controller.ad=1;
		}
	}
}
