using UnityEngine;

public class ShowAds : MonoBehaviour {

    // Use this for initialization
    void Start () {
		// Shows the interstitial every second start, when ad is 1; any other value becomes 1.
		if(Controller.ad==1)
		{
			AdmobAd.Instance().ShowInterstitialAd();
			Controller.ad=2;
		}
		else
		{
			Controller.ad=1;
		}
	}
}
