/*
 * Marks the level complete when a collider tagged "Player1" enters this trigger. It sets the
 * static comTime and MyTimer.Complete, shows the complete panel with an AdMob banner tagged
 * "completePanel", tries one interstitial (Unity Ads, then Heyzap, then AdMob), and freezes time.
 * Start resets the flags and starts the ad networks. GameManager's Restart, Next and MainMenu
 * remove the banner.
 */
using UnityEngine;

using UnityEngine.Advertisements;
using Heyzap;
using StartApp;
using admob;

public class LevelComplete : MonoBehaviour {

    public GameObject CompletePanel;
    public GameObject mapCam;


    private bool adBool;

    /// <summary>
    /// Static so other scripts can read it; Start resets it to false.
    /// </summary>
    public static bool comTime;
    // Use this for initialization

    void Start ()
    {
        comTime = false;
        adBool = true;
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
      
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
   
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        Heyzap.HZInterstitialAd.Fetch();

        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();

    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter(Collider com)
    {
        if(com.tag == "Player1")
        {
         
            comTime = true;
            MyTimer.Complete = true;
            CompletePanel.SetActive(true);

            mapCam.SetActive(false);

            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "completePanel");
           
            // adBool stops a second trigger entry from showing another interstitial, though the
            // panel, banner and freeze repeat.
            if (adBool && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                    adBool = false;
                }
                else if (Heyzap.HZInterstitialAd.IsAvailable())
                {
                    Heyzap.HZInterstitialAd.Show();
                    Heyzap.HZInterstitialAd.Fetch();
                    adBool = false;
                }
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                    adBool = false;
                }
              
            }

            // Time stays frozen until something sets timeScale back; GameManager.Restart does this
            // before reloading.
            Time.timeScale = 0;

        }
    }
}
