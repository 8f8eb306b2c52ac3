/*
 * Drives the level-select screen: it reads each level's saved star count once, hides every star
 * object, then each frame shows that many stars for every level whose unlock flag is set, and
 * shows or hides the lock on the next level. Start sets audio pause and time scale and starts the
 * banner and interstitial ads. Each LevelN button method stores a zero-based level index under
 * "LevelStart", shows the loading panel and a second banner, and may show one interstitial. Five
 * seconds later GamePlay1 removes the banners and loads the gameplay scene.
 */
using UnityEngine;
using admob;

public class LevelSelection : MonoBehaviour {



    /// <summary>
    /// Loading panel turned on by every LevelN method; it stays up for the five seconds until
    /// GamePlay1 loads the next scene.
    /// </summary>
    public GameObject Loading;

    /// <summary>
    /// Star objects for each level. Update turns on the first N entries of each array, where N is
    /// that level's saved star count, so each array needs at least as many entries as the highest
    /// count stored for its level.
    /// </summary>
    public GameObject[] Level1Stars;
    public GameObject[] Level2Stars;
    public GameObject[] Level3Stars;
    public GameObject[] Level4Stars;
    public GameObject[] Level5Stars;
    public GameObject[] Level6Stars;
    public GameObject[] Level7Stars;
    public GameObject[] Level8Stars;
    public GameObject[] Level9Stars;
    public GameObject[] Level10Stars;




    /// <summary>
    /// Star counts read from "Lvl1Stars" to "Lvl10Stars" in Awake only, so a count saved later
    /// while this scene is open is not shown until the scene loads again. A missing key reads as 0,
    /// which shows no stars.
    /// </summary>
    protected int old1;
    protected int old2;
    protected int old3;
    protected int old4;
    protected int old5;
    protected int old6;
    protected int old7;
    protected int old8;
    protected int old9;
    protected int old10;



    /// <summary>
    /// Lock overlays for levels 2 to 10. Lock k is hidden only while the unlock flag of level k-1
    /// holds its expected value. Level 1 has no lock field.
    /// </summary>
    public GameObject Lock2;
    public GameObject Lock3;
    public GameObject Lock4;
    public GameObject Lock5;
    public GameObject Lock6;
    public GameObject Lock7;
    public GameObject Lock8;
    public GameObject Lock9;
    public GameObject Lock10;

    /// <summary>
    /// Set true in Start and cleared once an interstitial is shown, so at most one interstitial
    /// appears per visit to this screen.
    /// </summary>
    bool adBool;
    


        	/// <summary>
        	/// Awake runs before Start and before the first Update, so every star starts hidden and
        	/// Update then turns on only the earned ones.
        	/// </summary>
        	void Awake()
        {
        old1 = PlayerPrefs.GetInt("Lvl1Stars");
        old2 = PlayerPrefs.GetInt("Lvl2Stars");
        old3 = PlayerPrefs.GetInt("Lvl3Stars");
        old4 = PlayerPrefs.GetInt("Lvl4Stars");
        old5 = PlayerPrefs.GetInt("Lvl5Stars");
        old6 = PlayerPrefs.GetInt("Lvl6Stars");
        old7 = PlayerPrefs.GetInt("Lvl7Stars");
        old8 = PlayerPrefs.GetInt("Lvl8Stars");
        old9 = PlayerPrefs.GetInt("Lvl9Stars");
        old10 = PlayerPrefs.GetInt("Lvl10Stars");



        foreach (GameObject star in Level1Stars)
        {
            star.SetActive(false);
        }

        foreach (GameObject star in Level2Stars)
        {
            star.SetActive(false);
        }

        foreach (GameObject star in Level3Stars)
        {
            star.SetActive(false);
        }
        foreach (GameObject star in Level4Stars)
        {
            star.SetActive(false);
        }
        foreach (GameObject star in Level5Stars)
        {
            star.SetActive(false);
        }
        foreach (GameObject star in Level6Stars)
        {
            star.SetActive(false);
        }
        foreach (GameObject star in Level7Stars)
        {
            star.SetActive(false);
        }
        foreach (GameObject star in Level8Stars)
        {
            star.SetActive(false);
        }
        foreach (GameObject star in Level9Stars)
        {
            star.SetActive(false);
        }
        foreach (GameObject star in Level10Stars)
        {
            star.SetActive(false);
        }
    }

    void Start()
        
        
    {

        
        // Audio pause follows MainMenu.soundOff, and the two checks together cover both values of
        // the bool.
        if (MainMenu.soundOff == true)
        {
            AudioListener.pause = true;
        }
        if (MainMenu.soundOff == false)
        {
            AudioListener.pause = false;
        }
        // Invoke in the LevelN methods runs on scaled time, so a time scale of 0 left by an
        // earlier scene would stop GamePlay1 from ever running.
        Time.timeScale=1.0f;

        adBool = true;



        // admob code

        Admob.Instance().initAdmob("YOUR_BANNER_AD_UNIT_ID", "YOUR_INTERSTITIAL_AD_UNIT_ID");
        // Loading the interstitial here lets isInterstitialReady return true by the time a level
        // button is pressed. The "ads1" banner shown next is removed by name on every way out of
        // this screen.
        Admob.Instance().loadInterstitial();
       
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "ads1");
        
    




    
    }
    /// <summary>
    /// Runs every frame and reads each unlock flag from PlayerPrefs again, so the locks follow
    /// changes to those keys at once, while star counts stay as read in Awake. Stars are only ever
    /// turned on here, never off.
    /// </summary>
    void Update()
    {
        // Each "UnlockK" key counts only when it holds exactly K. For example, "Unlock3" equal to
        // 1 leaves level 3's stars hidden and Lock4 shown. A missing key reads as 0 and counts as
        // locked.
        if(PlayerPrefs.GetInt("Unlock1") == 1)
        {
            // Turns on entries 0 to old1-1. With old1 equal to 2 and three star objects, the first
            // two show and the third stays hidden from Awake.
            for (int i = 0; i < old1; i++)
            {
                Level1Stars[i].SetActive(true);

            }

            Lock2.SetActive(false);
        }

        else
        {
            Lock2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Unlock2") == 2)
        {
            for (int i = 0; i < old2; i++)
            {
                Level2Stars[i].SetActive(true);

            }
          
            Lock3.SetActive(false);
        }

        else
        {
            Lock3.SetActive(true);
        }



        if (PlayerPrefs.GetInt("Unlock3") == 3)
        {
            for (int i = 0; i < old3; i++)
            {
                Level3Stars[i].SetActive(true);

            }
           
            Lock4.SetActive(false);
        }

        else
        {
            Lock4.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Unlock4") == 4)
        {
            for (int i = 0; i < old4; i++)
            {
                Level4Stars[i].SetActive(true);

            }
           
            Lock5.SetActive(false);
        }

        else
        {
            Lock5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Unlock5") == 5)
        {
            for (int i = 0; i < old5; i++)
            {
                Level5Stars[i].SetActive(true);

            }
            Lock6.SetActive(false);
        }

        else
        {
            Lock6.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Unlock6") == 6)
        {
            for (int i = 0; i < old6; i++)
            {
                Level6Stars[i].SetActive(true);

            }
            Lock7.SetActive(false);
        }

        else
        {
            Lock7.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Unlock7") == 7)
        {
            for (int i = 0; i < old7; i++)
            {
                Level7Stars[i].SetActive(true);

            }
          
            Lock8.SetActive(false);
        }

        else
        {
            Lock8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Unlock8") == 8)
        {
            for (int i = 0; i < old8; i++)
            {
                Level8Stars[i].SetActive(true);

            }
           
            Lock9.SetActive(false);
        }

        else
        {
            Lock9.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Unlock9") == 9)
        {
            for (int i = 0; i < old9; i++)
            {
                Level9Stars[i].SetActive(true);

            }
           
            Lock10.SetActive(false);
        }

        else
        {
            Lock10.SetActive(true);
        }


        // Level 10 is the last level, so its flag controls only its stars and no lock.
        if (PlayerPrefs.GetInt("Unlock10") == 10)
        {
            for (int i = 0; i < old10; i++)
            {
                Level10Stars[i].SetActive(true);

            }
            
        }
  
    }


    /// <summary>
    /// Runs by name five seconds after a LevelN call. It removes both the "ads1" and the "loading1"
    /// banner before loading the "GamePlay" scene.
    /// </summary>
    public void GamePlay1()
    {
        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().removeBanner("loading1");
        Application.LoadLevel("GamePlay");
    }

    /// <summary>
    /// Sets GameManager.load before returning to the "Main" scene. Only "ads1" is removed here,
    /// because "loading1" is created only by the LevelN methods.
    /// </summary>
    public void Back()
    {
        GameManager.load = true;
        //admob
        Admob.Instance().removeBanner("ads1");
        Application.LoadLevel("Main");
    }
    /// <summary>
    /// The ten LevelN methods follow the same steps and differ only in the value stored under
    /// "LevelStart", which is one less than the level number: Level1 stores 0 and Level10 stores 9.
    /// </summary>
    public void Level1()
    {


        //admob
        Admob.Instance().removeBanner("ads1");
        // A second banner named "loading1" is shown at top left while the loading panel is up;
        // GamePlay1 removes it.
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        // The interstitial is shown only if none has been shown yet on this screen, "ADSUNLOCK" is
        // not 1 and the ad has finished loading. If it is not ready, the level still starts, with
        // no interstitial.
        if (adBool == true)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }
       
        Loading.SetActive(true);
        PlayerPrefs.SetInt("LevelStart", 0);
        // The string must match the GamePlay1 method name exactly, because Invoke finds the method
        // by name. Pressing another level button within the five seconds overwrites "LevelStart"
        // and schedules a second GamePlay1 call.
        Invoke("GamePlay1", 5f);
    }
    /// <summary>
    /// Same flow as Level1, storing index 1.
    /// </summary>
    public void Level2()
    {

        
        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        if (adBool == true)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }
       
        Loading.SetActive(true);
        PlayerPrefs.SetInt("LevelStart", 1);
        Invoke("GamePlay1", 5f);

    }
    public void Level3()
    {


        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        if (adBool == true)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }
       
        Loading.SetActive(true);
        PlayerPrefs.SetInt("LevelStart", 2);
        Invoke("GamePlay1", 5f);


    }
    public void Level4()
    {
        

        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        if (adBool == true)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }
       
        Loading.SetActive(true);
        PlayerPrefs.SetInt("LevelStart", 3);
        Invoke("GamePlay1", 5f);


    }
    public void Level5()
    {
       

        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        if (adBool == true)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }
       
        Loading.SetActive(true);
        PlayerPrefs.SetInt("LevelStart", 4);
        Invoke("GamePlay1", 5f);


    }

    public void Level6()
    {


        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        if (adBool == true)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }
       
        Loading.SetActive(true);
        PlayerPrefs.SetInt("LevelStart", 5);
        Invoke("GamePlay1", 5f);


    }
    public void Level7()
    {
      

        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        if (adBool == true)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }
       
        Loading.SetActive(true);
        PlayerPrefs.SetInt("LevelStart", 6);
        Invoke("GamePlay1", 5f);


    }
    public void Level8()
    {


        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        if (adBool == true)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }
       
        Loading.SetActive(true);
        PlayerPrefs.SetInt("LevelStart", 7);
        Invoke("GamePlay1", 5f);


    }
    public void Level9()
    {


        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        if (adBool == true)
        {
           

            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
              

                if (Admob.Instance().isInterstitialReady())
                {
                   
                   

                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
        }
       
        Loading.SetActive(true);
        PlayerPrefs.SetInt("LevelStart", 8);
        Invoke("GamePlay1", 5f);


    }
    /// <summary>
    /// Same flow as Level1.
    /// </summary>
    public void Level10()
    {


        //admob
        Admob.Instance().removeBanner("ads1");
        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "loading1");
        if (adBool == true)
        {
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                    adBool = false;
                }
            }
              
        }
       
        Loading.SetActive(true);
        // Stores 9, the highest index any of these methods writes.
        PlayerPrefs.SetInt("LevelStart", 9);
        Invoke("GamePlay1", 5f);


    }
}
