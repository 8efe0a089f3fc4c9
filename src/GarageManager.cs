/*
 * Runs the garage and menu scene of a racing game. It restores saved progress from PlayerPrefs,
 * lets the player browse, buy and pick one of five cars, and starts one of eighteen levels. Awake
 * builds a per-level star grid from the flat damn_stars array, lights the stars each level has
 * earned, sums them into the totalstars pref and unlocks level buttons. Start then shows the coin
 * balance and the saved car and zeroes the race settings. Browsing moves COUNT through next_car
 * and back_car, setcar_gameplay saves it as CarSelected, and level_call writes enemy and lap
 * counts to PlayerPrefs before for_loadlevel loads one of three scenes after a delay. The static
 * instance and level fields, plus PlayerPrefs keys such as score, CarSelected and levelstar1 to
 * levelstar18, are the state this class shares with the rest of the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

/// <summary>
/// Unity calls Awake before Start, so the star grid and level locks are ready before Start touches
/// the canvases. Both methods index the inspector arrays directly, so every array must be filled at
/// least to the sizes used below.
/// </summary>
public class GarageManager : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake, so it holds the GarageManager that awoke most recently. onfree150 calls
    /// through it.
    /// </summary>
    public static GarageManager instance;

    public GameObject cameralevelendgo;

    /// <summary>
    /// Awake and onadmobbtnextraofff always set this object and onadmobbttwoooo to opposite states.
    /// Which one shows depends on the Removeadsss pref.
    /// </summary>
    public GameObject onadmobbtoneeee;
    public GameObject onadmobbttwoooo;

    public GameObject panel_privacy_policy;

    /// <summary>
    /// The five car models use indices 0 to 4, matching COUNT and the CarSelected pref. next_car,
    /// back_car, car_selection and back_from_car_selection touch CARS[0] to CARS[4] directly, so
    /// the array needs at least five entries.
    /// </summary>
    public GameObject[] CARS;
    /// <summary>
    /// Index of the car being previewed in car selection. next_car and back_car keep it from 0 to
    /// 4, and car_selection resets it to 0.
    /// </summary>
    public int COUNT;
    public int COUNT_Chapters;
    public GameObject[] chapters;
    public GameObject Panel_level_selection;
    /// <summary>
    /// Together with the next two fields, mirrored into the total_enemies, laps_enemies and
    /// number_of_laps prefs. Start zeroes them and level_call sets them for each level.
    /// </summary>
    public int total_enemies_car2;
    public int number_of_laps_for_enemy2;
    public int number_of_laps2;

    /// <summary>
    /// Read from CarSelected in Start. The value is 0 when the pref was never written, so a fresh
    /// install shows the first car.
    /// </summary>
    public int cars_pref_instantiate_start;

    /// <summary>
    /// Buttons for levels 2 to 18. locks[0] is level 2 and locks[16] is level 18, so level n uses
    /// locks[n - 2]. Level 1 has no entry, and Awake only ever sets buttons to interactable, never
    /// back.
    /// </summary>
    public Button[] locks;

    /// <summary>
    /// Level chosen in level_call, reset to 0 in every Awake. Because it is static, the value
    /// survives the scene load that for_loadlevel starts.
    /// </summary>
    public static int level;

    public GameObject setting_panel;

    /// <summary>
    /// One stats panel per car, kept in step with CARS, so only the panel at COUNT is active after
    /// each browse.
    /// </summary>
    public GameObject[] performance_panels;

    /// <summary>
    /// Read from the colorcar pref in Start; 0 when unset.
    /// </summary>
    public int get_pref_int_color_garage;

    public int smoke_weed_everyday;

    /// <summary>
    /// Shows the score pref. buybutton spends this value as coins and onfree150 adds to it.
    /// </summary>
    public Text Score;
    public Text total_stars_text;

    /// <summary>
    /// not_enough_coins toggles this panel when a purchase in buybutton fails. The second and third
    /// panels are toggled only by their own methods.
    /// </summary>
    public GameObject Panels_coins_not_enough;
    public GameObject Panels_coins_not_enough2;
    public GameObject Panels_coins_not_enough3;
    /// <summary>
    /// Indices match buybutton: buybuttons[k - 1] is shown for car k (1 to 4) while its carsbought
    /// key is not 1, and buybutton(k - 1) sets that key.
    /// </summary>
    public GameObject[] buybuttons;

    /// <summary>
    /// Copy of the level passed to level_call. for_loadlevel reads it after its delay to choose
    /// which scene to load.
    /// </summary>
    public int i_to_i;

    /// <summary>
    /// wait_for_unity disables and re-enables indices 0 to 2, so the array needs three entries.
    /// </summary>
    public Button[] unity_buttons;

    public Button[] inster_buttons;

    /// <summary>
    /// Eighteen rows of four star objects, one row per level, built in Awake. Row n - 1 holds the
    /// stars for the levelstar n pref.
    /// </summary>
    public GameObject[][] level_stars_show;
    /// <summary>
    /// Flat list of 72 star objects in level order. Level n owns entries 4(n - 1) to 4(n - 1) + 3,
    /// so level 3 uses damn_stars[8] to damn_stars[11].
    /// </summary>
    public GameObject[] damn_stars;


    /// <summary>
    /// quit_pressed shows this canvas and no_quit hides it.
    /// </summary>
    public GameObject quit_canvas;
    public GameObject more_games_panel;
    public GameObject rate_us_panel;

    //PUBLIC GAMEOBJECTS
    public GameObject Main_canvas;
    public GameObject car_selection_canvas;
    public GameObject level_canvas;
    /// <summary>
    /// level_call activates this canvas just before for_loadlevel starts, so it covers the
    /// two-second wait.
    /// </summary>
    public GameObject loading_canvas;
    //PUBLIC GAMEOBJECTS END


    public int stars;

    /// <summary>
    /// Swaps the pair set up in Awake so the second object shows. It writes no pref, so the next
    /// Awake restores the pair from Removeadsss.
    /// </summary>
    public void onadmobbtnextraofff()
    {
        onadmobbtoneeee.SetActive(false);
        onadmobbttwoooo.SetActive(true);
    }

    /// <summary>
    /// Only opens the panel. onprivacypolicynoooo closes it, and privacy_policy toggles it.
    /// </summary>
    public void onprivacypolicyclickkkkkbtn()
    {
        panel_privacy_policy.SetActive(true);
    }

    /// <summary>
    /// Opens the privacy policy page in the system browser through Application.OpenURL and leaves
    /// the panel open.
    /// </summary>
    public void onprivacypolicyyessss()
    {
        Application.OpenURL("https://sites.google.com/view/examplestudio/home");
        Application.OpenURL("");
    }

    /// <summary>
    /// Closes the panel opened by onprivacypolicyclickkkkkbtn or privacy_policy.
    /// </summary>
    public void onprivacypolicynoooo()
    {
        panel_privacy_policy.SetActive(false);
    }


    /// <summary>
    /// Rebuilds all UI that depends on saved progress: the ad-related pair, achievements, the star
    /// grid, the star total and the level locks. The rest of the class relies on it having run
    /// first.
    /// </summary>
    public void Awake()
    {
        
        // Removeadsss defaults to 0, so on a fresh install the first object shows and the second
        // is hidden. Any nonzero value swaps them.
        if (PlayerPrefs.GetInt("Removeadsss", 0) == 0)
        {
            onadmobbtoneeee.SetActive(true);
            onadmobbttwoooo.SetActive(false);
        }
        else
        {
            onadmobbtoneeee.SetActive(false);
            onadmobbttwoooo.SetActive(true);
        }

        // Sets the global listener volume back to full each time this scene awakes, whatever the
        // previous scene left it at.
        AudioListener.volume = 1;


        // Assigned after the ad UI setup. Any code that reads instance before this line runs still
        // sees the previous value.
        instance = this;

        // These checks read totalstars as stored before this Awake, because the total is
        // recomputed and saved only further down. A threshold first reached is therefore acted on
        // in a later Awake. The three thresholds are independent, so 65 stars calls all three
        // unlocks, and only while the local user is signed in.
        if (PlayerPrefs.GetInt("totalstars") >= 20)
        {
            if (Social.localUser.authenticated == true)
            {
                playgamescript.instance.unlockoneachivement();
            }
            Debug.Log("total starss  20");
        }

        if (PlayerPrefs.GetInt("totalstars") >= 42)
        {
            if (Social.localUser.authenticated == true)
            {
                playgamescript.instance.unlocktwoachivement();
            }
            Debug.Log("total starss  42");
        }

        if (PlayerPrefs.GetInt("totalstars") >= 65)
        {
            Debug.Log("total starss  65");
            if (Social.localUser.authenticated == true)
            {
                playgamescript.instance.unlockthreeachivement();
            }
        }


        // firssst reads 0 until this block runs once, so a new player starts with 500 in score.
        // Setting firssst to 1 stops later runs from resetting the balance.
        if (PlayerPrefs.GetInt("firssst") == 0)
        {
            PlayerPrefs.SetInt("score", 500);
            PlayerPrefs.SetInt("firssst", 1);
        }


        //for completing level
        level = 0;
        //for completing level end


        level_stars_show = new GameObject[18][];

        // Four slots per row because a level shows at most four stars.
        for (int i = 0; i <= 17; i++)
        {
            level_stars_show[i] = new GameObject[4];
        }

        // Row n - 1 takes damn_stars[4(n - 1)] to damn_stars[4(n - 1) + 3]. If damn_stars holds
        // fewer than 72 objects, these assignments throw IndexOutOfRangeException and the rest of
        // Awake does not run.
        level_stars_show[0][0] = damn_stars[0];
        level_stars_show[0][1] = damn_stars[1];
        level_stars_show[0][2] = damn_stars[2];
        level_stars_show[0][3] = damn_stars[3];


        level_stars_show[1][0] = damn_stars[4];
        level_stars_show[1][1] = damn_stars[5];
        level_stars_show[1][2] = damn_stars[6];
        level_stars_show[1][3] = damn_stars[7];


        level_stars_show[2][0] = damn_stars[8];
        level_stars_show[2][1] = damn_stars[9];
        level_stars_show[2][2] = damn_stars[10];
        level_stars_show[2][3] = damn_stars[11];


        level_stars_show[3][0] = damn_stars[12];
        level_stars_show[3][1] = damn_stars[13];
        level_stars_show[3][2] = damn_stars[14];
        level_stars_show[3][3] = damn_stars[15];


        level_stars_show[4][0] = damn_stars[16];
        level_stars_show[4][1] = damn_stars[17];
        level_stars_show[4][2] = damn_stars[18];
        level_stars_show[4][3] = damn_stars[19];


        level_stars_show[5][0] = damn_stars[20];
        level_stars_show[5][1] = damn_stars[21];
        level_stars_show[5][2] = damn_stars[22];
        level_stars_show[5][3] = damn_stars[23];


        level_stars_show[6][0] = damn_stars[24];
        level_stars_show[6][1] = damn_stars[25];
        level_stars_show[6][2] = damn_stars[26];
        level_stars_show[6][3] = damn_stars[27];


        level_stars_show[7][0] = damn_stars[28];
        level_stars_show[7][1] = damn_stars[29];
        level_stars_show[7][2] = damn_stars[30];
        level_stars_show[7][3] = damn_stars[31];


        level_stars_show[8][0] = damn_stars[32];
        level_stars_show[8][1] = damn_stars[33];
        level_stars_show[8][2] = damn_stars[34];
        level_stars_show[8][3] = damn_stars[35];


        level_stars_show[9][0] = damn_stars[36];
        level_stars_show[9][1] = damn_stars[37];
        level_stars_show[9][2] = damn_stars[38];
        level_stars_show[9][3] = damn_stars[39];


        level_stars_show[10][0] = damn_stars[40];
        level_stars_show[10][1] = damn_stars[41];
        level_stars_show[10][2] = damn_stars[42];
        level_stars_show[10][3] = damn_stars[43];


        level_stars_show[11][0] = damn_stars[44];
        level_stars_show[11][1] = damn_stars[45];
        level_stars_show[11][2] = damn_stars[46];
        level_stars_show[11][3] = damn_stars[47];


        level_stars_show[12][0] = damn_stars[48];
        level_stars_show[12][1] = damn_stars[49];
        level_stars_show[12][2] = damn_stars[50];
        level_stars_show[12][3] = damn_stars[51];


        level_stars_show[13][0] = damn_stars[52];
        level_stars_show[13][1] = damn_stars[53];
        level_stars_show[13][2] = damn_stars[54];
        level_stars_show[13][3] = damn_stars[55];


        level_stars_show[14][0] = damn_stars[56];
        level_stars_show[14][1] = damn_stars[57];
        level_stars_show[14][2] = damn_stars[58];
        level_stars_show[14][3] = damn_stars[59];


        level_stars_show[15][0] = damn_stars[60];
        level_stars_show[15][1] = damn_stars[61];
        level_stars_show[15][2] = damn_stars[62];
        level_stars_show[15][3] = damn_stars[63];


        level_stars_show[16][0] = damn_stars[64];
        level_stars_show[16][1] = damn_stars[65];
        level_stars_show[16][2] = damn_stars[66];
        level_stars_show[16][3] = damn_stars[67];


        level_stars_show[17][0] = damn_stars[68];
        level_stars_show[17][1] = damn_stars[69];
        level_stars_show[17][2] = damn_stars[70];
        level_stars_show[17][3] = damn_stars[71];




        // Only ratings of exactly 4 or 3 light stars. A 4 lights all four and a 3 lights the first
        // three. Any other value, including a missing key read as 0, leaves the row as the scene
        // has it, since nothing here deactivates a star. The same pattern repeats for levelstar1
        // through levelstar18.
        if (PlayerPrefs.GetInt("levelstar1") == 4)
        {
            level_stars_show[0][0].SetActive(true);
            level_stars_show[0][1].SetActive(true);
            level_stars_show[0][2].SetActive(true);
            level_stars_show[0][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar1") == 3)
        {
            level_stars_show[0][0].SetActive(true);
            level_stars_show[0][1].SetActive(true);
            level_stars_show[0][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar2") == 4)
        {
            level_stars_show[1][0].SetActive(true);
            level_stars_show[1][1].SetActive(true);
            level_stars_show[1][2].SetActive(true);
            level_stars_show[1][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar2") == 3)
        {
            level_stars_show[1][0].SetActive(true);
            level_stars_show[1][1].SetActive(true);
            level_stars_show[1][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar3") == 4)
        {
            level_stars_show[2][0].SetActive(true);
            level_stars_show[2][1].SetActive(true);
            level_stars_show[2][2].SetActive(true);
            level_stars_show[2][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar3") == 3)
        {
            level_stars_show[2][0].SetActive(true);
            level_stars_show[2][1].SetActive(true);
            level_stars_show[2][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar4") == 4)
        {
            level_stars_show[3][0].SetActive(true);
            level_stars_show[3][1].SetActive(true);
            level_stars_show[3][2].SetActive(true);
            level_stars_show[3][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar4") == 3)
        {
            level_stars_show[3][0].SetActive(true);
            level_stars_show[3][1].SetActive(true);
            level_stars_show[3][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar5") == 4)
        {
            level_stars_show[4][0].SetActive(true);
            level_stars_show[4][1].SetActive(true);
            level_stars_show[4][2].SetActive(true);
            level_stars_show[4][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar5") == 3)
        {
            level_stars_show[4][0].SetActive(true);
            level_stars_show[4][1].SetActive(true);
            level_stars_show[4][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar6") == 4)
        {
            level_stars_show[5][0].SetActive(true);
            level_stars_show[5][1].SetActive(true);
            level_stars_show[5][2].SetActive(true);
            level_stars_show[5][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar6") == 3)
        {
            level_stars_show[5][0].SetActive(true);
            level_stars_show[5][1].SetActive(true);
            level_stars_show[5][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar7") == 4)
        {
            level_stars_show[6][0].SetActive(true);
            level_stars_show[6][1].SetActive(true);
            level_stars_show[6][2].SetActive(true);
            level_stars_show[6][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar7") == 3)
        {
            level_stars_show[6][0].SetActive(true);
            level_stars_show[6][1].SetActive(true);
            level_stars_show[6][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar8") == 4)
        {
            level_stars_show[7][0].SetActive(true);
            level_stars_show[7][1].SetActive(true);
            level_stars_show[7][2].SetActive(true);
            level_stars_show[7][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar8") == 3)
        {
            level_stars_show[7][0].SetActive(true);
            level_stars_show[7][1].SetActive(true);
            level_stars_show[7][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar9") == 4)
        {
            level_stars_show[8][0].SetActive(true);
            level_stars_show[8][1].SetActive(true);
            level_stars_show[8][2].SetActive(true);
            level_stars_show[8][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar9") == 3)
        {
            level_stars_show[8][0].SetActive(true);
            level_stars_show[8][1].SetActive(true);
            level_stars_show[8][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar10") == 4)
        {
            level_stars_show[9][0].SetActive(true);
            level_stars_show[9][1].SetActive(true);
            level_stars_show[9][2].SetActive(true);
            level_stars_show[9][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar10") == 3)
        {
            level_stars_show[9][0].SetActive(true);
            level_stars_show[9][1].SetActive(true);
            level_stars_show[9][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar11") == 4)
        {
            level_stars_show[10][0].SetActive(true);
            level_stars_show[10][1].SetActive(true);
            level_stars_show[10][2].SetActive(true);
            level_stars_show[10][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar11") == 3)
        {
            level_stars_show[10][0].SetActive(true);
            level_stars_show[10][1].SetActive(true);
            level_stars_show[10][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar12") == 4)
        {
            level_stars_show[11][0].SetActive(true);
            level_stars_show[11][1].SetActive(true);
            level_stars_show[11][2].SetActive(true);
            level_stars_show[11][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar12") == 3)
        {
            level_stars_show[11][0].SetActive(true);
            level_stars_show[11][1].SetActive(true);
            level_stars_show[11][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar13") == 4)
        {
            level_stars_show[12][0].SetActive(true);
            level_stars_show[12][1].SetActive(true);
            level_stars_show[12][2].SetActive(true);
            level_stars_show[12][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar13") == 3)
        {
            level_stars_show[12][0].SetActive(true);
            level_stars_show[12][1].SetActive(true);
            level_stars_show[12][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar14") == 4)
        {
            level_stars_show[13][0].SetActive(true);
            level_stars_show[13][1].SetActive(true);
            level_stars_show[13][2].SetActive(true);
            level_stars_show[13][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar14") == 3)
        {
            level_stars_show[13][0].SetActive(true);
            level_stars_show[13][1].SetActive(true);
            level_stars_show[13][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar15") == 4)
        {
            level_stars_show[14][0].SetActive(true);
            level_stars_show[14][1].SetActive(true);
            level_stars_show[14][2].SetActive(true);
            level_stars_show[14][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar15") == 3)
        {
            level_stars_show[14][0].SetActive(true);
            level_stars_show[14][1].SetActive(true);
            level_stars_show[14][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar16") == 4)
        {
            level_stars_show[15][0].SetActive(true);
            level_stars_show[15][1].SetActive(true);
            level_stars_show[15][2].SetActive(true);
            level_stars_show[15][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar16") == 3)
        {
            level_stars_show[15][0].SetActive(true);
            level_stars_show[15][1].SetActive(true);
            level_stars_show[15][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar17") == 4)
        {
            level_stars_show[16][0].SetActive(true);
            level_stars_show[16][1].SetActive(true);
            level_stars_show[16][2].SetActive(true);
            level_stars_show[16][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar17") == 3)
        {
            level_stars_show[16][0].SetActive(true);
            level_stars_show[16][1].SetActive(true);
            level_stars_show[16][2].SetActive(true);
        }

        if (PlayerPrefs.GetInt("levelstar18") == 4)
        {
            level_stars_show[17][0].SetActive(true);
            level_stars_show[17][1].SetActive(true);
            level_stars_show[17][2].SetActive(true);
            level_stars_show[17][3].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("levelstar18") == 3)
        {
            level_stars_show[17][0].SetActive(true);
            level_stars_show[17][1].SetActive(true);
            level_stars_show[17][2].SetActive(true);
        }






        // The sum starts from the serialized value of stars, not from zero. The total equals the
        // sum of the 18 levelstar prefs only when that value is 0. Missing keys add 0. Example:
        // ratings 4, 3 and 4 on the first three levels and nothing else give 11.
        stars = stars + PlayerPrefs.GetInt("levelstar1");
        stars = stars + PlayerPrefs.GetInt("levelstar2");
        stars = stars + PlayerPrefs.GetInt("levelstar3");
        stars = stars + PlayerPrefs.GetInt("levelstar4");
        stars = stars + PlayerPrefs.GetInt("levelstar5");
        stars = stars + PlayerPrefs.GetInt("levelstar6");
        stars = stars + PlayerPrefs.GetInt("levelstar7");
        stars = stars + PlayerPrefs.GetInt("levelstar8");
        stars = stars + PlayerPrefs.GetInt("levelstar9");
        stars = stars + PlayerPrefs.GetInt("levelstar10");
        stars = stars + PlayerPrefs.GetInt("levelstar11");
        stars = stars + PlayerPrefs.GetInt("levelstar12");
        stars = stars + PlayerPrefs.GetInt("levelstar13");
        stars = stars + PlayerPrefs.GetInt("levelstar14");
        stars = stars + PlayerPrefs.GetInt("levelstar15");
        stars = stars + PlayerPrefs.GetInt("levelstar16");
        stars = stars + PlayerPrefs.GetInt("levelstar17");
        stars = stars + PlayerPrefs.GetInt("levelstar18");

        // Stored so the next Awake's achievement checks and the star-gated locks below use this
        // total. The label reads the pref back rather than using stars.
        PlayerPrefs.SetInt("totalstars", stars);

        total_stars_text.text = PlayerPrefs.GetInt("totalstars").ToString();

        // A level key holding exactly 2 unlocks that level's button. The keys contain a space, as
        // "level 2", so any code writing them must use the same spelling.
        if (PlayerPrefs.GetInt("level 2") == 2)
        {
            locks[0].interactable = true;
            UnityEngine.Debug.Log("level 2....");
        }

        if (PlayerPrefs.GetInt("level 3") == 2)
        {
            locks[1].interactable = true;
            UnityEngine.Debug.Log("level 3....");
        }

        if (PlayerPrefs.GetInt("level 4") == 2)
        {
            locks[2].interactable = true;
            UnityEngine.Debug.Log("level 4....");
        }

        if (PlayerPrefs.GetInt("level 5") == 2)
        {
            locks[3].interactable = true;
            UnityEngine.Debug.Log("level 5....");
        }

        if (PlayerPrefs.GetInt("level 6") == 2)
        {
            locks[4].interactable = true;
            UnityEngine.Debug.Log("level 6....");
        }

        // Level 7 also needs at least 14 total stars, taken from the total just stored. If "level
        // 7" is 2 but the total is 13, the button stays non-interactive.
        if (PlayerPrefs.GetInt("level 7") == 2 && PlayerPrefs.GetInt("totalstars") >= 14)
        {
            locks[5].interactable = true;
            UnityEngine.Debug.Log("level 7....");
        }

        if (PlayerPrefs.GetInt("level 8") == 2)
        {
            locks[6].interactable = true;
            UnityEngine.Debug.Log("level 8....");
        }

        if (PlayerPrefs.GetInt("level 9") == 2)
        {
            locks[7].interactable = true;
            UnityEngine.Debug.Log("level 9....");
        }

        if (PlayerPrefs.GetInt("level 10") == 2)
        {
            locks[8].interactable = true;
            UnityEngine.Debug.Log("level 10....");
        }

        if (PlayerPrefs.GetInt("level 11") == 2)
        {
            locks[9].interactable = true;
            UnityEngine.Debug.Log("level 11....");
        }

        if (PlayerPrefs.GetInt("level 12") == 2)
        {
            locks[10].interactable = true;
            UnityEngine.Debug.Log("level 12....");
        }

        // Level 13 likewise needs its key at 2 and at least 30 total stars.
        if (PlayerPrefs.GetInt("level 13") == 2 && PlayerPrefs.GetInt("totalstars") >= 30)
        {
            locks[11].interactable = true;
            UnityEngine.Debug.Log("level 13....");
        }

        if (PlayerPrefs.GetInt("level 14") == 2)
        {
            locks[12].interactable = true;
            UnityEngine.Debug.Log("level 14....");
        }

        // Levels 15 to 18 follow the same rule with no star requirement and no log line.
        if (PlayerPrefs.GetInt("level 15") == 2)
        {
            locks[13].interactable = true;
        }

        if (PlayerPrefs.GetInt("level 16") == 2)
        {
            locks[14].interactable = true;
        }

        if (PlayerPrefs.GetInt("level 17") == 2)
        {
            locks[15].interactable = true;
        }

        if (PlayerPrefs.GetInt("level 18") == 2)
        {
            locks[16].interactable = true;
        }
    }

    /// <summary>
    /// Unity runs Start after Awake, so instance and the star total are already set. Start resets
    /// the per-visit state and shows the saved car.
    /// </summary>
    void Start()
    {
        // quit and admobforcash are cleared on each entry to the garage. quit_pressed sets quit to
        // 1 again and no_quit clears it.
        PlayerPrefs.SetInt("quit", 0);


        PlayerPrefs.SetInt("admobforcash", 0);

        // Shows the score as stored. A fresh install reads 500 because Awake seeded it.
        Score.text = PlayerPrefs.GetInt("score").ToString();


        smoke_weed_everyday = 0;
        Main_canvas.SetActive(true);

        // Race settings are zeroed and written out, so values left by the previous level are not
        // carried over. level_call writes the real values before any level loads.
        total_enemies_car2 = 0;
        number_of_laps_for_enemy2 = 0;

        number_of_laps2 = 0;


        PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
        PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);

        PlayerPrefs.SetInt("number_of_laps", number_of_laps2);

        // CarSelected defaults to 0. An index outside CARS would throw on the activation below.
        // Only the saved car is activated; the other cars keep whatever state the scene gave them.
        cars_pref_instantiate_start = PlayerPrefs.GetInt("CarSelected");
        get_pref_int_color_garage = PlayerPrefs.GetInt("colorcar");

        CARS[cars_pref_instantiate_start].SetActive(true);

        // my_color_manager.go is reset to 0 on each entry to the scene.
        my_color_manager.go = 0;

        // If any of the three level managers set next_pressed, the menu opens straight on the
        // level list instead of the main canvas. All three flags are then cleared so the jump
        // happens only once per return.
        if (bike_level1_manager.next_pressed == true || bike_level2_manager.next_pressed == true || bike_level3_manager.next_pressed == true)
        {
            Main_canvas.SetActive(false);
            car_selection_canvas.SetActive(false);
            level_canvas.SetActive(true);
            bike_level1_manager.next_pressed = false;
            bike_level2_manager.next_pressed = false;
            bike_level3_manager.next_pressed = false;
        }

    }


    /// <summary>
    /// Adds 150 to the score pref and refreshes the label through instance. With a score of 500,
    /// the balance becomes 650.
    /// </summary>
    public void onfree150()
    {
        PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 150);
        instance.onscoreupdateadi();
    }

    public void onrewardedadmobadi()
    {
    }

    /// <summary>
    /// Asks AdsManager to show its rewarded video. This method changes no score itself.
    /// </summary>
    public void onrewardedadmobaditwooooooooo()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }

    /// <summary>
    /// Shows the rewarded video, then starts wait_for_unity, which disables the three unity_buttons
    /// for ten seconds so they cannot be pressed again in that window.
    /// </summary>
    public void onrewardedunityadi()
    {
        AdsManager.Instance.Rewardedvideo();
        StartCoroutine(wait_for_unity());
    }



    /// <summary>
    /// Polls the flag pref every frame. After quit_pressed sets it to 1, the next frame calls
    /// push_heyzap once and resets the flag to 0, so the call is not repeated.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("heyzap") == 1)
        {
            push_heyzap();
            PlayerPrefs.SetInt("heyzap", 0);
        }
    }





    /// <summary>
    /// Moves the preview one car forward, stopping at index 4. It then activates only that car and
    /// its stats panel, hides every buy button, and shows the current car's button again if its
    /// carsbought key is not 1. Example: COUNT 2 becomes 3, car 3 and panel 3 show, and
    /// buybuttons[2] appears if carsbought3 is unset. At 4, another press keeps COUNT at 4 and
    /// redraws the same car.
    /// </summary>
    public void next_car()
    {

        // The clamp keeps COUNT within the five entries of CARS and performance_panels.
        if (COUNT < 4)
        {
            COUNT += 1;

        }
        switch (COUNT)
        {

            case 0:
                CARS[0].SetActive(true);
                CARS[1].SetActive(false);
                CARS[2].SetActive(false);
                CARS[3].SetActive(false);
                CARS[4].SetActive(false);
                my_color_manager.go = 0;
                performance_panels[0].SetActive(true);
                performance_panels[1].SetActive(false);
                performance_panels[2].SetActive(false);
                performance_panels[3].SetActive(false);
                performance_panels[4].SetActive(false);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[3].SetActive(false);
                buybuttons[4].SetActive(false);
                break;

            case 1:
                CARS[0].SetActive(false);
                CARS[1].SetActive(true);
                CARS[2].SetActive(false);
                CARS[3].SetActive(false);
                CARS[4].SetActive(false);
                my_color_manager.go = 1;
                performance_panels[0].SetActive(false);
                performance_panels[1].SetActive(true);
                performance_panels[2].SetActive(false);
                performance_panels[3].SetActive(false);
                performance_panels[4].SetActive(false);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[3].SetActive(false);
                buybuttons[4].SetActive(false);

                // Car 1 stays for sale until carsbought1 is 1, and buybutton(0) sets that key.
                if (PlayerPrefs.GetInt("carsbought1") != 1)
                {
                    buybuttons[0].SetActive(true);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                }
                break;

            case 2:
                CARS[0].SetActive(false);
                CARS[1].SetActive(false);
                CARS[2].SetActive(true);
                CARS[3].SetActive(false);
                CARS[4].SetActive(false);
                my_color_manager.go = 2;
                performance_panels[0].SetActive(false);
                performance_panels[1].SetActive(false);
                performance_panels[2].SetActive(true);
                performance_panels[3].SetActive(false);
                performance_panels[4].SetActive(false);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[3].SetActive(false);
                buybuttons[4].SetActive(false);

                if (PlayerPrefs.GetInt("carsbought2") != 1)
                {
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(true);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                }
                break;

            case 3:
                CARS[0].SetActive(false);
                CARS[1].SetActive(false);
                CARS[2].SetActive(false);
                CARS[3].SetActive(true);
                CARS[4].SetActive(false);
                my_color_manager.go = 3;
                performance_panels[0].SetActive(false);
                performance_panels[1].SetActive(false);
                performance_panels[2].SetActive(false);
                performance_panels[3].SetActive(true);
                performance_panels[4].SetActive(false);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[3].SetActive(false);
                buybuttons[4].SetActive(false);

                if (PlayerPrefs.GetInt("carsbought3") != 1)
                {
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(true);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                }

                break;

            case 4:
                CARS[0].SetActive(false);
                CARS[1].SetActive(false);
                CARS[2].SetActive(false);
                CARS[3].SetActive(false);
                CARS[4].SetActive(true);
                my_color_manager.go = 4;
                performance_panels[0].SetActive(false);
                performance_panels[1].SetActive(false);
                performance_panels[2].SetActive(false);
                performance_panels[3].SetActive(false);
                performance_panels[4].SetActive(true);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[3].SetActive(false);
                buybuttons[4].SetActive(false);

                // Car 4 uses buybuttons[3] and the carsbought4 key, which buybutton(3) sets.
                if (PlayerPrefs.GetInt("carsbought4") != 1)
                {
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(true);
                    buybuttons[4].SetActive(false);
                }
                break;
        }
    }


    /// <summary>
    /// Moves the preview one car back, stopping at 0, and redraws the same way next_car does. Case
    /// 0 turns no buy button on, because the first car has no carsbought key here.
    /// </summary>
    public void back_car()
    {
        if (COUNT != 0)
        {
            COUNT -= 1;
        }


        switch (COUNT)
        {

            case 0:
                CARS[0].SetActive(true);
                CARS[1].SetActive(false);
                CARS[2].SetActive(false);
                CARS[3].SetActive(false);
                CARS[4].SetActive(false);
                my_color_manager.go = 0;
                performance_panels[0].SetActive(true);
                performance_panels[1].SetActive(false);
                performance_panels[2].SetActive(false);
                performance_panels[3].SetActive(false);
                performance_panels[4].SetActive(false);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[0].SetActive(false);
                buybuttons[0].SetActive(false);
                break;

            case 1:
                CARS[0].SetActive(false);
                CARS[1].SetActive(true);
                CARS[2].SetActive(false);
                CARS[3].SetActive(false);
                CARS[4].SetActive(false);
                my_color_manager.go = 1;
                performance_panels[0].SetActive(false);
                performance_panels[1].SetActive(true);
                performance_panels[2].SetActive(false);
                performance_panels[3].SetActive(false);
                performance_panels[4].SetActive(false);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[3].SetActive(false);
                buybuttons[4].SetActive(false);

                // Same ownership check as in next_car, so both directions show the same button for
                // a given car.
                if (PlayerPrefs.GetInt("carsbought1") != 1)
                {
                    buybuttons[0].SetActive(true);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                }
                break;

            case 2:
                CARS[0].SetActive(false);
                CARS[1].SetActive(false);
                CARS[2].SetActive(true);
                CARS[3].SetActive(false);
                CARS[4].SetActive(false);
                my_color_manager.go = 2;
                performance_panels[0].SetActive(false);
                performance_panels[1].SetActive(false);
                performance_panels[2].SetActive(true);
                performance_panels[3].SetActive(false);
                performance_panels[4].SetActive(false);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[3].SetActive(false);
                buybuttons[4].SetActive(false);

                if (PlayerPrefs.GetInt("carsbought2") != 1)
                {
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(true);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                }

                break;

            case 3:
                CARS[0].SetActive(false);
                CARS[1].SetActive(false);
                CARS[2].SetActive(false);
                CARS[3].SetActive(true);
                CARS[4].SetActive(false);
                my_color_manager.go = 3;
                performance_panels[0].SetActive(false);
                performance_panels[1].SetActive(false);
                performance_panels[2].SetActive(false);
                performance_panels[3].SetActive(true);
                performance_panels[4].SetActive(false);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[3].SetActive(false);
                buybuttons[4].SetActive(false);

                if (PlayerPrefs.GetInt("carsbought3") != 1)
                {
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(true);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                }

                break;

            case 4:
                CARS[0].SetActive(false);
                CARS[1].SetActive(false);
                CARS[2].SetActive(false);
                CARS[3].SetActive(false);
                CARS[4].SetActive(true);
                my_color_manager.go = 4;
                performance_panels[0].SetActive(false);
                performance_panels[1].SetActive(false);
                performance_panels[2].SetActive(false);
                performance_panels[3].SetActive(false);
                performance_panels[4].SetActive(true);
                buybuttons[0].SetActive(false);
                buybuttons[1].SetActive(false);
                buybuttons[2].SetActive(false);
                buybuttons[3].SetActive(false);
                buybuttons[4].SetActive(false);

                if (PlayerPrefs.GetInt("carsbought4") != 1)
                {
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(true);
                    buybuttons[4].SetActive(false);
                }

                break;
        }
    }



    /// <summary>
    /// Saves the previewed index as CarSelected and moves on to the level list. Start and
    /// back_from_car_selection read this key to choose the displayed car.
    /// </summary>
    public void setcar_gameplay()
    {
        PlayerPrefs.SetInt("CarSelected", COUNT);
        car_selection_canvas.SetActive(false);
        level_canvas.SetActive(true);


    }

    /// <summary>
    /// Returns from the level list to the main menu without changing any saved state.
    /// </summary>
    public void back_from_chapters_to_main()
    {
        level_canvas.SetActive(false);
        Main_canvas.SetActive(true);
    }

    /// <summary>
    /// Entry point for the level buttons, with i from 1 to 18. It notifies AdsManager, remembers i
    /// for for_loadlevel, sets the static level, writes the race settings to PlayerPrefs, then
    /// shows the loading canvas and starts the delayed load. Any other i still reaches AdsManager
    /// and i_to_i but loads nothing.
    /// </summary>
    public void level_call(int i)
    {
        UnityEngine.Debug.Log("Level Call");
        AdsManager.Instance.onloadinggame();
        i_to_i = i;
        // Settings repeat every six levels. Enemies alternate 2 and 3, the player's laps run 1, 1,
        // 2, 2, 3, 3, and enemy laps run 1, 1, 3, 4, 5, 7. Level 9 therefore gets 2 enemies, 2
        // laps and 3 enemy laps, the same as levels 3 and 15.
        switch (i)
        {

            case 1:
                level = 1;
                total_enemies_car2 = 2;
                number_of_laps_for_enemy2 = 1;
                number_of_laps2 = 1;

                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);

                // The loading canvas goes up before the coroutine starts, so it is visible for the
                // whole two-second wait.
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;


            case 2:
                level = 2;
                total_enemies_car2 = 3;
                number_of_laps_for_enemy2 = 1;
                number_of_laps2 = 1;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;

            case 3:
                level = 3;
                total_enemies_car2 = 2;
                number_of_laps_for_enemy2 = 3;
                number_of_laps2 = 2;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;

            case 4:
                level = 4;
                total_enemies_car2 = 3;
                number_of_laps_for_enemy2 = 4;
                number_of_laps2 = 2;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());

                break;

            case 5:
                level = 5;
                total_enemies_car2 = 2;
                number_of_laps_for_enemy2 = 5;
                number_of_laps2 = 3;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;

            case 6:
                level = 6;
                total_enemies_car2 = 3;
                number_of_laps_for_enemy2 = 7;
                number_of_laps2 = 3;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;

            case 7:
                level = 7;
                total_enemies_car2 = 2;
                number_of_laps_for_enemy2 = 1;
                number_of_laps2 = 1;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                UnityEngine.Debug.Log("checking what was passed " + total_enemies_car2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;

            case 8:
                level = 8;
                total_enemies_car2 = 3;
                number_of_laps_for_enemy2 = 1;
                number_of_laps2 = 1;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;

            case 9:
                level = 9;
                total_enemies_car2 = 2;
                number_of_laps_for_enemy2 = 3;
                number_of_laps2 = 2;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;

            case 10:
                level = 10;
                total_enemies_car2 = 3;
                number_of_laps_for_enemy2 = 4;
                number_of_laps2 = 2;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());

                break;

            case 11:
                level = 11;
                total_enemies_car2 = 2;
                number_of_laps_for_enemy2 = 5;
                number_of_laps2 = 3;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;


            case 12:
                level = 12;
                total_enemies_car2 = 3;
                number_of_laps_for_enemy2 = 7;
                number_of_laps2 = 3;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;


            case 13:
                level = 13;
                total_enemies_car2 = 2;
                number_of_laps_for_enemy2 = 1;
                number_of_laps2 = 1;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;


            case 14:
                level = 14;
                total_enemies_car2 = 3;
                number_of_laps_for_enemy2 = 1;
                number_of_laps2 = 1;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;


            case 15:
                level = 15;
                total_enemies_car2 = 2;
                number_of_laps_for_enemy2 = 3;
                number_of_laps2 = 2;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;


            case 16:
                level = 16;
                total_enemies_car2 = 3;
                number_of_laps_for_enemy2 = 4;
                number_of_laps2 = 2;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;

            case 17:
                level = 17;
                total_enemies_car2 = 2;
                number_of_laps_for_enemy2 = 5;
                number_of_laps2 = 3;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;


            case 18:
                level = 18;
                total_enemies_car2 = 3;
                number_of_laps_for_enemy2 = 7;
                number_of_laps2 = 3;
                PlayerPrefs.SetInt("total_enemies", total_enemies_car2);
                PlayerPrefs.SetInt("laps_enemies", number_of_laps_for_enemy2);
                PlayerPrefs.SetInt("number_of_laps", number_of_laps2);
                loading_canvas.SetActive(true);
                StartCoroutine(for_loadlevel());
                break;
        }
    }

    /// <summary>
    /// Opens car selection always at car 0 with no buy button showing, whatever car is saved. COUNT
    /// is reset so next_car and back_car start from there.
    /// </summary>
    public void car_selection()
    {
        Main_canvas.SetActive(false);
        car_selection_canvas.SetActive(true);
        COUNT = 0;
        buybuttons[0].SetActive(false);
        buybuttons[1].SetActive(false);
        buybuttons[2].SetActive(false);
        buybuttons[3].SetActive(false);
        buybuttons[4].SetActive(false);
        CARS[0].SetActive(true);
        CARS[1].SetActive(false);
        CARS[2].SetActive(false);
        CARS[3].SetActive(false);
        CARS[4].SetActive(false);
        my_color_manager.go = 0;
        performance_panels[0].SetActive(true);
        performance_panels[1].SetActive(false);
        performance_panels[2].SetActive(false);
        performance_panels[3].SetActive(false);
        performance_panels[4].SetActive(false);

    }

    /// <summary>
    /// Refreshes the coin label from the score pref. onfree150 calls it after changing the score.
    /// </summary>
    public void onscoreupdateadi()
    {
        Score.text = PlayerPrefs.GetInt("score").ToString();
    }

    /// <summary>
    /// Goes from the main menu straight to the level list, keeping the saved car.
    /// </summary>
    public void play()
    {
        Main_canvas.SetActive(false);
        level_canvas.SetActive(true);
    }
    /// <summary>
    /// Leaves car selection and shows the saved car rather than the one last previewed. Browsing
    /// without setcar_gameplay therefore changes nothing that persists.
    /// </summary>
    public void back_from_car_selection()
    {
        buybuttons[0].SetActive(false);
        buybuttons[1].SetActive(false);
        buybuttons[2].SetActive(false);
        buybuttons[3].SetActive(false);
        buybuttons[4].SetActive(false);
        car_selection_canvas.SetActive(false);

        Main_canvas.SetActive(true);
        // All five cars are hidden first, so only the saved index ends up active. A CarSelected
        // value outside CARS would throw here.
        int car_selected_index = PlayerPrefs.GetInt("CarSelected");

        CARS[0].SetActive(false);
        CARS[1].SetActive(false);
        CARS[2].SetActive(false);
        CARS[3].SetActive(false);
        CARS[4].SetActive(false);

        CARS[car_selected_index].SetActive(true);
    }


    /// <summary>
    /// Toggles the settings panel. activeInHierarchy is false while a parent is inactive, and then
    /// this call sets the panel active even if it already was.
    /// </summary>
    public void setting()
    {
        Debug.Log("Seeting panel");

        if (setting_panel.activeInHierarchy == false)
        {
            setting_panel.SetActive(true);
        }
        else if (setting_panel.activeInHierarchy == true)
        {
            setting_panel.SetActive(false);
        }
    }

    /// <summary>
    /// Spends coins from the score pref to buy a car. Indices 0 to 3 buy cars 1 to 4 for 5000,
    /// 15000, 20000 and 30000; index 4 costs 40000 and sets carsbought5. With 16000 coins, index 1
    /// leaves 1000 and sets carsbought2. With 14999 coins, it toggles the not enough coins panel
    /// and changes nothing else. Other indices do nothing.
    /// </summary>
    public void buybutton(int index)
    {
        // The balance is read once for the price check. Each subtraction reads score again, which
        // gives the same value because nothing writes it in between.
        int a = PlayerPrefs.GetInt("score");
        switch (index)
        {

            #region car buy scripts
            case 0:
                if (a >= 5000)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 5000);
                    // Hiding every buy button removes the one just pressed. Later browses keep it
                    // hidden because the carsbought key is now 1.
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                    // This key makes next_car and back_car treat car 1 as owned from now on.
                    PlayerPrefs.SetInt("carsbought1", 1);
                    Score.text = PlayerPrefs.GetInt("score").ToString();
                }

                else
                {
                    not_enough_coins();
                }
                break;

            case 1:
                if (a >= 15000)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 15000);
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                    PlayerPrefs.SetInt("carsbought2", 1);
                    Score.text = PlayerPrefs.GetInt("score").ToString();
                }

                else
                {
                    not_enough_coins();
                }
                break;

            case 2:
                if (a >= 20000)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 20000);
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                    PlayerPrefs.SetInt("carsbought3", 1);
                    Score.text = PlayerPrefs.GetInt("score").ToString();
                }

                else
                {
                    not_enough_coins();
                }
                break;

            case 3:
                if (a >= 30000)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 30000);
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                    PlayerPrefs.SetInt("carsbought4", 1);
                    Score.text = PlayerPrefs.GetInt("score").ToString();

                }

                else
                {
                    not_enough_coins();
                }
                break;

            case 4:
                if (a >= 40000)
                {
                    PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 40000);
                    buybuttons[0].SetActive(false);
                    buybuttons[1].SetActive(false);
                    buybuttons[2].SetActive(false);
                    buybuttons[3].SetActive(false);
                    buybuttons[4].SetActive(false);
                    PlayerPrefs.SetInt("carsbought5", 1);
                    Score.text = PlayerPrefs.GetInt("score").ToString();
                }

                else
                {
                    not_enough_coins();
                }
                break;
            # endregion
        }
    }

    /// <summary>
    /// Called from buybutton on every failed purchase. A second failure while the panel is open
    /// closes it instead of showing it.
    /// </summary>
    public void not_enough_coins()
    {
        if (Panels_coins_not_enough.activeInHierarchy == false)
        {
            Panels_coins_not_enough.SetActive(true);
        }
        else if (Panels_coins_not_enough.activeInHierarchy == true)
        {
            Panels_coins_not_enough.SetActive(false);
        }
    }

    /// <summary>
    /// Same toggle as not_enough_coins, for the second panel.
    /// </summary>
    public void not_enough_coins2()
    {
        if (Panels_coins_not_enough2.activeInHierarchy == false)
        {
            Panels_coins_not_enough2.SetActive(true);
        }
        else if (Panels_coins_not_enough2.activeInHierarchy == true)
        {
            Panels_coins_not_enough2.SetActive(false);
        }
    }

    /// <summary>
    /// Same toggle as not_enough_coins, for the third panel.
    /// </summary>
    public void not_enough_coins3()
    {
        if (Panels_coins_not_enough3.activeInHierarchy == false)
        {
            Panels_coins_not_enough3.SetActive(true);
        }
        else if (Panels_coins_not_enough3.activeInHierarchy == true)
        {
            Panels_coins_not_enough3.SetActive(false);
        }
    }


    /// <summary>
    /// for_loadlevel invokes this by name one second into its wait. The body is empty, so the call
    /// has no effect.
    /// </summary>
    void ShowAddddd()
    {
    }


    /// <summary>
    /// Waits two seconds, then loads the scene for i_to_i by build index: levels 1 to 6 load scene
    /// 2, 7 to 12 load scene 3, and 13 to 18 load scene 4. i_to_i is read only after the wait, so a
    /// second level_call during the wait changes the scene that the first coroutine loads as well.
    /// </summary>
    IEnumerator for_loadlevel()
    {
        Invoke("ShowAddddd", 1);
        // WaitForSeconds uses scaled time, so a time scale of 0 would hold the load indefinitely.
        yield return new WaitForSeconds(2.0f);
        switch (i_to_i)
        {

            case 1:

                Application.LoadLevel(2);

                break;

            case 2:


                Application.LoadLevel(2);
                break;



            case 3:

                Application.LoadLevel(2);

                break;
            // Cases 4 and 5 share one branch; both load scene 2 like the rest of the first six
            // levels.
            case 4:
            case 5:

                Application.LoadLevel(2);

                break;


            case 6:
                Application.LoadLevel(2);

                break;

            case 7:

                Application.LoadLevel(3);
                break;



            case 8:

                Application.LoadLevel(3);
                break;

            case 9:

                Application.LoadLevel(3);

                break;
            case 10:

                Application.LoadLevel(3);
                break;

            case 11:

                Application.LoadLevel(3);

                break;
            case 12:

                Application.LoadLevel(3);
                break;

            case 13:

                Application.LoadLevel(4);
                break;



            case 14:

                Application.LoadLevel(4);
                break;

            case 15:

                Application.LoadLevel(4);

                break;
            case 16:

                Application.LoadLevel(4);
                break;

            case 17:

                Application.LoadLevel(4);

                break;
            case 18:

                Application.LoadLevel(4);
                break;

        }
    }


    public void ShowAd()
    {
    }

    public void bonus()
    {
    }



    /// <summary>
    /// Disables the three unity_buttons for ten seconds of scaled time, then re-enables them. If
    /// this object is deactivated first, Unity stops the coroutine and the buttons stay disabled.
    /// </summary>
    IEnumerator wait_for_unity()

    {
        unity_buttons[0].interactable = false;
        unity_buttons[1].interactable = false;
        unity_buttons[2].interactable = false;
        yield return new WaitForSeconds(10);
        unity_buttons[0].interactable = true;
        unity_buttons[1].interactable = true;
        unity_buttons[2].interactable = true;

    }

    /// <summary>
    /// Sets quit and the flag pref that Update polls, tells AdsManager about the quit, and opens
    /// the quit canvas. no_quit clears quit but not the flag; Update has already reset the flag by
    /// the next frame.
    /// </summary>
    public void quit_pressed()
    {
        PlayerPrefs.SetInt("quit", 1);
        PlayerPrefs.SetInt("heyzap", 1);

        AdsManager.Instance.onlevelquitnew();

        quit_canvas.SetActive(true);
    }

    /// <summary>
    /// Ends the process outright outside the editor; in the editor the button does nothing.
    /// Process.Kill skips Unity's normal quit sequence, including the PlayerPrefs save that Unity
    /// makes on quit.
    /// </summary>
    public void yes_quit()
    {
        if (Application.isEditor == false)
        {

            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
    }

    /// <summary>
    /// Hides the quit canvas and resets quit to 0, returning to the state Start sets.
    /// </summary>
    public void no_quit()
    {

        quit_canvas.SetActive(false);
        PlayerPrefs.SetInt("quit", 0);
    }

    /// <summary>
    /// Update calls this once after quit_pressed sets the flag. The body is empty.
    /// </summary>
    public void push_heyzap()
    {
    }

    /// <summary>
    /// Toggles the privacy panel. With the same activeInHierarchy rule as setting, it only hides
    /// the panel while its parents are active.
    /// </summary>
    public void privacy_policy()
    {
        if (panel_privacy_policy.activeInHierarchy == false)
        {
            panel_privacy_policy.SetActive(true);
        }
        else if (panel_privacy_policy.activeInHierarchy == true)
        {
            panel_privacy_policy.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the rate us panel using the same activeInHierarchy check as the other panel toggles.
    /// </summary>
    public void rate_us()
    {

        if (rate_us_panel.activeInHierarchy == false)
        {
            rate_us_panel.SetActive(true);
        }
        else if (rate_us_panel.activeInHierarchy == true)
        {
            rate_us_panel.SetActive(false);
        }
    }

    /// <summary>
    /// Toggles the more games panel. more_no closes it without toggling.
    /// </summary>
    public void more_games()
    {

        if (more_games_panel.activeInHierarchy == false)
        {
            more_games_panel.SetActive(true);
        }
        else if (more_games_panel.activeInHierarchy == true)
        {
            more_games_panel.SetActive(false);
        }

    }

    /// <summary>
    /// Opens the developer's store page in the system browser and leaves the more games panel open.
    /// </summary>
    public void more_yes()
    {

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    /// <summary>
    /// Closes the more games panel unconditionally, unlike more_games, which toggles it.
    /// </summary>
    public void more_no()
    {

        more_games_panel.SetActive(false);


    }

}
