using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;
using StartApp;


public class TrafficCollision : MonoBehaviour {
	public GameObject FailPanel;
	public GameObject mapCam;
	public GameObject[] Lifes;
	static int life;
	static bool tbool;
	bool adBool;
	// Use this for initialization
	void Start () {
		tbool = false;
		life = 3;
		adBool = true; 
		// Ad SDKs are started and an interstitial is preloaded here, so one can be ready by the
		// time fail() asks for it.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.Fetch();
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().loadInterstitial();
		StartAppWrapper.init();
		StartAppWrapper.loadAd();	
		
	}
	
	// Update is called once per frame
	void Update () {
	// A hit comes either from CalculateDistance.countbool or from tbool, and both are cleared
	// below so each hit costs exactly one life. tbool and life are static, so the traffic cars
	// share three lives, whichever instance updates first.
	if( CalculateDistance.countbool ||  tbool )
		{
			life = life-1;
			
			// With life starting at 3, the icons hidden are Lifes[2], [1] and [0], so the array
			// needs at least three entries.
			Lifes[life].SetActive(false);
			Debug.Log("life"+life);
			CalculateDistance.countbool = false;
			tbool = false;
			
			
			if(life<=0)
			{
			
				fail();
			}
			

		}
		
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Player")
		{
			Debug.Log("enterrr");
			tbool = true;
			
		}
	}
	public void fail()
	{
		FailPanel.SetActive(true);
		mapCam.SetActive(false);
		// The banner is shown even when ADSUNLOCK is 1; only the interstitials below are gated.
		Admob.Instance().showBannerRelative(AdSize.MediumRectangle,AdPosition.BOTTOM_RIGHT,0,"failPanel");
		// Tries Heyzap, then Unity Ads, then AdMob, and shows at most one interstitial per
		// instance.
		if(adBool && PlayerPrefs.GetInt("ADSUNLOCK") != 1){
			if(Heyzap.HZInterstitialAd.IsAvailable())
			{
				Heyzap.HZInterstitialAd.Show(); 
				Heyzap.HZInterstitialAd.Fetch();
				adBool = false;
			}
			else if(Advertisement.IsReady()){
				Advertisement.Show();
				adBool = false;
			}
			else if(Admob.Instance().isInterstitialReady())
			{
				Admob.Instance().showInterstitial();
				adBool = false;
			}
		}
		
		Time.timeScale =0;
	}
}
