/*
 * Each frame, measures the distance from this object to the "Player"-tagged object and shows it on
 * a slider. When the distance passes 85, it runs a failure sequence once: it hides the map camera,
 * shows the fail panel, freezes time, shows an AdMob banner tagged "failPanel", and tries one
 * interstitial. The static countbool records contact with the player for other scripts to read.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;


public class CalculateDistance : MonoBehaviour
{
    public Transform Police1;
    public Slider fillImage;
    public GameObject mapCam;
    public GameObject FailPanel;

    /// <summary>
    /// Static, so it is shared by every instance; each Start resets it to false.
    /// </summary>
    public static bool countbool;
    public static int cc;

    private bool adBool;
    private bool once;
    private int count = 3;

    // Use this for initialization
    void Start()
    {
        once = true;
        adBool = true;
        countbool = false;
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
      
       
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up by tag every frame, so the measurement follows whichever object carries the
        // tag now.
        Police1 = GameObject.FindGameObjectWithTag("Player").transform;

        float dis = Vector3.Distance(transform.position, Police1.position);
        // The slider gets the raw distance, so 40 units shows 40, clamped to the slider's own
        // range.
        fillImage.value = dis;
        // Update keeps running after timeScale is 0, so without once the panel and banner calls
        // would repeat every frame.
        if (dis > 85f && once)
        {
            mapCam.SetActive(false);
            FailPanel.SetActive(true);
            Time.timeScale = 0;
           
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "failPanel"); 
            // Heyzap is tried first here and fetched again after showing. If no network is ready,
            // adBool stays true, but once still ends the sequence.
            if (adBool && PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (HZInterstitialAd.IsAvailable())
                {
                    HZInterstitialAd.Show();
                    HZInterstitialAd.Fetch();
                    adBool = false;
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                    adBool = false;
                }
               
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                    adBool = false;
                }

            }
            once = false;
        }
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {
            Debug.Log("hfgdfsgfg");
            // Set on any contact with the tagged object; this script resets it only in Start.
            countbool = true;
        }
    }
}
