/*
 * Runs the main menu: it restores the mute state, starts the ad services, shows a named banner,
 * and lets the player pick a control scheme or go to level selection. The static flags tilt,
 * button, steer and soundOff live beyond this object, so other scripts can read them. Each panel
 * change removes one named banner and shows another. For five seconds after loading, Update may
 * show an interstitial and a loading panel when GameManager.load is set.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public GameObject Controls;
    public static bool tilt;
    public static bool button;
    public static bool soundOff;
    public GameObject Mute, Unmute, Loading;
    /// <summary>
    /// Seconds left in the loading window; Start sets it to 5 and Update counts it down.
    /// </summary>
    float timer;
    /// <summary>
    /// once and mainOnce make each banner swap in Update happen a single time rather than every
    /// frame.
    /// </summary>
    bool once;
    bool mainOnce;
    public static bool steer = false;
    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 1;
        once = true;
        mainOnce = true;
        Loading.SetActive(false);
        timer = 5;
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        StartApp.StartAppWrapper.showSplash();
        admob.Admob.Instance().initAdmob("ADMOB_BANNER_UNIT_ID", "ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();
        Time.timeScale = 1;
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "mainAd");

        // Start resets the in-memory scheme to buttons; the PlayerPrefs keys written by the choice
        // methods are left as they were.
        button = true;
        steer = false;
        tilt = false;
    }
    /// <summary>
    /// Runs before Start, so the mute buttons and AudioListener already match the static soundOff
    /// kept from an earlier visit to the menu.
    /// </summary>
    private void Awake()
    {
        if (soundOff)
        {
            Debug.Log("sound");
            Unmute.SetActive(true);
            Mute.SetActive(false);
            AudioListener.pause = true;

        }
        if (!soundOff)
        {
            Unmute.SetActive(false);
            Mute.SetActive(true);
            AudioListener.pause = false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        timer = timer - Time.deltaTime;
        // At 60 frames per second the timer drops about 0.017 per frame, so this window lasts
        // roughly 300 frames; clearing GameManager.load after the interstitial stops it showing
        // again.
        if (timer > 0 && GameManager.load)
        {
            if(admob.Admob.Instance().isInterstitialReady()) { 
                admob.Admob.Instance().showInterstitial();
                GameManager.load = false;
            }
            if (once)
            {
                admob.Admob.Instance().removeBanner("mainAd");
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "loading1");
                once = false;
            }
            Loading.SetActive(true);
            
        }
        // From here on this runs every frame, keeping the loading panel hidden, while mainOnce
        // lets the banner swap back only once.
        if (timer <= 0)
        {
            if (mainOnce)
            {
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "mainAd");
                admob.Admob.Instance().removeBanner("loading1");
                mainOnce = false;
            }
                
            
            Loading.SetActive(false);
        }
    }
    public void Play()
    {
        // Both names are removed since either banner may still be up when the player leaves.
        admob.Admob.Instance().removeBanner("mainAd");
        admob.Admob.Instance().removeBanner("loading1");
        Application.LoadLevel("LevelSelection");
    }
    public void Muted()
    {
        soundOff = true;
        Mute.SetActive(false);
        Unmute.SetActive(true);
        AudioListener.pause = true;
        

    }
    public void UnMuted()
    {
        soundOff = false;
        Unmute.SetActive(false);
        Mute.SetActive(true);
        AudioListener.pause = false;
    }
    public void Settings()
    {
       
        admob.Admob.Instance().removeBanner("mainAd");
        Controls.SetActive(true);
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "setAd");
    }
    public void Button()
    {
        admob.Admob.Instance().removeBanner("setAd");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "mainAd");
        // Each choice writes all three keys and flags so exactly one scheme is on.
        PlayerPrefs.SetInt("button", 1);
        PlayerPrefs.SetInt("steering", 0);
        PlayerPrefs.SetInt("Tilt", 0);

        button = true;
        steer = false;
        tilt = false;
        Controls.SetActive(false);
    }
    public void Steering()
    {
        admob.Admob.Instance().removeBanner("setAd");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "mainAd");
        PlayerPrefs.SetInt("steering", 1);
        PlayerPrefs.SetInt("button", 0);
        PlayerPrefs.SetInt("Tilt", 0);

        steer = true;
        tilt = false;
        button = false;
        Controls.SetActive(false);
    }
    public void Tilt()
    {
        admob.Admob.Instance().removeBanner("setAd");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "mainAd");
        PlayerPrefs.SetInt("Tilt", 1);
        PlayerPrefs.SetInt("button", 0);
        PlayerPrefs.SetInt("steering", 0);

        tilt = true;
        steer = false;
        button = false;
        Controls.SetActive(false);
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cardriving");
    }
    public void MoreGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
    }
    public void PrivacyPolicy()
    {
        Application.OpenURL("https://studio.example/p/privacy-policy.html");
    }
}
