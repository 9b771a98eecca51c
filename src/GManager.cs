/*
 * Sets up and runs one level of a car game scene. Awake reads the choices held in MainMenu statics
 * (car, level, control scheme and steering size), places the chosen car at that level's spawn
 * point, enables the level, configures RCC steering and swaps ground and wall materials. UI
 * buttons route through buttons(string), which pauses, resumes, retries, advances, goes home or
 * handles the rating and car-buying prompts, each paired with AdsManager banner or ad calls.
 * Completion runs as a timed Invoke chain: level_comp saves progress and coins, then level_comp2,
 * autoband, acb and levelcomp3 move the garagecamer camera and finally show the complete panel and
 * comp_ads. Start sets the static gm so other scripts can reach this instance, and Update applies
 * the static current_car_handle every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class GManager : MonoBehaviour
{

    public GameObject levels, poistions, levelfailpanel, levelcomplete, levelpause, settingpanel, hud, poprates, buy_car_panel, loading, ground, wall, wall1, wall2, wall3;
    public GameObject[] players, plyrbodies, extrabody;
    public bool istouch;
    /// <summary>
    /// Set by level_comp and never cleared here, so completion runs once per scene load; a reloaded
    /// scene gets a fresh instance with this false.
    /// </summary>
    bool comp_started;
    public GameObject steeringsize, maincamera, gearhandle, nbar;
    public int gamecoins;
    public Text gamecoinstext;
    /// <summary>
    /// Static fields keep their values across Application.LoadLevel, so flags set just before a
    /// scene change can still be read in the next scene.
    /// </summary>
    public static bool iscomp, iscarbuy;
    /// <summary>
    /// Assigned in Start, so until then it still holds whatever was assigned before.
    /// </summary>
    public static GManager gm = null;
    public Dropdown control_down;
    public Texture[] car7texture;
    public static int current_car_color, current_car_handle;
    public Sprite dimage, rimage;
    public Scrollbar gearscrollbar;
    public int valuesleft;
    public GameObject camerascript;
    public AudioSource panel_voice;
    public Material level16, level19, level20, level21, walls;

    void Awake()
    {

        camerascript.GetComponent<garagecamer>().yMinLimit = 35;
        players[MainMenu.currentcar].SetActive(true);
        // MainMenu.currentlevel is 1-based: level 1 uses child 0 of poistions and of levels, and a
        // level above the child count makes GetChild throw.
        players[MainMenu.currentcar].transform.position = poistions.transform.GetChild(MainMenu.currentlevel - 1).transform.position;
        players[MainMenu.currentcar].transform.rotation = poistions.transform.GetChild(MainMenu.currentlevel - 1).transform.rotation;
        levels.transform.GetChild(MainMenu.currentlevel - 1).gameObject.SetActive(true);
        iscarbuy = false;
        // Keeps the screen awake during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;


        // Mode 0 turns both RCC steering flags off, while modes 1 and 2 set only their own flag
        // and leave the other as RCC_Settings held it.
        if (MainMenu.currentcontrol == 0) //accbutton
        {

            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = false;
            control_down.value = 0;
        }
        else if (MainMenu.currentcontrol == 1) //steering
        {
            RCC_Settings.instance.useSteeringWheelForSteering = true;
            control_down.value = 1;
        }
        else if (MainMenu.currentcontrol == 2) //accelarometer
        {
            RCC_Settings.instance.useAccelerometerForSteering = true;
            control_down.value = 2;
        }

      

        // Handle sizes 0, 1 and 2 scale the steering control to 1, 1.2 and 1.5. Any other value
        // leaves current_car_handle at its previous static value.
        if (MainMenu.currenthandle == 0)
        {
            current_car_handle = MainMenu.currenthandle;
            steeringsize.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (MainMenu.currenthandle == 1)
        {
            current_car_handle = MainMenu.currenthandle;
            steeringsize.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);

        }
        else if (MainMenu.currenthandle == 2)
        {
            current_car_handle = MainMenu.currenthandle;
            steeringsize.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

        }

        // Car 0 hides its child 5 and every other car hides child 4, so this depends on the child
        // order in each car object.
        if (MainMenu.currentcar == 0)
        {
            players[MainMenu.currentcar].transform.GetChild(5).gameObject.SetActive(false);
        }
        else{
        players[MainMenu.currentcar].transform.GetChild(4).gameObject.SetActive(false);
        }


        // Levels 16/17, 19/23, 20 and 21/22 get their own ground material, and only 21 and 22 also
        // retexture the four walls; any other level keeps the scene's materials.
        if (MainMenu.currentlevel == 16 || MainMenu.currentlevel == 17)
        {
            ground.GetComponent<MeshRenderer>().material = level16;

        }
        if (MainMenu.currentlevel == 19 || MainMenu.currentlevel == 23)
        {
            ground.GetComponent<MeshRenderer>().material = level19;

        }
        if (MainMenu.currentlevel == 20)
        {
            ground.GetComponent<MeshRenderer>().material = level20;

        }
        if (MainMenu.currentlevel == 21 || MainMenu.currentlevel == 22)
        {
            ground.GetComponent<MeshRenderer>().material = level21;
            wall.GetComponent<MeshRenderer>().material = walls;
            wall1.GetComponent<MeshRenderer>().material = walls;
            wall2.GetComponent<MeshRenderer>().material = walls;
            wall3.GetComponent<MeshRenderer>().material = walls;
        }
    }


    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        gm = this;
        // Sound off is applied as global volume 0; panel_sound later tests for exactly 1.
        if (MainMenu.issound == false)
        {
            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = 1;
        }
        AdsManager.Instance.HideBanner_native();
        AdsManager.Instance.HideBanner();

    }

    /// <summary>
    /// Reapplies the scale each frame from the static current_car_handle and writes it back to
    /// MainMenu.currenthandle, so a steering(handle) call shows on the next frame; values outside 0
    /// to 2 change nothing.
    /// </summary>
    void Update()
    {


        if (current_car_handle == 0)
        {
            MainMenu.currenthandle = current_car_handle;
            steeringsize.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (current_car_handle == 1)
        {
          MainMenu.currenthandle= current_car_handle;
            steeringsize.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }
        else if (current_car_handle == 2)
        {
            MainMenu.currenthandle = current_car_handle;
            steeringsize.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        }

        
    }

    /// <summary>
    /// Lowers the camera's minimum pitch from the 35 set in Awake to 20; istouchonbuttonot clears
    /// the flag but does not restore the limit.
    /// </summary>
    public void istouchonbutton()
    {
        istouch = true;
        camerascript.GetComponent<garagecamer>().yMinLimit = 20;

    }

    public void istouchonbuttonot()
    {

        istouch = false;
    }


    /// <summary>
    /// Names must match exactly; any other string does nothing.
    /// </summary>
    public void buttons(string nam)
    {
        if (nam == "pause") //pause
        {
            panel_sound();

            levelpause.SetActive(true);
            // The panel shows at once, but the game only freezes when pause_ads runs 0.25 s later
            // and sets timeScale to 0.
            Invoke("pause_ads", 0.25f);
         
            
        }
        else if (nam == "resume")//resume
        {
            Time.timeScale = 1;
            // Cancels a pending pause_ads, so a resume within 0.25 s of pausing is not followed by
            // a freeze.
            CancelInvoke("pause_ads");
            levelpause.SetActive(false);
            AdsManager.Instance.HideBanner_native();
            AdsManager.Instance.HideBanner();



        }

        else if (nam == "retry")
        {
            // timeScale must be 1 before the Invokes below, since Invoke delays run on scaled time
            // and would never fire at 0.
            Time.timeScale = 1;
            CancelInvoke("pause_ads");
            // The current scene reloads 6 s later through restartdelay while the loading panel and
            // ads show.
            Invoke("restartdelay", 6);
            loading.SetActive(true);
            AdsManager.Instance.ShowBannerAtTopLeft();

            AdsManager.Instance.native_admob();



        }
        else if (nam == "next") //next
        {
            Time.timeScale = 1;
            // On level 3 the buy-car panel replaces the next level only when the "meri" pref is 0
            // and stored coins are exactly 2100; if the total came only from levels 1, 2 and 3 at
            // 700 each, it is 3 × 700 = 2100.
            if (MainMenu.currentlevel == 3)
            {
                if (PlayerPrefs.GetInt("meri")==0)
                {
                    if (PlayerPrefs.GetInt("gamecoins")==2100)
                    {
                        print("chal ja bhai");
                        iscomp=false;
                        buy_car_panel.SetActive(true);
                        levelcomplete.SetActive(false);
                        AdsManager.Instance.HideBanner_native();
                        AdsManager.Instance.HideBanner();
                    }
                    else
                    {
                              Time.timeScale = 1;
                    iscomp = true;

                    Application.LoadLevel(1);
                    AdsManager.Instance.HideBanner_native();
                    AdsManager.Instance.HideBanner();
                    }

          
                }
                else
                {
                    Time.timeScale = 1;
                    iscomp = true;

                    Application.LoadLevel(1);
                    AdsManager.Instance.HideBanner_native();
                    AdsManager.Instance.HideBanner();
                }
              
            }
            else
            {
                Time.timeScale = 1;
                iscomp = true;

                Application.LoadLevel(1);
                AdsManager.Instance.HideBanner_native();
                AdsManager.Instance.HideBanner();
            }


        }
        else if (nam == "home") //home
        {
            Time.timeScale = 1;
            CancelInvoke("pause_ads");
            iscomp = false;

            loading.SetActive(true);
            // Scene 1 loads 4 s later through home_load, after the interstitial and banners are
            // requested.
            Invoke("home_load", 4);
            AdsManager.Instance.ShowInterstitial();
            AdsManager.Instance.ShowBannerAtTopLeft();
            AdsManager.Instance.native_admob();


        }
        else if (nam == "setting") //setting
        {
            settingpanel.SetActive(true);
            AdsManager.Instance.ShowBannerAtTopRight();


        }
        else if (nam == "cross") //setting
        {
            settingpanel.SetActive(false);
            AdsManager.Instance.HideBanner();


        }
        else if (nam == "rates") //for rates
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parking.simulator");
            poprates.SetActive(false);
            // Both "rates" and "later" close the prompt and continue into level_comp; only the
            // stored "rates" value differs, 1 or 0.
            level_comp();
            PlayerPrefs.SetInt("rates", 1);

        }
        else if (nam == "later") //for rates
        {


            PlayerPrefs.SetInt("rates", 0);
            poprates.SetActive(false);
            level_comp();


        }
        else if (nam == "buy_car") //to buy carr
        {
          
            iscarbuy = true;

            iscomp = false;

                // Setting "meri" to 1 keeps the level 3 buy-car check in "next" from showing the
                // panel again.
                PlayerPrefs.SetInt("meri",1);
            // Loads the build index just before the current scene.
            Application.LoadLevel(Application.loadedLevel - 1);
            AdsManager.Instance.HideBanner_native();



        }



    }


    void restartdelay()
    {
        Application.LoadLevel(Application.loadedLevel);
        AdsManager.Instance.HideBanner_native();
        AdsManager.Instance.HideBanner();

    }

    public void home_load()
    {
        Application.LoadLevel(1);

    }


    public void camer_rotation()
    {
        maincamera.GetComponent<garagecamer>().autoRotateOn = false;
    }

    public void level_comp()
    {
        // A second call during the 5.8 s chain, such as the finish trigger firing twice, neither
        // pays again nor runs the chain again.
        if (comp_started) return;
        comp_started = true;
        // When rewarded_unlock is set, the camera sequence and panel still run but no progress or
        // coins are saved.
        if (MainMenu.rewarded_unlock == false)
        {
            // If the complete panel is already visible, nothing is saved and no level_comp2 is
            // scheduled.
            if (levelcomplete.activeSelf == false)
            {
                // The "levels" pref only rises, capped at 25: stored 7 and completing level 5
                // leaves 7, completing level 8 stores 8.
                if (MainMenu.currentlevel >= PlayerPrefs.GetInt("levels") && MainMenu.currentlevel <= 25)
                {
                    PlayerPrefs.SetInt("levels", MainMenu.currentlevel);
                }
                // Levels 1 to 3 pay 700 and later levels 300; for example 1000 stored coins and
                // level 2 gives 1700.
                if (MainMenu.currentlevel < 4)
                {
                    gamecoins = PlayerPrefs.GetInt("gamecoins") + 700;
                    PlayerPrefs.SetInt("gamecoins", gamecoins);
                }
                else
                {
                    gamecoins = PlayerPrefs.GetInt("gamecoins") + 300;
                    PlayerPrefs.SetInt("gamecoins", gamecoins);
                }
                Invoke("level_comp2", 0.5f);
            }
        }
        else
        {

            Invoke("level_comp2", 0.5f);
        }


    }

    public void level_fail()
    {
        // The panel check keeps repeated fail calls from replaying the sound or scheduling
        // fail_ads again 0.8 s later.
        if (levelfailpanel.activeSelf == false)
        {
            panel_sound();

            levelfailpanel.SetActive(true);
            Invoke("fail_ads", .8f);




        }
    }

    /// <summary>
    /// Each option sets both RCC flags so at most one steering input is on, and stores the choice
    /// in MainMenu.currentcontrol for the next Awake.
    /// </summary>
    public void Control_dropdown() //control type
    {
        if (control_down.value == 0)
        {
            MainMenu.currentcontrol = 0;
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }
        else if (control_down.value == 1)
        {
            MainMenu.currentcontrol = 1;
            RCC_Settings.instance.useSteeringWheelForSteering = true;
            RCC_Settings.instance.useAccelerometerForSteering = false;

        }
        else if (control_down.value == 2)
        {
            MainMenu.currentcontrol = 2;
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = true;

        }



    }



    public void color(int color) //applying skin
    {
        current_car_color = color;





    }

    /// <summary>
    /// Only stores the size; Update applies the scale on the next frame.
    /// </summary>
    public void steering(int handle) //applying steering
    {


        current_car_handle = handle;





    }

    public void ratess()
    {
        poprates.SetActive(true);
    }

    /// <summary>
    /// Same outcome as a normal "next": sets iscomp, hides the buy panel and loads scene 1.
    /// </summary>
    public void by()
    {
        iscomp = true;
        buy_car_panel.SetActive(false);

        Application.LoadLevel(1);
        AdsManager.Instance.HideBanner_native();

    }

    public void by_car()
    {
        buy_car_panel.SetActive(true);

    }

    /// <summary>
    /// Starts camera auto-rotation, then autoband runs 0.2 s later.
    /// </summary>
    public void level_comp2() //autoband
    {
        camerascript.GetComponent<garagecamer>().autoRotateOn = true;
        Invoke("autoband", 0.2f);


    }


    public void gear_value()
    {

        print(gearscrollbar.value);

        // Toggles between the two ends: exactly 0 goes to 1 with rimage in red, and any other
        // value, including a partly dragged one, goes to 0 with dimage in white.
        if (gearscrollbar.value == 0)
        {

            gearscrollbar.value = 1;
            gearhandle.GetComponent<Image>().overrideSprite = rimage;
            gearhandle.GetComponent<Image>().color = Color.red;


        }
        else
        {
            gearscrollbar.value = 0;
            gearhandle.GetComponent<Image>().overrideSprite = dimage;
            gearhandle.GetComponent<Image>().color = Color.white;
        }


    }

    public void autoband()
    {
        // After raising the camera's maximum pitch to 55, acb follows 5 s later.
        camerascript.GetComponent<garagecamer>().yMaxLimit = 55;

        Invoke("acb", 5);
    }

    public void levelcomp3()
    {
        // The sound plays even when the panel is already visible; only showing it and scheduling
        // comp_ads are guarded.
        panel_sound();

        if (levelcomplete.activeSelf == false)
        {
            levelcomplete.SetActive(true);
            Invoke("comp_ads", 0.25f);

        }
    }

    /// <summary>
    /// Stops auto-rotation and shows the complete panel 0.1 s later, ending the chain from
    /// level_comp.
    /// </summary>
    public void acb()
    {
        Invoke("levelcomp3", .1f);
        camerascript.GetComponent<garagecamer>().autoRotateOn = false;
    }

    public void panel_sound()
    {
        // Exact comparison with the 1 set in Start, so sound off (volume 0) keeps panel sounds
        // silent.
        if(AudioListener.volume == 1)
        {
            panel_voice.Play();
        }
    }
    public void fail_ads()
    {
        AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();

        AdsManager.Instance.ShowBannerAtTopLeft();

        AdsManager.Instance.native_admob();
    }
    public void pause_ads()
    {
       
        AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp();

        AdsManager.Instance.ShowBannerAtTopLeft();

        AdsManager.Instance.native_admob();
        // Freezing here, after the ad calls, keeps the 0.25 s Invoke from pause able to fire at
        // all.
        Time.timeScale = 0;

    }
    public void comp_ads()
    {
        // Every fifth level (5, 10, 15, 20, 25) calls panchdaspandrah instead of the regular
        // complete ad; both branches then show the top-left banner and native ad.
        if (MainMenu.currentlevel == 5 ||MainMenu.currentlevel ==10 ||MainMenu.currentlevel ==15 ||MainMenu.currentlevel == 20 ||MainMenu.currentlevel ==25)
        {
            AdsManager.Instance.panchdaspandrah();

            AdsManager.Instance.ShowBannerAtTopLeft();

            AdsManager.Instance.native_admob();

        }
        else
        {
            AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial();

            AdsManager.Instance.ShowBannerAtTopLeft();

            AdsManager.Instance.native_admob();

        }
    

    }


    
  
}
