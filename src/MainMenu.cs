/*
 * Runs the main menu scene. On start it loads the saved car choice, sound and control settings
 * into the UI, and unlocks level buttons up to the saved progress. After that it reacts to button
 * events by switching which panels and cameras are active. Most button clicks arrive through
 * Buttons_name as a string key, while level, steering, dropdown and reward events have their own
 * public methods. Coins, progress and car ownership live in PlayerPrefs under keys such as
 * "gamecoins", "levels", "car" and "car" plus an index. Static fields carry the chosen level, car,
 * control scheme and steering handle into later scenes, and most panel changes come with
 * AdsManager calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Start assigns the running instance here, so other code can reach the menu through the class.
    /// </summary>
    public static MainMenu menu;
    /// <summary>
    /// This is static, so it survives loading the next scene; level_selection writes it just before
    /// that load.
    /// </summary>
    public static int currentlevel = 1;
    public static int currentcar;
    /// <summary>
    /// Holds control dropdown positions 0 to 2. Start copies it into control_list, and
    /// Control_dropdown writes it back.
    /// </summary>
    public static int currentcontrol = 1;
    public static int currenthandle = 1;
    /// <summary>
    /// Stays true unless a sound button or the sound dropdown has muted the game; each of those
    /// paths sets AudioListener.volume along with it.
    /// </summary>
    public static bool issound = true;
    public GameObject menupanel;
    public GameObject quitpanel;
    public GameObject levelpanel;
    public GameObject garagepanel;
    public GameObject levels;
    public GameObject necc;
    public GameObject mainmenucamera;
    public GameObject settingpanel;
    public GameObject garagecamera;
    public GameObject loading;
    public GameObject rewarded_buttons;
    public GameObject[] cars;
    public GameObject[] carsdetails;
    public GameObject[] carprice;
    public GameObject soundonbutton;
    public GameObject soundofbutton;
    public GameObject buybutton;
    public GameObject selectbutton;
    /// <summary>
    /// Position in cars, carsdetails and carprice, which are used as parallel arrays, so each must
    /// have at least cars.Length entries.
    /// </summary>
    int index;
    public GameObject pricetext1;
    public GameObject pricetext2;
    public GameObject pricetext3;
    public GameObject pricetext4;
    public Text cointext;
    public int coins;
    public Dropdown sound_dropdownlist;
    public Dropdown control_list;
    /// <summary>
    /// Cleared by cameraclickednot and set by cameraclicked, each time together with the garage
    /// panel Animator's "oncamerclick" bool.
    /// </summary>
    public bool iscamerclicked;
    public GameObject LevelRect;
    public GameObject mainmenucar;
    public AudioSource butonsound;
    public AudioSource panel_voice;
    /// <summary>
    /// Start, reward and levels_rewards all reset this to false; static values outlive scene loads,
    /// so Start clears it on every menu visit.
    /// </summary>
    public static bool coin_rewarded;
    /// <summary>
    /// A 1-based level number; levels_rewards_work turns it into the child index rewarded_level
    /// minus one.
    /// </summary>
    public static int rewarded_level;
    public static bool rewarded_unlock;
    public GameObject garaj;

    // Start is called before the first frame update
    void Start()
    {
        // Static flags keep their values across scene loads, so they are cleared each time the
        // menu scene starts.
        coin_rewarded = false;
        rewarded_unlock = false;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        menu = this;

        // Dropdown entry 0 means sound on and entry 1 means muted, the same mapping dropdown()
        // reads back.
        if (AudioListener.volume == 0)
        {
            sound_dropdownlist.value = 1;
        }
        else
        {
            sound_dropdownlist.value = 0;
        }

        // Any currentcontrol value other than 0, 1 or 2 leaves the dropdown at its scene default.
        if (currentcontrol == 0)
        {
            control_list.value = 0;
        }
        else if (currentcontrol == 1)
        {
            control_list.value = 1;
        }
        else if (currentcontrol == 2)
        {
            control_list.value = 2;
        }

        // Car 0 is marked owned on every start, so the first car can always be selected without
        // buying.
        PlayerPrefs.SetInt("car0", 1);
        // GetInt returns 0 for a missing key, so a fresh install starts on car 0; the stored value
        // must be a valid index into all three car arrays.
        index = PlayerPrefs.GetInt("car");
        currentcar = index;

        cars[index].SetActive(true);
        carsdetails[index].SetActive(true);
        carprice[index].SetActive(true);
        // For owned cars 1 to 3 the price label that was just shown is hidden again.
        if (index == 1)
        {
            if (PlayerPrefs.GetInt("car1") == 1)
            {
                carprice[index].SetActive(false);
            }
        }
        else    if (index == 2)
        {
            if (PlayerPrefs.GetInt("car2") == 1)
            {
                carprice[index].SetActive(false);
            }
        }
        else if (index == 3)
        {
            if (PlayerPrefs.GetInt("car3") == 1)
            {
                carprice[index].SetActive(false);
            }
        }
        // When GManager.iscomp is set, the scene opens straight on the level panel with the garage
        // object hidden; otherwise the garage object is shown behind the main menu.
        if (GManager.iscomp)
        {
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.native_admob();
            menupanel.SetActive(false);
            levelpanel.SetActive(true);
            garaj.SetActive(false);
        }
        else
        {
            AdsManager.Instance.native_admob();
            AdsManager.Instance.HideBanner();
            garaj.SetActive(true);
        }
        // Unlocks children 0 through the saved "levels" value inclusive. For example, levels = 3
        // enables four buttons and hides their four reward buttons, and with no saved key only
        // child 0 is unlocked. Both parents need at least that many children.
        for (int i = 0; i <= PlayerPrefs.GetInt("levels"); i++)
        {
            levels.transform.GetChild(i).GetComponent<Button>().interactable = true;
            rewarded_buttons.transform.GetChild(i).gameObject.SetActive(false);
        }

        // This runs after the iscomp block, so when iscarbuy is set it turns the garage panel,
        // garage camera and garage object on over whatever that block chose.
        if (GManager.iscarbuy)
        {
            garagepanel.SetActive(true);
            garagecamera.SetActive(true);
            mainmenucamera.SetActive(false);
            menupanel.SetActive(false);
            garaj.SetActive(true);

            AdsManager.Instance.HideBanner_native();
            AdsManager.Instance.HideBanner();
        }

    }

    // Update is called once per frame
    void Update()
    {
        // The coin count is read from PlayerPrefs every frame, so changes made by reward or buy
        // show in cointext by the next frame.
        coins = PlayerPrefs.GetInt("gamecoins");
        cointext.text = coins.ToString("F0");


        // Colour codes 1 to 4 tint material slots 0 and 4 white, red, black or blue; any other
        // value leaves the current colours. The renderer needs at least five materials for these
        // indexes.
        if (GManager.current_car_color == 1)
        {
            mainmenucar.GetComponent<MeshRenderer>().materials[0].color = Color.white;
            mainmenucar.GetComponent<MeshRenderer>().materials[4].color = Color.white;
        }
        else if (GManager.current_car_color == 2)
        {
            mainmenucar.GetComponent<MeshRenderer>().materials[0].color = Color.red;
            mainmenucar.GetComponent<MeshRenderer>().materials[4].color = Color.red;

        }
        else if (GManager.current_car_color == 3)
        {
            mainmenucar.GetComponent<MeshRenderer>().materials[0].color = Color.black;
            mainmenucar.GetComponent<MeshRenderer>().materials[4].color = Color.black;

        }
        else if (GManager.current_car_color == 4)
        {
            mainmenucar.GetComponent<MeshRenderer>().materials[0].color = Color.blue;
            mainmenucar.GetComponent<MeshRenderer>().materials[4].color = Color.blue;

        }


    }

    /// <summary>
    /// Dispatches on the string key passed by the UI; a key that matches no branch does nothing.
    /// </summary>
    public void Buttons_name(string name)
    {
        if (name == "play")
        {
            // Shows the loading screen and starts ads. Six seconds later play_loading opens the
            // garage; Invoke finds it by name, so renaming that method breaks this step.
            loading.SetActive(true);
            AdsManager.Instance.ShowInterstitial();
            AdsManager.Instance.ShowBannerAtTopLeft();
            AdsManager.Instance.native_admob();
            Invoke("play_loading", 6f);
        }
        else if (name == "quit")
        {
            menupanel.SetActive(false);
            quitpanel.SetActive(true);
            // The quit ads run 0.25 seconds after the quit panel opens, through quit_ads.
            Invoke("quit_ads", 0.25f);
            buton_sound();
            panel_sound();
        }
        else if (name == "yes")
        {
            Application.Quit();
            buton_sound();

        }
        else if (name == "no")
        {
            quitpanel.SetActive(false);
            menupanel.SetActive(true);
            buton_sound();
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.native_admob();
        }
        else if (name == "rate")
        {
            Application.OpenURL
 ("https://play.google.com/store/apps/details?id=com.example.policeparking");
            buton_sound();

        }
        else if (name == "soundof")
        {
            // Volume 0 also silences buton_sound and panel_sound, which play only when the volume
            // is exactly 1.
            AudioListener.volume = 0;
            soundonbutton.SetActive(false);
            soundofbutton.SetActive(true);
            issound = false;

        }
        else if (name == "soundon")
        {
            AudioListener.volume = 1;
            soundonbutton.SetActive(true);
            soundofbutton.SetActive(false);
            issound = true;

        }
        else if (name == "select")
        {
            // Saving the index under "car" is what Start reads to restore this choice on the next
            // visit.
            currentcar = index;
            garagepanel.SetActive(false);
            levelpanel.SetActive(true);
            PlayerPrefs.SetInt("car", index);
            mainmenucamera.SetActive(true);
            garagecamera.SetActive(false);
            garaj.SetActive(false);

            buton_sound();
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.native_admob();

        }
        else if (name == "next")
        {
            // The current car's model, details and price are hidden before index moves, so only
            // one entry stays visible.
            cars[index].SetActive(false);
            carsdetails[index].SetActive(false);
            carprice[index].SetActive(false);
            index++;
            // Wraps past the end. For example, with four cars, index 3 becomes 4 and then 0.
            if (index > cars.Length - 1)
            {
                index = 0;
            }

            cars[index].SetActive(true);
            carsdetails[index].SetActive(true);
            carprice[index].SetActive(true);
            // Ownership is stored per car under "car" plus the index, such as "car2". An owned car
            // becomes the saved current car as soon as it is browsed to.
            if (PlayerPrefs.GetInt("car" + index) == 1)
            {

                buybutton.SetActive(false);
                selectbutton.SetActive(true);
                PlayerPrefs.SetInt("car", index);
                if (index == 1)
                {
                    carprice[index].gameObject.SetActive(false);

                }
                else if (index == 2)
                {
                    carprice[index].gameObject.SetActive(false);

                }
                else if (index == 3)
                {
                    carprice[index].gameObject.SetActive(false);

                }

                PlayerPrefs.SetInt("car", index);
            }
            else
            {
                buybutton.SetActive(true);
                selectbutton.SetActive(false);
            }
            buton_sound();
        }
        else if (name == "pervs")
        {
            cars[index].SetActive(false);
            carsdetails[index].SetActive(false);
            carprice[index].SetActive(false);
            index--;
            // Wraps below zero. For example, with four cars, index 0 becomes -1 and then 3.
            if (index < 0)
            {
                index = cars.Length - 1;
            }

            cars[index].SetActive(true);
            carsdetails[index].SetActive(true);
            carprice[index].SetActive(true);
            // Same ownership check as "next": an owned car gets the select button, a hidden price
            // for cars 1 to 3, and is saved as the current car.
            if (PlayerPrefs.GetInt("car" + index) == 1)
            {

                buybutton.SetActive(false);
                selectbutton.SetActive(true);
                if (index == 1)
                {
                    carprice[index].gameObject.SetActive(false);

                }
                else if (index == 2)
                {
                    carprice[index].gameObject.SetActive(false);

                }
                else if (index == 3)
                {
                    carprice[index].gameObject.SetActive(false);

                }
                PlayerPrefs.SetInt("car", index);
            }
            else
            {
                buybutton.SetActive(true);
                selectbutton.SetActive(false);
            }
            buton_sound();
        }
        else if (name == "buy")
        {
            // With at least 2000 coins, 2000 are deducted, the car is marked owned and saved as
            // current, and the buy button is swapped for select. For example, 2500 coins leave
            // 500.
            if (PlayerPrefs.GetInt("gamecoins") >= 2000)
            {
                PlayerPrefs.SetInt("gamecoins", PlayerPrefs.GetInt("gamecoins") - 2000);
                cointext.text = PlayerPrefs.GetInt("gamecoins").ToString();
                PlayerPrefs.SetInt("car" + index, 1);
                PlayerPrefs.SetInt("car", index);
                buybutton.SetActive(false);
                selectbutton.SetActive(true);
                carprice[index].gameObject.SetActive(false);

            }
            else if (PlayerPrefs.GetInt("gamecoins") >= 4000)
            {
                PlayerPrefs.SetInt("gamecoins", PlayerPrefs.GetInt("gamecoins") - 4000);
                cointext.text = PlayerPrefs.GetInt("gamecoins").ToString();
                PlayerPrefs.SetInt("car" + index, 1);
                PlayerPrefs.SetInt("car", index);
                buybutton.SetActive(false);
                selectbutton.SetActive(true);
                carprice[index].gameObject.SetActive(false);

            }
            else if (PlayerPrefs.GetInt("gamecoins") >= 6000)
            {
                PlayerPrefs.SetInt("gamecoins", PlayerPrefs.GetInt("gamecoins") - 6000);
                cointext.text = PlayerPrefs.GetInt("gamecoins").ToString();
                PlayerPrefs.SetInt("car" + index, 1);
                PlayerPrefs.SetInt("car", index);
                buybutton.SetActive(false);
                selectbutton.SetActive(true);
                carprice[index].gameObject.SetActive(false);

            }
            else
            {
                // When the coin checks fail, necc is shown in place of the garage panel; NEC_FALSE
                // switches them back.
                necc.SetActive(true);
                garagepanel.SetActive(false);
            }
            buton_sound();
        }
        else if (name == "back")
        {
            // Panels are checked in this order and only the first active one is handled, so back
            // steps from levels to garage, from garage to menu, or from settings to menu.
            if (levelpanel.activeSelf == true)
            {

                garagecamera.SetActive(true);
                mainmenucamera.SetActive(false);
                levelpanel.SetActive(false);
                garagepanel.SetActive(true);
                garaj.SetActive(true);
                AdsManager.Instance.HideBanner_native();
                AdsManager.Instance.HideBanner();
            }
            else if (garagepanel.activeSelf == true)
            {
                mainmenucamera.SetActive(true);
                garagepanel.SetActive(false);
                menupanel.SetActive(true);
                garagecamera.SetActive(false);
                AdsManager.Instance.native_admob();
            }
            else if (settingpanel.activeSelf == true)
            {
                settingpanel.SetActive(false);
                menupanel.SetActive(true);
                AdsManager.Instance.HideBanner();
                AdsManager.Instance.native_admob();
            }
            buton_sound();

        }
        else if (name == "setting")
        {
            // Opens settings over the menu and swaps the native banner for a top-right banner.
            settingpanel.SetActive(true);
            menupanel.SetActive(false);
            buton_sound();
            AdsManager.Instance.HideBanner_native();
            AdsManager.Instance.ShowBannerAtTopRight();
        }
    }





    /* //////To Select Level/////////*/
    public void level_selection(int level)
    {
        // The level number is stored in a static field so it is still set after loadingg loads the
        // next scene six seconds later.
        currentlevel = level;
        loading.SetActive(true);
        Invoke("loadingg", 6f);
        buton_sound();
        AdsManager.Instance.ShowInterstitial();
        AdsManager.Instance.native_admob();
        AdsManager.Instance.ShowBannerAtTopLeft();
    }

    public void steering(int handle)
    {

        // Only records the choice in the static field for later scenes; nothing in the menu
        // changes.
        currenthandle = handle;
        buton_sound();

    }



    public void dropdown()
    {
        // Entry 1 mutes, and every other entry restores full volume, matching the mapping Start
        // uses.
        if (sound_dropdownlist.value == 1)
        {
            AudioListener.volume = 0;
            issound = false;

        }
        else 
        {
            AudioListener.volume = 1;
            issound = true;

        }
    }
    
    public void Control_dropdown()
    {
        // Dropdown values outside 0 to 2 leave currentcontrol unchanged.
        if (control_list.value == 0)
        {
            currentcontrol = 0;


        }
        else if (control_list.value == 1) 
        {
            currentcontrol = 1;

        }
        else if (control_list.value == 2)
        {
            currentcontrol = 2;

        }
    }

    public void cameraclicked()
    {
        iscamerclicked = true;
        garagepanel.GetComponent<Animator>().SetBool("oncamerclick", true);
    }
    public void cameraclickednot()
    {
        garagepanel.GetComponent<Animator>().SetBool("oncamerclick", false);
        iscamerclicked = false;

    }
    public void loadingg()
    {
        AdsManager.Instance.native_admob();
        AdsManager.Instance.ShowBannerAtTopLeft();

        // Loads the scene that follows this one in build order, so the gameplay scene must sit
        // directly after the menu scene.
        Application.LoadLevel(Application.loadedLevel + 1);

    }
    public void NEC_FALSE()
    {
        // Undoes the failed-purchase view from "buy" and returns to the garage panel.
        necc.SetActive(false);
        garagepanel.SetActive(true);

    }
    public void buton_sound()
    {
        // The sound plays only when the volume is exactly 1; the code here only ever sets the
        // volume to 0 or 1.
        if (AudioListener.volume == 1)
        {
            butonsound.Play();

        }
    }

    public void reward()
    {

        // Adds 200 coins to the saved total. For example, 1500 becomes 1700, and Update shows the
        // new value next frame.
        coins = PlayerPrefs.GetInt("gamecoins");
        coins += 200;
        PlayerPrefs.SetInt("gamecoins", coins);
        print(coins);
        coin_rewarded = false;

    }

    public void panel_sound()
    {
        if (AudioListener.volume == 1)
        {
            panel_voice.Play();

        }
    }

    public void quit_ads()
    {
        AdsManager.Instance.ShowApplovinStartapp();
        AdsManager.Instance.ShowBannerAtTopLeft();
        AdsManager.Instance.native_admob();
    }

    public void levels_rewards(int level)
    {
        // The requested level is stored before the video starts, because levels_rewards_work reads
        // it later to pick which button to unlock.
        rewarded_level = level;
        coin_rewarded = false;
        RewardedVideo_Admob.Instance.Reward_Video_Show();

    }
    public void levels_rewards_work()
    {
        // Sets rewarded_unlock even when rewarded_level matches none of the branches below.
        rewarded_unlock = true ;

       
        // Levels 2 to 25 map to child index level minus one. For example, rewarded_level 5 hides
        // reward button 4 and enables level button 4; other values unlock nothing.
        if (rewarded_level == 2)
        {
            rewarded_buttons.transform.GetChild(1).gameObject.SetActive(false);
            levels.transform.GetChild(1).GetComponent<Button>().interactable = true;
        }
        else if (rewarded_level == 3)
        {
            rewarded_buttons.transform.GetChild(2).gameObject.SetActive(false);
            levels.transform.GetChild(2).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 4)
        {
            rewarded_buttons.transform.GetChild(3).gameObject.SetActive(false);
            levels.transform.GetChild(3).GetComponent<Button>().interactable = true;

        } else if (rewarded_level == 5)
        {
            rewarded_buttons.transform.GetChild(4).gameObject.SetActive(false);
            levels.transform.GetChild(4).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 6)
        {
            rewarded_buttons.transform.GetChild(5).gameObject.SetActive(false);
            levels.transform.GetChild(5).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 7)
        {
            rewarded_buttons.transform.GetChild(6).gameObject.SetActive(false);
            levels.transform.GetChild(6).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 8)
        {
            rewarded_buttons.transform.GetChild(7).gameObject.SetActive(false);
            levels.transform.GetChild(7).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 9)
        {
            rewarded_buttons.transform.GetChild(8).gameObject.SetActive(false);
            levels.transform.GetChild(8).GetComponent<Button>().interactable = true;

        }
        if (rewarded_level == 10)
        {
            rewarded_buttons.transform.GetChild(9).gameObject.SetActive(false);
            levels.transform.GetChild(9).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 11)
        {
            rewarded_buttons.transform.GetChild(10).gameObject.SetActive(false);
            levels.transform.GetChild(10).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 12)
        {
            rewarded_buttons.transform.GetChild(11).gameObject.SetActive(false);
            levels.transform.GetChild(11).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 13)
        {
            rewarded_buttons.transform.GetChild(12).gameObject.SetActive(false);
            levels.transform.GetChild(12).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 14)
        {
            rewarded_buttons.transform.GetChild(13).gameObject.SetActive(false);
            levels.transform.GetChild(13).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 15)
        {
            rewarded_buttons.transform.GetChild(14).gameObject.SetActive(false);
            levels.transform.GetChild(14).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 16)
        {
            rewarded_buttons.transform.GetChild(15).gameObject.SetActive(false);
            levels.transform.GetChild(15).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 17)
        {
            rewarded_buttons.transform.GetChild(16).gameObject.SetActive(false);
            levels.transform.GetChild(16).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 18)
        {
            rewarded_buttons.transform.GetChild(17).gameObject.SetActive(false);
            levels.transform.GetChild(17).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 19)
        {
            rewarded_buttons.transform.GetChild(18).gameObject.SetActive(false);
            levels.transform.GetChild(18).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 20)
        {
            rewarded_buttons.transform.GetChild(19).gameObject.SetActive(false);
            levels.transform.GetChild(19).GetComponent<Button>().interactable = true;

        }

      
        else if (rewarded_level == 21)
        {
            rewarded_buttons.transform.GetChild(20).gameObject.SetActive(false);
            levels.transform.GetChild(20).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 22)
        {
            rewarded_buttons.transform.GetChild(21).gameObject.SetActive(false);
            levels.transform.GetChild(21).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 23)
        {
            rewarded_buttons.transform.GetChild(22).gameObject.SetActive(false);
            levels.transform.GetChild(22).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 24)
        {
            rewarded_buttons.transform.GetChild(23).gameObject.SetActive(false);
            levels.transform.GetChild(23).GetComponent<Button>().interactable = true;

        }
        else if (rewarded_level == 25)
        {
            rewarded_buttons.transform.GetChild(24).gameObject.SetActive(false);
            levels.transform.GetChild(24).GetComponent<Button>().interactable = true;

        }
    }


    public void heli()
    {
        // Opens an external store listing in the system browser or store app.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamefirst");
    }
    public void link2_commando()
    {
        // Opens a second external store listing the same way as heli.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamesecond");
    }
    public void play_loading()
    {
        // Runs six seconds after "play" through Invoke: it closes the loading screen and menu,
        // then shows the garage panel and camera with banners hidden.
        loading.SetActive(false);
        menupanel.SetActive(false);
        garagepanel.SetActive(true);
        garagecamera.SetActive(true);
        mainmenucamera.SetActive(false);

        buton_sound();
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.HideBanner_native();
    }
}
