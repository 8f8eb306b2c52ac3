/*
 * Keeps one ad controller alive across scene loads, starts several ad networks in Start, and
 * offers two calls that each show an ad at most once. Ads are skipped when the "ADSUNLOCK" pref is
 * 1. Awake keeps the first instance and destroys later duplicates, and the static property
 * searches the scene if it is read before any Awake ran. showAd tries Unity Ads, then Heyzap, then
 * StartApp, while showInterstitial tries only the AdMob interstitial. Start runs once on the
 * persistent object, so each flag is cleared only once per lifetime.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using Heyzap;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Backing field; Awake assigns the first instance that wakes.
    /// </summary>
    public static AdsManager _instance;

    public bool adBool;
    public bool adBoolLevel;

    public static AdsManager instance
    {
        get
        {
            if (_instance == null)
            {

                // Lazy lookup for callers that read the property before Awake; it also marks the
                // found object persistent.
                _instance = FindObjectOfType<AdsManager>();
                DontDestroyOnLoad(_instance.gameObject);
            }


            return _instance;
        }
    }

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            // A duplicate brought in by a newly loaded scene removes its own GameObject, so calls
            // keep going to the persistent one.
            Destroy(gameObject);
        }
    }




    // Use this for initialization
    void Start()
    {
        adBool = true;
        adBoolLevel = true;
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        HZInterstitialAd.Fetch();

        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
    }

    public void showAd()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so ads show unless "ADSUNLOCK" was
        // stored as exactly 1.
        if (adBool && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                adBool = false;
            }
            else if (HZInterstitialAd.IsAvailable())
            {
                HZInterstitialAd.Show();
               
                adBool = false;
            }
            else 
            {
                // StartApp is shown without a readiness check and then reloaded; adBool is cleared
                // on every branch.
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                adBool = false;
            }
        }
    }

    public void showInterstitial()
    {

        // adBoolLevel is set true in Start. If the AdMob interstitial is not ready, the chance is
        // used up anyway.
        if (adBoolLevel && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                adBoolLevel = false;

            }
            else
            {
                adBoolLevel = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
