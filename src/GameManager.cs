/*
 * Runs a level scene. Start plays the intro camera animation, hides the RCC canvas, sets the
 * control buttons and starts the ad networks. Update counts timer down, enables the canvas at 1
 * second and, on levels 0, 2, 7 and 9 (read from the "LevelStart" pref), shows the distance bar
 * and starts three police cars at 0. The public methods are UI handlers: they swap button pairs,
 * pause and resume through timeScale with a "pausepanel" banner, or remove banners before loading
 * a scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

    public GameObject player;
    public GameObject rccCam, camAnim;
    public GameObject[] Police;

	public GameObject Drive, Reverse, Gas, Brake, Elevated, Normals, Paused;
    public GameObject rccCan, mapCam,finger;
    public GameObject FillImage;
    /// <summary>
    /// Static; false in Start and set true here only by Resume.
    /// </summary>
    public static bool steer;
    /// <summary>
    /// Seconds until the police start. With the default 10, the canvas appears after 9 seconds and
    /// the police after 10. Time.deltaTime is 0 while timeScale is 0, so pausing stalls the
    /// countdown.
    /// </summary>
    public float  timer = 10;
    
    private bool once,adBool;

    /// <summary>
    /// False in Start and set true by MainMenu just before "Main" loads, so the next scene can read
    /// it.
    /// </summary>
    public static bool load;

    

    void Start()
    {
        steer = false;
        adBool = true;
        load = false;

        FillImage.SetActive(false);
        once = true;
     
        rccCan.GetComponent<Canvas>().enabled = false;
        

        rccCam.SetActive(false);
        camAnim.SetActive(true);

        camAnim.GetComponent<Animation>().Play("CamAnim");
        

        Elevated.SetActive(true);
        Normals.SetActive(false);
        // This starting state matches Reversed: Drive and Gas shown, Reverse and Brake hidden.
        Drive.SetActive(true);
        Gas.SetActive(true);
        Reverse.SetActive(false);
        Brake.SetActive(false);

        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
     
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        Heyzap.HZInterstitialAd.Fetch();

        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();


        admob.Admob.Instance().removeBanner("loading1");
    }

    void Update()
    {


        // Re-enabled every frame for these four levels; any other level keeps the bar hidden as
        // Start left it.
        if (PlayerPrefs.GetInt("LevelStart") == 0)
        {
            FillImage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelStart") == 2)
        {
            FillImage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelStart") == 7)
        {
            FillImage.SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelStart") == 9)
        {
            FillImage.SetActive(true);
        }

        // Elevate and Normal use this reference, so they need at least one Update to have run
        // first.
        player = GameObject.FindGameObjectWithTag("Player");

       

        timer -= Time.deltaTime;
        if(timer<=1)
        {
            rccCan.GetComponent<Canvas>().enabled = true;
        }

        // Each level owns three consecutive Police slots (0 uses 0–2, 2 uses 3–5, 7 uses 6–8, 9
        // uses 9–11), so level 9 needs at least 12 entries. The once flag limits this to the first
        // frame with timer at 0 or below.
        if(PlayerPrefs.GetInt("LevelStart")==0 && timer <=0 && once)
        {
            Police[0].GetComponent<WayPoints>().enabled = true;
            Police[1].GetComponent<WayPoints>().enabled = true;
            Police[2].GetComponent<WayPoints>().enabled = true;
            once = false;
        }
        if (PlayerPrefs.GetInt("LevelStart") == 2 && timer <= 0 && once)
        {
            Police[3].GetComponent<WayPoints>().enabled = true;
            Police[4].GetComponent<WayPoints>().enabled = true;
            Police[5].GetComponent<WayPoints>().enabled = true;
            once = false;
        }
        if (PlayerPrefs.GetInt("LevelStart") == 7 && timer <= 0 && once)
        {
            Police[6].GetComponent<WayPoints>().enabled = true;
            Police[7].GetComponent<WayPoints>().enabled = true;
            Police[8].GetComponent<WayPoints>().enabled = true;
            once = false;
        }
        if (PlayerPrefs.GetInt("LevelStart") == 9 && timer <= 0 && once)
        {
            Police[9].GetComponent<WayPoints>().enabled = true;
            Police[10].GetComponent<WayPoints>().enabled = true;
            Police[11].GetComponent<WayPoints>().enabled = true;
            once = false;
        }
    }

    public void Elevate()
    {
        // Normal sets only "no", so "true" keeps the value Elevate gave it.
        player.GetComponent<Animator>().SetBool("true", true);
        player.GetComponent<Animator>().SetBool("no", false);

        Normals.SetActive(true);
        finger.SetActive(false);
        Elevated.SetActive(false);
        // On level 0 both Elevate and Normal also restore timeScale to 1, whatever froze it.
        if (PlayerPrefs.GetInt("LevelStart") == 0)
        {
            Time.timeScale = 1;
        }
    }

    public void Normal()
    {
        player.GetComponent<Animator>().SetBool("no", true);

        Elevated.SetActive(true);
        Normals.SetActive(false);
        finger.SetActive(false);


        if (PlayerPrefs.GetInt("LevelStart") == 0)
        {
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Accelerate and Reversed swap the two button pairs, so only one pair is visible at a time.
    /// </summary>
    public void Accelerate()
    {
        Drive.SetActive(false);
        Gas.SetActive(false);
        Reverse.SetActive(true);
        Brake.SetActive(true);
    }

    public void Reversed()
    {
        Drive.SetActive(true);
        Gas.SetActive(true);
        Reverse.SetActive(false);
        Brake.SetActive(false);
    }

    public void Pause()
    {

        // The order is Unity Ads, then Heyzap (fetched again after showing), then AdMob. adBool
        // allows one interstitial per scene load, but the banner and the freeze apply on every
        // call.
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
        
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "pausepanel");
           
              
        

        mapCam.SetActive(false);
        Paused.SetActive(true);
        // A timeScale of 0 also stops the timer countdown in Update until Resume.
        Time.timeScale = 0;
    }

    public void Resume()
    {
        steer = true;
      

       
        // Removes the banner that Pause showed under the same tag.
        admob.Admob.Instance().removeBanner("pausepanel");
        mapCam.SetActive(true);
        Paused.SetActive(false);
        Time.timeScale = 1;
    }

    public void Restart()
    {
       
        admob.Admob.Instance().removeBanner("pausepanel");
        admob.Admob.Instance().removeBanner("failPanel");
        admob.Admob.Instance().removeBanner("completePanel");  

      
        // Time.timeScale is static and survives a scene load, so it must be reset before reloading
        // after a freeze.
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void Next()
    {
 
        admob.Admob.Instance().removeBanner("completePanel");
        // Only the "completePanel" banner is removed before loading the scene by name.
        Application.LoadLevel("LevelSelection");

    }

    public void MainMenu()
    {
      
        admob.Admob.Instance().removeBanner("completePanel");
        admob.Admob.Instance().removeBanner("pausepanel");
        admob.Admob.Instance().removeBanner("failPanel");
        // Set before the load so the flag is already true when "Main" starts.
        load = true;
        Application.LoadLevel("Main");
    }
}
