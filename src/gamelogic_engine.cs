/*
 * A persistent screen-overlay component that, while the public static flag is_show_prompt is true,
 * draws a full-screen exit prompt with IMGUI in OnGUI, with quit, rate, back and more-games
 * buttons. Awake keeps the object alive across scene loads, and Start loads the GUI skin and hides
 * ads through AdEngine. Update swaps the more-games texture on a frame counter so the prompt's
 * button alternates between two images. Nothing in this class sets is_show_prompt to true; the
 * back and quit buttons clear it and set is_active_menu.
 */
using UnityEngine;

public class gamelogic_engine : MonoBehaviour {

    public static int full_ads_counter = 0;
    public static int show_fulladscounter = 0;
    public static GUISkin ads_skin;
    public static string AppID;
    public static bool isShare;
    public static bool is_menu;
    public static bool is_menu_close;
    public static int _CheckSound;
    private float heighty, widthy;
    private float x, y;

    
    public static int fullAds_counter;
    public static int sticky_counter;

  
    private bool static_sticky = false;
    private int swipeFrame;
    public static bool is_active_menu, is_show_prompt;
    public Texture txt_bg, txt_back,txt_exit, _txt_rateus,txt_exit_text, more_games, download_games, games,game_bg;
    private string _interstitialAdUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    /// <summary>
    /// Percentage by which each button texture is enlarged before screen scaling; 15 makes a 100 px
    /// texture 115 px at the reference width.
    /// </summary>
    float _size = 15;
   
       
    
    void Awake(){
        // Without this, loading another scene would destroy the component and with it any prompt
        // currently being drawn.
        DontDestroyOnLoad(this);
    }
    void Start()
    {
        Debug.Log("k22222l");

        heighty = 100;
        widthy = 650;
        y = 300;
        x = 0;
        // If the asset is missing, the `as` cast yields null and the prompt is drawn with Unity's
        // default skin.
        ads_skin = Resources.Load("Engine/New GUISkin") as GUISkin;
        AppID = "YOUR_APP_ID";
        // Relies on AdEngine._instance already being assigned when this Start runs.
        AdEngine._instance.Hide_Ads();

       
    }
    void Update()
    {
        SwipeTexture();
    }

    /// <summary>
    /// Cycles the more-games texture per frame. After the first pass swipeFrame runs 1 to 51:
    /// frames 1–29 show download_games and 30–51 show more_games. The timing depends on frame
    /// rate.
    /// </summary>
    void SwipeTexture()
    {
        if (is_show_prompt)
        {
            if (swipeFrame >= 30)
            {
                games = more_games;
            }
            else if (swipeFrame < 30)
            {
                games = download_games;
            }
            if (swipeFrame > 50)
            {
                swipeFrame = 0;
            }
            swipeFrame++;
        }
    }
    void OnGUI()
    {
        

        if (is_show_prompt)
        {
            prompt_cp();
        }
    }

    /// <summary>
    /// Positions are given on an 800x480 reference layout and scaled by Screen.width/800 and
    /// Screen.height/480; on a 1600x960 screen the exit button sits at (10, 630). Each image is
    /// drawn first and then covered by an empty-label GUI.Button with the same rect, so the texture
    /// serves as the button face and hit area.
    /// </summary>
    void prompt_cp()
    {
        GUI.skin = ads_skin;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), game_bg);
        // Draws the overlay at alpha 50/255, about 0.2, so game_bg shows through.
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 50 / 255f);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), txt_bg);
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 255);

        GUI.DrawTexture(new Rect(Screen.width * 230f / 800f, Screen.height * 80f / 480f, Screen.width * txt_exit_text.width / 800f, Screen.height * txt_exit_text.height / 480f), txt_exit_text);

        GUI.DrawTexture(new Rect(Screen.width * 5f / 800f, Screen.height * 315f / 480f, Screen.width * (txt_exit.width + ((_size * txt_exit.width) / 100)) / 800f, Screen.width * (txt_exit.height + ((_size * txt_exit.height) / 100)) / 800f), txt_exit);
        if (GUI.Button(new Rect(Screen.width * 5f / 800f, Screen.height * 315f / 480f, Screen.width * (txt_exit.width + ((_size * txt_exit.width) / 100)) / 800f, Screen.width * (txt_exit.height + ((_size * txt_exit.height) / 100)) / 800f), string.Empty))
        {
            is_show_prompt = false;
            is_active_menu = true;
            // The flags are cleared before quitting; Application.Quit is ignored in the editor, so
            // there the prompt simply closes.
            Application.Quit();
        }


        GUI.DrawTexture(new Rect(Screen.width * 310f / 800f, Screen.height * 320f / 480f, Screen.width * (_txt_rateus.width + ((_size * _txt_rateus.width) / 100) ) / 800f, Screen.width * (_txt_rateus.height + ((_size * _txt_rateus.height) / 100)) / 800f), _txt_rateus);
        if (GUI.Button(new Rect(Screen.width * 310f / 800f, Screen.height * 320f / 480f, Screen.width * (_txt_rateus.width + ((_size * _txt_rateus.width) / 100)) / 800f, Screen.width * (_txt_rateus.height + ((_size * _txt_rateus.height) / 100)) / 800f), string.Empty))
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargame");
        }

        GUI.DrawTexture(new Rect(Screen.width * 650f / 800f, Screen.height * 320f / 480f, Screen.width * (txt_back.width + ((_size * txt_back.width) / 100)) / 800f, Screen.width * (txt_back.height + ((_size * txt_back.height) / 100))/ 800f), txt_back);
        if (GUI.Button(new Rect(Screen.width * 650f / 800f, Screen.height * 320f / 480f, Screen.width * (txt_back.width + ((_size * txt_back.width) / 100)) / 800f, Screen.width * (txt_back.height + ((_size * txt_back.height) / 100)) / 800f), string.Empty))
        {
            is_show_prompt = false;
            is_active_menu = true;
        }
        
        // games holds whichever texture SwipeTexture chose last, or the Inspector value before the
        // first Update with the prompt shown.
        GUI.DrawTexture(new Rect(Screen.width * 240f / 800f, Screen.height * 420f / 480f, Screen.width * (games.width + ((_size * games.width) / 100)) / 800f, Screen.width * (games.height+ ((_size * games.height) / 100))/ 800f), games);
        if (GUI.Button(new Rect(Screen.width * 240f / 800f, Screen.height * 420f / 480f, Screen.width * (games.width + ((_size * games.width) / 100)) / 800f, Screen.width * (games.height + ((_size * games.height) / 100)) / 800f), string.Empty))
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
        }
        
        
        
        // Restores the default skin so later IMGUI drawing is not styled with ads_skin.
        GUI.skin = null;

    }
    
}
