/*
 * Runs the title menu, the start and end of each run, the pause panel, the shop and the wager
 * screen of a running game, mostly through flags that a tap handler sets and Update advances frame
 * by frame. A two-panel curtain runs playNow1 (closing), then playNow2 (a one-second hold), then
 * playNow3 (opening), and beginOrMainNum, set before it starts, decides whether the closed moment
 * starts a run or rebuilds the title. The backdrop grows with ifchangeBackGround1 and shrinks with
 * ifchangeBackGround2, and work queued on ifresume or ifback is shown only once it has closed.
 * Coins, lives, upgrade levels, records and achievements persist in PlayerPrefs. The current run's
 * score, coins and distance stay in fields until resetScore commits them. UnableButton hides the
 * menu panels and is called before a handler shows its own panel.
 */
using UnityEngine;
using System.Collections;
using System;

public class buttoncontrol : MonoBehaviour
{
	
	/// <summary>
	/// Static handle to this component, assigned in Awake, so other scripts can reach it without a
	/// scene search.
	/// </summary>
	public static buttoncontrol buttoncontrolScript;
	
	/// <summary>
	/// Tutorial state read from the "teachId" preference: 0 hides the normal road, and 1 shows it
	/// and hides the tutorial objects in Awake, TapYes and runAgain.
	/// </summary>
	int teachId;
	
	public GameObject normalRunRoad;
	
	public AudioSource menuFlay;
	
	public Transform position1;
	public Transform position4;
	
	/// <summary>
	/// While set, Update adds frame time to tapPlayTime. At 1.2 it hands the camera from the spline
	/// to the follow script. The starting value sets the delay: 0.3 after the curtain gives 0.9 s,
	/// 0 in TapYes gives 1.2 s, and -0.5 in runAgain gives 1.7 s.
	/// </summary>
	private bool ifTapPlay;
	private float tapPlayTime;
	private GameObject mycamera;
	private player characterScript;
	public GameObject myplayer;
	private smoothfollow smoothfollowScript;
	public GameObject beginbackBox;
	private SplineInterpolator SplineControllerScript;
	private float beginTime;
	public GameObject tapBox;
	public GameObject store_list_GameObject;
	public GameObject UIGameObject;
	public GameObject UI_BEGIN;
	public GameObject dialogBox;
	public SpriteText text1;
	public SpriteText text2;
	public SpriteText text3;
	public GameObject backGround;
	public GameObject button_Play;
	public GameObject button_Objectives;
	public GameObject button_Starts;
	public GameObject button_Store;
	public GameObject logo;
	public GameObject logo1;
	/// <summary>
	/// Records which panel is open so back() knows where to return: 1 is a title sub-panel, 2 is
	/// pause or game over, 10 is the store opened from game over, 11 reopens the store and 3
	/// returns from the buy box to the store list.
	/// </summary>
	private int button_id;
	public GameObject iconObjectives;
	public GameObject iconStarts;
	public GameObject iconStore;
	public GameObject iconPause;
	public GameObject iconscore;
	public GameObject crazybutton;
	private bool ifBeginShowButton;
	private Color button1color;
	private Color button2color;
	private Color button3color;
	private Color button4color;
	private Color button5color;
	private Color button6color;
	/// <summary>
	/// Shared progress of the title-button fade. It climbs by one per second, and the fade stops at
	/// 1.
	/// </summary>
	private float fadeAlpha;
	/// <summary>
	/// Chooses what TapYes does: 0 starts a new game in place, 1 returns to the title through the
	/// curtain, and 2 (set by notEnoughMoney) opens the coin offers.
	/// </summary>
	private int yesID;
	public GameObject listGameObject;
	private Vector3 playerBeginPosition;
	public Transform playerBeginTranform;
	private bool ifbeginScore;
	/// <summary>
	/// Steps taken this run, copied from MapManager each scoring frame. nowMeterNum2 is twice this
	/// value and is the distance shown, recorded and used for wagers.
	/// </summary>
	private int nowMeterNum;
	private int nowMeterNum2;
	/// <summary>
	/// Static, so the run score survives when this component is replaced. resetScore zeroes it
	/// after committing it to the saved best.
	/// </summary>
	private static int maxScore;
	private int maxCoin;
	public SpriteText now_score;
	public SpriteText now_coin;
	private bool ifShowMeter;
	public GameObject meterPai;
	private float showMeterTime;
	private float showMeterTime2;
	public SpriteText nowMeter;
	public SpriteText text_totalCoinleft;
	public SpriteText text_highestScore;
	public SpriteText text_longestRun;
	public SpriteText text_mostCoin;
	public SpriteText text_totalGames;
	public SpriteText text_totalDistance;
	public SpriteText text_totalCoins;
	public SpriteText text_Score;
	public SpriteText text_Distance;
	public SpriteText text_Coins;
	public SpriteText text_storeAllcoin;
	public SpriteText circle_num;
	public SpriteText tieshi_num;
	public SpriteText wudi_num;
	public SpriteText wudijiasu_num;
	public SpriteText manyCoin_num;
	public UIProgressBar shop_circle_bar;
	public UIProgressBar shop_tieshi_bar;
	public UIProgressBar shop_wudi_bar;
	public UIProgressBar shop_wudijiasu_bar;
	private int shop_circle;
	private int shop_tieshi;
	private int shop_wudi;
	private int shop_wudijiasu;
	public UIProgressBar CoinBar;
	public UIProgressBar CoinBar2;
	/// <summary>
	/// Count of coin-bar fills this run, from 0 to 2. It picks the bonus in ExecuteAddCoin and adds
	/// suipianNum*5 to each score tick.
	/// </summary>
	private int suipianNum;
	public GameObject suipian1;
	public GameObject suipian2;
	public GameObject suipian3;
	private ButtonShine suipian1ShineScript;
	private ButtonShine suipian2ShineScript;
	private ButtonShine suipian3ShineScript;
	public GameObject moneyButton;
	public GamePool redGamePool;
	public GamePool blueGamePool;
	public GamePool yellowGamePool;
	/// <summary>
	/// The four skill flags are static, so they outlive this component. The death paths clear only
	/// 3 and 4.
	/// </summary>
	private static bool ifskill1;
	private static bool ifskill2;
	private static bool ifskill3;
	private static bool ifskill4;
	private float skill1time1;
	private float skill1time2;
	private float skill1time3;
	private float skill1time4;
	public Transform mycameraBeginTransform;
	public Transform tranform_4;
	public GameObject deadtext;
	public GameObject renmian;
	private bool ifmoverenmian;
	public GameObject guibox;
	public GameObject npc1;
	private npc npcScript1;
	private float pannumTime;
	private bool ifbeginNpc;
	private GameObject mycoinMagic;
	public SuperSprite SuperSpriteScript1;
	public SuperSprite SuperSpriteScript2;
	public SuperSprite SuperSpriteScript3;
	public SuperSprite SuperSpriteScript4;
	public SuperSprite SuperSpriteScript5;
	private int coinPositionNum;
	public AudioSource scoreBlaskSsound;
	public GameObject num50;
	public GameObject num200;
	public GameObject num500;
	private bool ifearnNum;
	private float earnTime;
	/// <summary>
	/// Set by the game-over paths and cleared by runAgain, so a second run-again tap before the
	/// next game over does nothing.
	/// </summary>
	private bool ifRunAgain;
	public bool showBridge;
	public AudioSource CASHSound;
	public AudioSource eatSound;
	public AudioSource coinSound;
	public AudioSource groundSound1;
	public AudioSource groundSound2;
	/// <summary>
	/// The time by which another coin must arrive to keep the raised coin pitch. TimeID 1 means a
	/// reset is pending.
	/// </summary>
	private float eatCoinTime;
	private float TimeID;
	public GameObject allteachHand;
	public GameObject allteach;
	private teachPic teachPicScript;
	public SpriteText lifeNumText;
	public SpriteText lifeMoney;
	/// <summary>
	/// Mirror of the "liftNum" preference. ExecuteDeath and BuyLife re-read the preference before
	/// using it.
	/// </summary>
	private int lifeNum;
	public SpriteText lifeUINumText;
	public SpriteText personOneStatic;
	public SpriteText personTwoStatic;
	public GameObject iconMoney;
	private scoll myscoll;
	public GameObject man;
	public GameObject woman;
	public GameObject buyBox;
	private bool ifBuy;
	private bool ifrequestdata;
	private int buyid;
	public GameObject ban1;
	public GameObject ban2;
	private bool playNow1;
	private bool playNow2;
	private bool playNow3;
	/// <summary>
	/// Chosen before the curtain closes: 0 means a run starts behind it, and 1 means the title is
	/// rebuilt behind it.
	/// </summary>
	private int beginOrMainNum;
	public GameObject button_Back;
	public GameObject button_getMoreCoins;
	public GameObject button_mainmenu;
	public GameObject button_newGame;
	public GameObject button_runagain;
	public GameObject button_store;
	public GameObject button_resume;
	private bool ifchangeBackGround1;
	private bool ifchangeBackGround2;
	private GameObject allButton;
	public GameObject UIdown;
	public GameObject wu1;
	public GameObject wu2;
	public GameObject wu3;
	public Material skyMaterial;
	private bool ifappearsky;
	private bool ifdisappearsky;
	private Color skycolor;
	private float nowX;
	private float nowY;
	private float nowZ;
	private float wantX;
	private float wantY;
	private float wantZ;
	private float moveNpcTime;
	private bool moveNpc;
	/// <summary>
	/// Gates TapBeginBegin. While it is false the pause tap is ignored. zhuangqiang and
	/// setifzantingtrue set it, and the death paths and setSkill3/setSkill4 clear it.
	/// </summary>
	private bool ifzanting;
	/// <summary>
	/// Both flags wait for the backdrop to finish closing. ifresume then brings back the in-run UI,
	/// and ifback brings back the title buttons.
	/// </summary>
	private bool ifresume;
	public date mydate;
	private bool ifback;
	/// <summary>
	/// Keeps the bridge shown through checkSkill3 after setBridge, even when no bridge skill is
	/// active.
	/// </summary>
	private bool ifnewlife;
	private int shareid;
	public GameObject shareButton;
	private string uuid;
	private string device_type;
	private string operatingSystemID;
	public int betmeternum;
	public SpriteText betmeter;
	public SpriteText betcointitle1;
	public SpriteText betcointitle2;
	public SpriteText betcoin;
	public GameObject gotobetbutton;
	public GameObject betmeterbutton;
	public GameObject betcoinbutton;
	/// <summary>
	/// Wager mode for the current run. It makes the death paths call checkebat and hides the
	/// new-game and main-menu choices on pause.
	/// </summary>
	private bool ifbet;
	public GameObject myAllBat;
	private string adUrl;
	private string[] stringArray;
	private string stringArray0;
	private string stringArray1;
	private int admobnum;
	private int chartboostnum;
	public GameObject betcoins1;
	public GameObject betcoins1_1;
	public GameObject betcoins1_2;
	public SpriteText betnum1;
	/// <summary>
	/// Each slot has a press counter (betnum_ciN) and a stake (bettotalnumN). gotobet zeroes both,
	/// the bet methods raise them, and checkebat reads the stakes.
	/// </summary>
	private int betnum_ci1;
	private float bettotalnum1;
	public GameObject betcoins2;
	public GameObject betcoins2_1;
	public GameObject betcoins2_2;
	private int betnum_ci2;
	public SpriteText betnum2;
	private float bettotalnum2;
	public GameObject betcoins3;
	public GameObject betcoins3_1;
	public GameObject betcoins3_2;
	private int betnum_ci3;
	public SpriteText betnum3;
	private float bettotalnum3;
	public GameObject betcoins4;
	public GameObject betcoins4_1;
	public GameObject betcoins4_2;
	private int betnum_ci4;
	public SpriteText betnum4;
	private float bettotalnum4;
	public GameObject betcoins5;
	public GameObject betcoins5_1;
	public GameObject betcoins5_2;
	private int betnum_ci5;
	public SpriteText betnum5;
	private float bettotalnum5;
	public GameObject betcoins6;
	public GameObject betcoins6_1;
	public GameObject betcoins6_2;
	private int betnum_ci6;
	public SpriteText betnum6;
	private float bettotalnum6;
	public GameObject betGo;
	public SpriteText bitallnum;
	/// <summary>
	/// Wallet display on the wager screen. It is seeded from "totalCoinleft" and lowered per press,
	/// but the saved wallet is only changed by checkebat after the run.
	/// </summary>
	public int bitallnum_num;
	public GameObject allbitcoin;
	public ButtonShine2 buttonshinescript;
	public SpriteText crazymodeltest;
	public GameObject uicrazy;
	public GameObject bitwin;
	public GameObject bitlost;
	public web myweb;
	private int androidbackid;
	public string url = "http://drabenor.example/primidrun.php";
	/// <summary>
	/// Step vector for the distance banner, moved at 1.5 times this per second, so 0.15 units in
	/// each direction.
	/// </summary>
	private Vector3 moveBackGroundVector3 = new Vector3(0f, 0.1f, 0f);
	public int speed = 6;
	private Vector3 showMeterBoxPosition1 = new Vector3(0f, 0.28f, 1.5f);
	private Vector3 coinChangePosition = new Vector3(0.246f, 64.6f, -20.98f);
	private Vector3 coinChangeRotation = new Vector3(0f, 0f, 0f);
	private int panNum = 1;
	private int personID = 1;
	private int playerTwonum = 1;
	/// <summary>
	/// Open curtain positions. Update slides the panels by banPosition_add scaled by time and snaps
	/// them to exact values at each end.
	/// </summary>
	private Vector3 ban1Position_begin = new Vector3(0.6f, 64.6f, -20.9f);
	private Vector3 ban2Position_begin = new Vector3(-0.24f, 64.6f, -20.9f);
	private Vector3 banPosition_add = new Vector3(0.01f, 0f, 0f);
	/// <summary>
	/// Length of the closed-curtain hold. It is reset to 1 each time the curtain shuts.
	/// </summary>
	private float guanTime = 1f;
	private Vector3 addVector3 = new Vector3(1f, 0f, 0f);
	/// <summary>
	/// Backscale1 has zero width, so the backdrop is hidden. Backscale2 is its full size, and
	/// BackPosition2 is where sub-panels put the back button.
	/// </summary>
	private Vector3 BackPosition2 = new Vector3(0.455f, -0.793f, -0.031f);
	private Vector3 Backscale1 = new Vector3(0f, 0.3f, 1f);
	private Vector3 Backscale2 = new Vector3(0.3f, 0.3f, 1f);
	private Vector3 cameraPosition1 = new Vector3(-65.42f, 5.42f, -254.2f);
	private Vector3 cameraPosition2 = new Vector3(-5.46f, 5.42f, -14.3f);
	/// <summary>
	/// Start-tap guard. It begins true so the first tap works.
	/// </summary>
	private bool ifplay = true;
	private int betNum = 1;
	private int betCoinNum = 500;
	private bool ifad = true;
	/// <summary>
	/// The banner lives for this many seconds after creation before Update destroys it.
	/// </summary>
	private float admobTime = 10f;
	private bool ifadmob = true;
	/// <summary>
	/// True unless Start found the stored day equal to today.
	/// </summary>
	private bool iftoday = true;
	/// <summary>
	/// Field default -1 stands for "not yet asked". The preference is set to 1 once the rating
	/// prompt has been shown.
	/// </summary>
	private int rateID = -1;
	/// <summary>
	/// Static thresholds for the next speed step (200) and the next distance banner (500 m). Each
	/// game-over path and resetScore put them back to these values.
	/// </summary>
	private static int meterNum = 200;
	private static int meterNum2 = 500;
	
	/// <summary>
	/// Re-arms ifad. While iftoday is true, Update clears it again on the next frame.
	/// </summary>
	public 	void fuck()
	{
        ifad = true;
	}
	
	/// <summary>
	/// Clearing iftoday stops Update from clearing ifad. Start calls this when the stored day
	/// matches today.
	/// </summary>
	public  void fuck2(){
		iftoday = false;
	}
	void Awake()
	{		
		// Ad, offer-wall and analytics services are initialised first, before any method here that
		// shows ads runs.
		AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");	
		TapjoyAndroid.init(
            "YOUR_TAPJOY_APP_ID",
            "YOUR_TAPJOY_SECRET_KEY",
            true
            );
          // The wager screen starts hidden. gotobet shows it, and UnableButton hides it again.
          myAllBat.SetActiveRecursively(false);
          ChartBoostAndroid.init(
        "YOUR_CHARTBOOST_APP_ID",
        "YOUR_CHARTBOOST_APP_SIGNATURE"
        );
        
        EtceteraAndroid.initTTS ();
        FlurryAndroid.enableAppCircle("YOUR_INTENT_NAME_FROM_MANIFEST_FILE");
        FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY");
        shareButton.active = false;
        suipian1.active = false;
        suipian2.active = false;
        suipian3.active = false;
        // The sky material starts at alpha 0.37, the level setVisableSky fades back up to.
        skycolor = skyMaterial.color;
        skycolor.a = 0.37f;
        skyMaterial.color = skycolor;
        ban1.transform.position = ban1Position_begin;
        ban2.transform.position = ban2Position_begin;
        dialogBox.SetActiveRecursively(false);
        // Backscale1 has zero x scale, so the backdrop starts collapsed until a panel opens it.
        backGround.transform.localScale = Backscale1;
        player.magnet = false;
        teachPicScript = GameObject.Find("teachPic").GetComponent<teachPic>();
        myscoll = GameObject.Find("manager").GetComponent<scoll>();
        
        // An absent "liftNum" reads as 0 here. InitShop writes the key later if it is still
        // missing.
        lifeNum = PlayerPrefs.GetInt("liftNum");
        lifeUINumText.Text = lifeNum.ToString();
        // On first launch 0 is stored and teachId keeps its default 0, so the tutorial path is
        // taken.
        if(!PlayerPrefs.HasKey("teachId"))
        {
            PlayerPrefs.SetInt("teachId",0);
        }else{
            teachId = PlayerPrefs.GetInt("teachId");
        }
        
        // On first launch the preference becomes 0 but the field keeps -1. Both differ from 1, so
        // the rating prompt stays possible.
        if(!PlayerPrefs.HasKey("rateID"))
        {
            PlayerPrefs.SetInt("rateID",0);
        }else{
            rateID = PlayerPrefs.GetInt("rateID");
        }
        
        renmian.SetActiveRecursively(true);
        // Values other than 0 or 1 match neither branch, and the road and tutorial objects keep
        // their scene state.
        if(teachId == 0)
        {
            normalRunRoad.SetActiveRecursively(false);
            player.isStart = false;
		}else if (teachId == 1){
            player.isStart = true;
            normalRunRoad.SetActiveRecursively(true);
            allteach.SetActiveRecursively(false);
            allteachHand.SetActiveRecursively(false);
        }
        
        if(!PlayerPrefs.HasKey("personID"))
        {
            PlayerPrefs.SetInt("personID",1);
        }else{
            personID = PlayerPrefs.GetInt("personID");
        }
        
        // The else branch writes 1 before reading, so playerTwonum is 1 after this block on both
        // paths. The labels then follow personID.
        if(!PlayerPrefs.HasKey("playerTwonum"))
        {
            PlayerPrefs.SetInt("playerTwonum",1);
        }else{
        	PlayerPrefs.SetInt("playerTwonum",1);
            playerTwonum = PlayerPrefs.GetInt("playerTwonum");
            if(playerTwonum == 0)
            {
                if(personID == 0)
                {
                    personOneStatic.Text = "\u0008CURRENILY ACTIVE";
                }
                
            }else if(playerTwonum == 1)
            {
                if(personID == 0)
                {
                    personOneStatic.Text = "\u0008CURRENILY ACTIVE";
                    personTwoStatic.Text = "ACTIVE";
                }else if(personID == 1){
                    personTwoStatic.Text = "\u0008CURRENILY ACTIVE";
                    personOneStatic.Text = "ACTIVE";
                }
            }
        }
        
        // The camera and NPC scripts must be found before resetNewPlayer, which hands the chosen
        // model to both of them.
        mycamera = GameObject.FindGameObjectWithTag("MainCamera");
        smoothfollowScript = mycamera.GetComponent<smoothfollow>();
        
        
		npcScript1 = npc1.GetComponent<npc>();
		
        npcScript1.ResetValue();
        resetNewPlayer();
        // resetNewPlayer placed the model at playerBeginPosition while it was still the zero
        // vector, so the model is moved again here once the start transform has been read.
        playerBeginPosition = playerBeginTranform.position;
        myplayer.transform.position = playerBeginPosition;
        
        buttoncontrolScript = (buttoncontrol)gameObject.GetComponent(typeof(buttoncontrol));
        CoinBar.Value = 0f;
        CoinBar2.Value = 0f;
        // Shine scripts are cached so ExecuteAddCoin can restart each piece's effect when a
        // coin-bar bonus lights it.
        suipian1ShineScript = (ButtonShine)(suipian1.GetComponent("ButtonShine"));
        suipian2ShineScript = (ButtonShine)(suipian2.GetComponent("ButtonShine"));
        suipian3ShineScript = (ButtonShine)(suipian3.GetComponent("ButtonShine"));
        suipian1.active = false;
        suipian2.active = false;
        suipian3.active = false;
        moneyButton.SetActiveRecursively(false);
        // The spline on the camera drives the intro path. Update switches it on while the curtain
        // reopens and off once the follow camera takes over.
        SplineControllerScript = (SplineInterpolator)(mycamera.GetComponent(typeof(SplineInterpolator)));
        // Each title button's colour is copied and made fully transparent, so the first fade in
        // Update starts from alpha 0.
        button1color = button_Play.renderer.material.color;
        button2color = button_Objectives.renderer.material.color;
        button3color = button_Starts.renderer.material.color;
        button4color = button_Store.renderer.material.color;
        button5color = logo.renderer.material.color;
        button6color = crazybutton.renderer.material.color;
        button1color.a = 0f;
        button2color.a = 0f;
        button3color.a = 0f;
        button4color.a = 0f;
        button5color.a = 0f;
        button6color.a = 0f;
        button_Play.renderer.material.color = button1color;
        button_Objectives.renderer.material.color = button2color;
        button_Starts.renderer.material.color = button3color;
        button_Store.renderer.material.color = button4color;
        logo.renderer.material.color = button5color;
        crazybutton.renderer.material.color = button6color;
        UIGameObject.SetActiveRecursively(false);
        dialogBox.SetActiveRecursively(false);
        num50.active = false;
        num200.active = false;
        num500.active = false;
    }
    
    
	
	/// <summary>
	/// Puts the title buttons back at alpha 0 and restarts fadeAlpha. button5color is written back
	/// without zeroing, so the logo keeps whatever alpha the last fade left.
	/// </summary>
	private void showBegin(){
		button1color.a = 0f;
        button2color.a = 0f;
        button3color.a = 0f;
        button4color.a = 0f;
        button6color.a = 0f;
        button_Play.renderer.material.color = button1color;
        button_Objectives.renderer.material.color = button2color;
        button_Starts.renderer.material.color = button3color;
        button_Store.renderer.material.color = button4color;
        logo.renderer.material.color = button5color;
        crazybutton.renderer.material.color = button6color;
        fadeAlpha = 0;
	}
	
	// Use this for initialization
	void Start()
	{
		// beginTime is set 5 s ahead. TapBeginBox then arms the title fade, so the buttons appear
		// over about one second.
		tapBox.active = true;
        beginTime = Time.time+5f;
        characterScript = (player)myplayer.GetComponent(typeof(player));
        
		TapBeginBox();
		
		mycamera.transform.position = position1.position;
		
		// A missing key stores 100, which is never a day of the month, so the next launch takes
		// the new-day branch.
		if(!PlayerPrefs.HasKey("systemTime"))
        {
            PlayerPrefs.SetInt("systemTime",100);
        }else{
            int oldDay = PlayerPrefs.GetInt("systemTime");
            // Only the day of the month is compared. The 5th of one month and the 5th of the next
            // count as the same day.
            int nowDay = DateTime.Now.Day;
			
            if(oldDay != nowDay)
            {
                // On a new day a full-screen interstitial is cached and shown, and the day is
                // stored so it runs at most once per calendar day number.
                ChartBoostAndroid.cacheInterstitial(null);
                ChartBoostAndroid.showInterstitial(null);
				PlayerPrefs.SetInt("systemTime",nowDay);
            }else{
                fuck2();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    	// The Android back key maps to Escape and quits the application straight away from any
    	// screen.
    	if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		
		
		// Counts the banner's ten seconds down. On the frame it reaches zero, the banner is
		// destroyed once and ifadmob is cleared until a game-over path creates a new one.
		if (ifadmob && admobTime > 0)
		{
			admobTime -= Time.deltaTime;
		}else if (ifadmob && admobTime <= 0)
		{
			ifadmob = false;
			 AdMobAndroid.destroyBanner();
		}
		
		// ifad is cleared on the first frame while iftoday is true. After fuck2 has run, it stays
		// set.
		if (ifad && iftoday)
		{
			ifad = false;
		}
        
        // The backdrop widens by 1.2 per second until its x scale reaches 0.3, about a quarter
        // second from 0. It then snaps to Backscale2.
        if(ifchangeBackGround1)
        {
        	if (backGround.transform.localScale.x < Backscale2.x)
        	{
        		backGround.transform.localScale = backGround.transform.localScale+addVector3*Time.deltaTime*1.2f;
        	}
        	else if (backGround.transform.localScale.x >= Backscale2.x)
        	{
        		ifchangeBackGround1 = false;
        		backGround.transform.localScale = Backscale2;
        	}
        }
        
        // The backdrop shrinks back to zero and snaps to Backscale1. Whatever was waiting on it
        // closing, a resume or a return to the title, is only shown once it is fully gone.
        if(ifchangeBackGround2)
        {
        	if (backGround.transform.localScale.x > 0f)
        	{
        		backGround.transform.localScale = backGround.transform.localScale-addVector3*Time.deltaTime*1.2f;
        	}
        	else if (backGround.transform.localScale.x <= 0f)
        	{
        		ifchangeBackGround2 = false;
        		backGround.transform.localScale = Backscale1;
        		
        		if(ifresume)
				{
					UIdown.SetActiveRecursively(true);
					ifresume = false;
				}
				
				if(ifback)
				{
					
					button_Objectives.active = true;
					button_Starts.active = true;
					button_Store.active = true;
					crazybutton.active = true;
        			button_Play.active = true;
        			logo.active = true;
        			
					ifback = false;
				}
        	}
        }
        
        
        
        // The sky fades in at 0.05 alpha per second, so from 0 to 0.37 takes about 7.4 s. The
        // check reads the material, so the fade stops as soon as it reaches 0.37.
        if(ifappearsky)
        {
        	if(skyMaterial.color.a < 0.37)
        	{
        		skycolor.a += Time.deltaTime/20;
        		skyMaterial.color = skycolor;
        	}else{
        		ifappearsky = false;
        	}
        }
        
        // The fade out is twice as fast, so 0.37 to 0 takes about 3.7 s.
        if(ifdisappearsky)
        {
        	if(skyMaterial.color.a > 0f)
        	{
        		skycolor.a -= Time.deltaTime/10;
        		skyMaterial.color = skycolor;
        	}else{
        		ifdisappearsky = false;
        	}
        }
        
        
        // When no coin arrives within 0.5 s of the last one, the coin sound drops back to pitch
        // 0.65, so only quick streaks climb in pitch.
        if(TimeID == 1 && eatCoinTime < Time.time)
        {
        	TimeID = 0;
        	coinSound.pitch = 0.65f;
        }
        
        // The curtain closes at 0.43 units per second per panel. From 0.6 to 0.278 this takes
        // about 0.75 s, and the panels are then snapped to their exact closed positions.
        if(playNow1)
        {
        	if(ban1.transform.position.x>0.278f)
	        {
	        	ban1.transform.position = ban1.transform.position - banPosition_add * Time.deltaTime*43f;
	        ban2.transform.position = ban2.transform.position + banPosition_add * Time.deltaTime*43f;
	        }
	        else if(ban1.transform.position.x < 0.278f)
	        {
	        	ban1.transform.position = new Vector3(0.277708f,64.6f,-20.9f);
	        ban2.transform.position = new Vector3(0.0822666f,64.6f,-20.9f);
	        // Closing hands over to the one-second hold in playNow2.
	        playNow1 = false;
	        playNow2 = true;
	        guanTime = 1f;
	        
	        // beginOrMainNum selects what happens behind the curtain: 0 starts a run and 1 returns
	        // to the title scene.
	        if(beginOrMainNum == 0)
	        {
	        	// Starting a run hides the title backdrop box behind the closed curtain.
	        	beginbackBox.active = false;
	        	
	        	// A wager run was started with the backdrop open from gotobet, so it is collapsed
	        	// here as well.
	        	if(ifbet)
	        	{
	        	ifchangeBackGround2 = true;
	        	}
	        }
    	}
        }
        
        
        // Once the hold ends, the scene behind the curtain is rebuilt before it opens.
        if(playNow2 && guanTime > 0)
        {
        	guanTime-=Time.deltaTime;
        }else if(playNow2 && guanTime <= 0)
        {
        	playNow2 = false;
	        playNow3 = true;
	        // The HUD score is cleared in both branches, so it never shows the last run's score.
	        now_score.Text = "0";
	        if(beginOrMainNum == 0)
        	{
	        // The run HUD is shown, and the wager display inside it stays only for wager runs.
	        UIGameObject.SetActiveRecursively(true);
	        if(!ifbet)
	        {
	        	uicrazy.active = false;
	        }
	        logo1.active = false;
	        // UnableButton also re-arms the title fade. The fade runs on buttons that are now
	        // inactive and then hides guibox.
	        showBegin();
	        UnableButton();
	        ifbeginScore = true;
	        
	        // The character is brought to life while the curtain is still closed.
	        characterScript.setAlive();
	        
	        	
        	}else{
        	// Title branch: the HUD is hidden and the title buttons, backdrop box and logo are
        	// brought back.
        	UIGameObject.SetActiveRecursively(false);
        	UnableButton();
        	beginbackBox.active = true;
        	logo1.active = true;
        	button_Objectives.active = true;
	        crazybutton.active = true;
	        button_Starts.active = true;
	        button_Store.active = true;
	        button_Play.active = true;
	        logo.active = true;
        		
        	// The player is placed at the start facing its default and the camera stops looking at
        	// it. The backdrop and sky are restored, and resetScore commits the abandoned run to
        	// the saved totals.
        	smoothfollowScript.notsetlook();
        		playerBeginPosition = playerBeginTranform.position;
                	                myplayer.transform.position = playerBeginPosition;
                	                myplayer.transform.rotation = new Quaternion(0f,0f,0f,0f);
                	                backGround.transform.localScale = Backscale1;
                	                skycolor.a = 0.37f;
                                    skyMaterial.color = skycolor;
                	                resetScore();
        	}
	        
	      	// Both branches leave the camera at tranform_4 for the reopening.
	      	mycamera.transform.position = tranform_4.position;
        }
        
        // When it reopens into a run, ifplay is re-armed here. A second start tap is therefore
        // ignored until the curtain has fully cleared.
        if(playNow3)
        {
        	// The curtain opens at 0.45 units per second, about 0.72 s. The camera spline is
        	// switched on each frame while it moves, so the intro path plays during the reveal.
        	if(ban1.transform.position.x < ban1Position_begin.x)
	        {
	        	ban1.transform.position = ban1.transform.position + banPosition_add * Time.deltaTime*45f;
	        ban2.transform.position = ban2.transform.position - banPosition_add * Time.deltaTime*45f;
	        SplineControllerScript.enabled = true;
	        }
	        else if(ban1.transform.position.x > ban1Position_begin.x)
	        {
	        	playNow3 = false;
	        	ban1.transform.position = ban1Position_begin;
	        	ban2.transform.position = ban2Position_begin;
			
				// Only a run start does this. The camera handoff is armed with a 0.3 s head start,
				// the tap box is hidden, the run sound replaces the menu sound and checkSkill3
				// clears a bridge left from an old skill.
				if(beginOrMainNum == 0){
	        	ifTapPlay = true;
	        	tapPlayTime = 0.3f;
	        	tapBox.active = false;
        	ifplay = true;
					lifeUINumText.Text = lifeNum.ToString();
					groundSound1.Stop();
					groundSound2.Play();
					
					checkSkill3();
		        }
    	}
    	}
    	
    	if(ifbeginScore)
        {
	        // Steps come from the map manager each scoring frame, and the shown distance doubles
	        // them. For example, 350 steps show as 700 m.
	        nowMeterNum = MapManager.self.NowStep;
	        nowMeterNum2 = nowMeterNum*2;
	        // Speed steps happen when steps pass 200, 500 and 800. The threshold then keeps
	        // climbing by 300, so 1100, 1400 and later marks only advance the threshold without
	        // adding speed. meterNum is static, and the death paths and resetScore put it back for
	        // the next run.
	        if(nowMeterNum > meterNum)
	        {
	        	if(meterNum == 200)
	        	{	
		        	characterScript.AddSpeed(1f);
	        	}else if(meterNum == 500)
	        	{	
		        	characterScript.AddSpeed(1f);
	        	}else if(meterNum == 800)
	        	{	
		        	characterScript.AddSpeed(1f);
	        	}
	        	meterNum += 300;
	        }
	        
	        // One banner per 500 m. At 502 m it shows "500m" and the mark moves to 1000. A long
	        // frame that skips several marks shows only one of them per frame.
	        if(nowMeterNum2 > meterNum2)
        	{
	        showMeterTime = Time.time+1f;
	        showMeterTime2 = Time.time+2.5f;
	        
		    meterPai.transform.localPosition = showMeterBoxPosition1;
		    ifShowMeter = true;
		    nowMeter.Text = meterNum2.ToString()+"m";
	        	meterNum2 += 500;
        	}
	        
	        // The score rises on every fifth frame by suipianNum*5 plus steps/4. At 400 steps with
	        // two bar fills, each tick adds 110, so the score grows faster the further the run
	        // goes and also depends on frame rate.
	        if(Time.frameCount%5 == 0)
	        {
	        	maxScore =  maxScore+suipianNum*5 + nowMeterNum/4;
	        	now_score.Text = maxScore.ToString();
	        }
    	}
        
        // The banner slides down for the first second, pauses for half a second, slides back up
        // until 2.5 s and is then released.
        if(ifShowMeter && showMeterTime > Time.time)
        {
        meterPai.transform.localPosition = meterPai.transform.localPosition - moveBackGroundVector3 * Time.deltaTime*1.5f;
        }else if(ifShowMeter && showMeterTime+0.5f <= Time.time && showMeterTime2 > Time.time)
        {
        meterPai.transform.localPosition = meterPai.transform.localPosition + moveBackGroundVector3 * Time.deltaTime*1.5f;
        }else if(ifShowMeter && showMeterTime <= Time.time && showMeterTime2 <= Time.time)
        {
        	ifShowMeter = false;
        }
        
        // When tapPlayTime reaches 1.2 the camera switches from the spline to following the
        // player, and the spline is switched off so the two do not fight.
        if(ifTapPlay)
        {
        	tapPlayTime+=Time.deltaTime;
        	if(tapPlayTime >= 1.2f)
        	{
        		smoothfollowScript.setlook();
        		SplineControllerScript.enabled = false;
        		ifTapPlay = false;
        	}
        }
        
        // The title buttons fade in at one alpha unit per second, so the fade takes one second.
        // guibox is hidden when it finishes.
        if(ifBeginShowButton && fadeAlpha<1)
        {
        	fadeAlpha+=Time.deltaTime*1f;
        	button1color.a += Time.deltaTime*1f;
            button2color.a += Time.deltaTime*1f;
            button3color.a += Time.deltaTime*1f;
            button4color.a += Time.deltaTime*1f;
            button5color.a += Time.deltaTime*1f;
            button6color.a += Time.deltaTime*1f;
            button_Play.renderer.material.color = button1color;
            button_Objectives.renderer.material.color = button2color;
            button_Starts.renderer.material.color = button3color;
            button_Store.renderer.material.color = button4color;
            logo.renderer.material.color = button5color;
            crazybutton.renderer.material.color = button6color;
        }else if(ifBeginShowButton && fadeAlpha>=1)
        {
        	ifBeginShowButton = false;
        	guibox.active = false;
        }
    }
    
    /// <summary>
    /// Only the play button is enabled here. The other title buttons keep their scene state while
    /// all of them fade in.
    /// </summary>
    public void TapBeginBox()
    {
    	button_Play.active = true;
    	showBegin();
    	ifBeginShowButton = true;
        guibox.active = false;
    }

    /// <summary>
    /// ifplay guards against repeated taps. It is cleared here and set again only when the
    /// curtain reopens into a run.
    /// </summary>
    public void TapBegin()
    {
		if(ifplay)
        {
        	ifTapPlay = false;
        	tapPlayTime = 0f;
        
        	// Choosing 0 makes the curtain start a run when it closes.
        	beginOrMainNum = 0;
        	playNow1 = true;
        
        // The NPC is reset and the camera is told the run is live before the curtain starts to
        // close.
        pannumTime = Time.time+7f;
        ifbeginNpc = true;
        npcScript1.ResetValue();
        smoothfollowScript.setifdead();
        ifplay = false;
        
                	       // Tapjoy is asked for the point balance on each run start.
                	       TapjoyAndroid.getTapPoints();
        	}
        
    }

    public void TapBeginBegin()
    {
    	// Pausing works only while ifzanting is set, for example after zhuangqiang. The panel
    	// shows the run's score, distance without a unit and coins.
    	if(ifzanting)
    	{
        text_Score.Text = maxScore.ToString();
        text_Distance.Text = nowMeterNum2.ToString();
        text_Coins.Text = maxCoin.ToString();
	
        tapBox.active = false;
        UnableButton();
        iconPause.active = true;
        button_resume.active = true;
        button_newGame.active = true;
        button_mainmenu.active = true;
        deadtext.SetActiveRecursively(true);
        UIdown.SetActiveRecursively(false);
        characterScript.setNotAlive();
        button_id = 2;
        ifbeginScore = false;
        // Pausing clears the bar pieces and coin bar, so their progress is lost even if the run is
        // resumed.
        suipianNum = 0;
        suipian1.active = false;
        suipian2.active = false;
        suipian3.active = false;
        
        CoinBar.Value = 0f;
        CoinBar2.Value = 0f;
        
        // The run sound is swapped for the menu sound, the backdrop opens and the character's
        // animation stops.
        groundSound1.Play();
					groundSound2.Stop();
        ifchangeBackGround1 = true;
				myplayer.animation.Stop();
				// A wager run can only be resumed, so the choices that would abandon the wager are
				// taken away.
				if(ifbet)
        		{
        			button_newGame.active = false;
        			button_mainmenu.active = false;
        		}
    	}
    }

    public void Tapresume()
    {
        // Score and character resume at once. The in-run UI waits on ifresume until the backdrop
        // has fully closed.
        UnableButton();
        ifchangeBackGround2 = true;
        UIdown.SetActiveRecursively(false);
        characterScript.setAlive();
        ifbeginScore = true;
        ifresume = true;
        groundSound1.Stop();
        groundSound2.Play();
        
        // androidbackid is cleared on resume, new game and main menu.
        androidbackid = 0;
    }

    public void TapnewGame()
    {
        // Both confirmations reuse one dialog. Only yesID differs, and TapYes reads it.
        dialogBox.SetActiveRecursively(true);
        text1.Text = "New Game";
        text2.Text = "Are you \u0008sure you want";
        text3.Text = "\u0008to start a new game?";
        yesID = 0;
    }

    public void Tapmainmenu()
    {
        dialogBox.SetActiveRecursively(true);
        text1.Text = "Exit Game";
        text2.Text = "Are you \u0008sure you want";
        text3.Text = "\u0008to exit?";
        yesID = 1;
    }

    public void TapNo()
    {
        dialogBox.SetActiveRecursively(false);
    }

    public void TapYes()
    {
        // New game restarts in place without the curtain. ifbet is cleared first, so an abandoned
        // wager is never settled.
        if (yesID == 0)
        {
            androidbackid = 0;
        	ifbet = false;
            renmian.SetActiveRecursively(true);
            if(teachId == 0)
            {
               normalRunRoad.SetActiveRecursively(false);
		}else if (teachId == 1){
            if(allteach.active)
        	{
            allteach.SetActiveRecursively(false);
            allteachHand.SetActiveRecursively(false);
            }
        }
        
			ifmoverenmian = false;
        
            UnableButton();
            ifBeginShowButton = true;

            // The player is placed at the start, and the camera goes to tranform_4 with a 1.2 s
            // wait before the follow camera takes over.
            playerBeginPosition = playerBeginTranform.position;
            myplayer.transform.position = playerBeginPosition;
            myplayer.transform.rotation = new Quaternion(0f,0f,0f,0f);
            mycamera.transform.position = tranform_4.position;
            ifTapPlay = true;
            tapPlayTime = 0f;
        smoothfollowScript.notsetlook();
            characterScript.setAlive();
            ifbeginScore = true;
            UIdown.SetActiveRecursively(true);
            suipianNum = 0;
            suipian1.active = false;
            suipian2.active = false;
            suipian3.active = false;
            CoinBar.Value = 0f;
            CoinBar2.Value = 0f;
            // The NPC is put back at its fixed start point and will not chase until ifbeginNpc is
            // set again.
            npc1.transform.position = new Vector3(0.18f, 0.09f, -49.1f);
            npcScript1.ResetValue();
            ifbeginNpc = false;
            panNum = 2;
            characterScript.ResetPlayer();
            characterScript.Setcontrol(0);

            // The abandoned run is committed to the saved totals before the new one starts, so its
            // coins and distance still count.
            resetScore();
            System.GC.Collect();
            button_id = 0;
            smoothfollowScript.setifdead();

            backGround.transform.localScale = Backscale1;
            skycolor.a = 0.37f;
            skyMaterial.color = skycolor;
            
            checkSkill3();
            groundSound1.Stop();
            groundSound2.Play();
            pannumTime = Time.time+5f;
        }
        else if (yesID == 1)
        {
            // The main-menu choice stops scoring, resets the player and NPC, and kills the
            // character. The title itself is rebuilt by Update when the curtain closes, where
            // resetScore commits the run.
            androidbackid = 0;
            // Going to the main menu reuses the curtain with beginOrMainNum 1, so the title scene
            // is rebuilt while it is shut.
            beginOrMainNum = 1;
            ifbet = false;
            renmian.SetActiveRecursively(true);
            if(teachId == 0)
            {
               normalRunRoad.SetActiveRecursively(false);
		}else if (teachId == 1){
            if(allteach.active)
        	{
            allteach.SetActiveRecursively(false);
            allteachHand.SetActiveRecursively(false);
            }
        }
        
			ifmoverenmian = false;
			smoothfollowScript.notsetlook();
        ifbeginScore = false;
        CoinBar.Value = 0f;
        CoinBar2.Value = 0f;
        npc1.transform.position = new Vector3(0.18f, 0.09f, -49.1f);
        npcScript1.ResetValue();
        ifbeginNpc = false;
        panNum = 2;
        characterScript.ResetPlayer();
        characterScript.Setcontrol(0);
        button_id = 0;
        smoothfollowScript.setifdead();
        characterScript.setNotAlive();
        playNow1 = true;
        }else if (yesID == 2)
        {
        	// The "not enough coins" confirm opens the offer wall and leaves the wager screen if
        	// it was open.
        	TapGetMoreCoins();
        	if(myAllBat.active)
        	{
        	myAllBat.SetActiveRecursively(false);
        	}
        }
        // The dialog closes whichever choice was made, including an unrecognised yesID.
        dialogBox.SetActiveRecursively(false);
        System.GC.Collect();
    }

	
	public void TapObjectives()
	{
		// button_id 1 makes back() close the backdrop and restore the title buttons.
		UnableButton();
        listGameObject.SetActiveRecursively(true);
        iconObjectives.active = true;
        button_Back.active = true;
        button_id = 1;
        ifchangeBackGround1 = true;
        
        // The objectives list is rebuilt from stored data each time the panel opens.
        mydate.initchengjiu();
	}
	
	public void TapStarts()
	{
		UnableButton();
        iconStarts.SetActiveRecursively(true);
        button_Back.active = true;
        button_Back.transform.localPosition = BackPosition2;
        button_id = 1;

        // Missing keys read as 0, so a fresh install shows zeros.
        text_totalCoinleft.Text = PlayerPrefs.GetInt("totalCoinleft").ToString();
        text_highestScore.Text = PlayerPrefs.GetInt("highestScore").ToString();
        text_longestRun.Text = PlayerPrefs.GetInt("longestRun").ToString();
        text_mostCoin.Text = PlayerPrefs.GetInt("mostCoin").ToString();
        text_totalGames.Text = PlayerPrefs.GetInt("totalGames").ToString();
        text_totalDistance.Text = PlayerPrefs.GetInt("totalDistance").ToString();
        text_totalCoins.Text = PlayerPrefs.GetInt("totalCoins").ToString();
        ifchangeBackGround1 = true;
	}
	
	public void TapStore()
	{
		// A Tapjoy banner is shown with the store. back() destroys it on every path except the
		// buy-box return.
		TapjoyAndroid.showDisplayAd(TapjoyAdPlacement.BOTTOM_CENTER);
        UnableButton();
        iconStore.SetActiveRecursively(true);
        button_Back.active = true;
        
        button_Back.transform.localPosition = BackPosition2;
        button_getMoreCoins.active = true;
        if (!(store_list_GameObject.active))
        {
            store_list_GameObject.SetActiveRecursively(true);
        }
        // The coin label reads the saved wallet, not a run value.
        text_storeAllcoin.Text = PlayerPrefs.GetInt("totalCoinleft").ToString();
        button_id = 1;
        // InitShop reloads the upgrade levels, and the Buy methods depend on those fields.
        InitShop();
        ifchangeBackGround1 = true;
	}
	
	/// <summary>
	/// The store opened from the game-over panel. The backdrop is already open, so it is not
	/// animated, and button_id 10 makes back() return to the game-over panel.
	/// </summary>
	public void TapStore2()
	{
		TapjoyAndroid.showDisplayAd(TapjoyAdPlacement.BOTTOM_CENTER);
        UnableButton();
        iconStore.SetActiveRecursively(true);
        button_Back.active = true;
        button_getMoreCoins.active = true;
        if (!(store_list_GameObject.active))
        {
            store_list_GameObject.SetActiveRecursively(true);
        }

        if (moneyButton.active)
        {
            moneyButton.SetActiveRecursively(false);
        }
        text_storeAllcoin.Text = PlayerPrefs.GetInt("totalCoinleft").ToString();
        button_Back.transform.localPosition = BackPosition2;
        button_id = 10;
        InitShop();
	}
	
	public void TapGetMoreCoins()
	{
        TapjoyAndroid.showOffers();
	}
	
	private void LoadProduct()
	{
	}
	
	public void buyCoin1()
	{
	}
	
	public void buyCoin2()
	{
	
	}
	
	public void buyCoin3()
	{
	
	}
	
	public void buyCoin4()
	{
	
	}
	
	public void TapGetMoreCoins2()
	{
        TapjoyAndroid.showOffers();
	}
	
	public void death()
	{
        StartCoroutine(ExecuteDeath());
    }
    private IEnumerator ExecuteDeath()
    {
    	// The life count is re-read from storage, so a life bought or spent elsewhere is seen
    	// here.
    	lifeNum = PlayerPrefs.GetInt("liftNum");
        if (lifeNum == 0)
        {
            // With no lives left, a pooled dead model matching the chosen character takes the
            // player's place for one second and is then returned to the pool.
            GameObject deadModel = ObjectPool.self.getObject(personID == 0 ? "man" : "woman");
            deadModel.transform.position = myplayer.transform.position;
            deadModel.transform.rotation = myplayer.transform.rotation;
            myplayer.SetActiveRecursively(false);


            deadModel.SetActiveRecursively(true);
            yield return new WaitForSeconds(1f);
            ObjectPool.self.addObject(deadModel);


            // The live model is moved to the start and re-enabled, and one frame passes before the
            // game-over panel is built.
            myplayer.transform.position = playerBeginTranform.position;
            myplayer.SetActiveRecursively(true);
            yield return 1;

            // Thresholds go back for the next run. resetScore is not called on this path, so the
            // run's coins and distance are committed later by runAgain, TapYes or the title branch
            // of the curtain.
            meterNum = 200;
            meterNum2 = 500;
            ifRunAgain = true;

            UIGameObject.SetActiveRecursively(false);
            UnableButton();
            button_runagain.active = true;
            button_mainmenu.active = true;
            button_store.active = true;


            ifchangeBackGround1 = true;



            ifbeginScore = false;
            iconscore.SetActiveRecursively(true);

            smoothfollowScript.ShakeCamera(1);
            deadtext.SetActiveRecursively(true);

            text_Score.Text = maxScore.ToString();
            text_Distance.Text = nowMeterNum2 + "m";
            text_Coins.Text = maxCoin.ToString();
            // Any bridge from skills 3 or 4 is removed, and the magnet effect ends.
            if (ifskill3 || ifskill4)
            {
                ObjectPool.self.bridgeDelegate(false);

                showBridge = false;
                ifskill3 = false;
                ifskill4 = false;
            }
            player.magnet = false;

            groundSound1.Play();
            groundSound2.Stop();
            // Achievements are checked now, while the run's counters still hold their values.
            initAchievement();
            ifzanting = false;
            ifnewlife = false;
            // longestRun is read before resetScore updates it. Beating it shows the share button.
            int longestRun = PlayerPrefs.GetInt("longestRun");
            if (nowMeterNum2 > longestRun)
            {
                shareid = 0;
                shareButton.active = true;
            }


            chartboostnum++;
            admobnum++;

            ChartBoostAndroid.cacheInterstitial(null);
            ChartBoostAndroid.showInterstitial(null);

            // A banner is created on every life-ending game over and lasts ten seconds through
            // Update.
            AdMobAndroid.createBanner(AdMobAndroidAd.BANNER, AdMobAdPlacement.TOP_CENTER);
            admobTime = 10f;
            ifadmob = true;

            // Even counts do nothing. An odd multiple of 3 (3, 9, 15) asks for a rating once, and
            // storing rateID 1 stops later prompts.
            if(admobnum % 2==0)
            {

            }else if(admobnum % 3 == 0 && rateID != 1)
            {
                EtceteraAndroid.resetAskForReview ();
                EtceteraAndroid.askForReviewNow("Please rate my app!",
                		"It will really make me happy if you like it",
                	"com.drabenor.pyramidrun",
                	false);
                rateID = 1;
                PlayerPrefs.SetInt("rateID",1);
            }
        }
        else
        {
            // With lives left, one is spent and saved. For example 2 becomes 1, and the character
            // is revived. Scoring stays off until something calls setBeginScoreTrue.
            lifeNum = lifeNum - 1;
            PlayerPrefs.SetInt("liftNum", lifeNum);
            lifeUINumText.Text = lifeNum.ToString();
            characterScript.giveLife();
            ifbeginScore = false;
            ifzanting = false;
            // The revived run goes on, so its wager is not settled yet.
            yield break;
        }
        
        // In wager mode the bet is settled when the run ends, and the run-again and store buttons
        // are taken away again.
        if(ifbet)
        {
        	checkebat();
        	button_runagain.active = false;
            button_store.active = false;
        }
    }
    /// <summary>
    /// This is the game-over path that does not consume lives. Unlike ExecuteDeath, it only
    /// recreates the banner on even counts.
    /// </summary>
    public void directDead()
    {
        meterNum = 200;
        meterNum2 = 500;
        ifRunAgain = true;

        UIGameObject.SetActiveRecursively(false);
        UnableButton();
        button_runagain.active = true;
        button_mainmenu.active = true;
        button_store.active = true;


        ifchangeBackGround1 = true;



        ifbeginScore = false;
        iconscore.SetActiveRecursively(true);
        
        smoothfollowScript.ShakeCamera(1);
        deadtext.SetActiveRecursively(true);

        text_Score.Text = maxScore.ToString();
        text_Distance.Text = nowMeterNum2 + "m";
        text_Coins.Text = maxCoin.ToString();
        if (ifskill3 || ifskill4)
        {
            ObjectPool.self.bridgeDelegate(false);

            showBridge = false;
            ifskill3 = false;
            ifskill4 = false;
        }


        player.magnet = false;
        // The tutorial picture is reset on this path but not in ExecuteDeath.
        teachPicScript.Reste();

        groundSound1.Play();
        groundSound2.Stop();
        initAchievement();
        ifzanting = false;
        ifnewlife = false;
        int longestRun = PlayerPrefs.GetInt("longestRun");
        if (nowMeterNum2 > longestRun)
        {
            shareid = 0;
            shareButton.active = true;
        }


		// Settlement happens before the counters are zeroed, so checkebat sees the finished run's
		// distance.
		if(ifbet)
        {
        	checkebat();
        	button_runagain.active = false;
            button_store.active = false;
        }

        chartboostnum++;
        admobnum++;

        ChartBoostAndroid.cacheInterstitial(null);
        ChartBoostAndroid.showInterstitial(null);

        // The banner appears on even counts: the 2nd, 4th and so on.
        if(admobnum % 2==0)
        {
            admobTime = 10f;
            ifadmob = true;

            AdMobAndroid.createBanner(AdMobAndroidAd.BANNER, AdMobAdPlacement.TOP_CENTER);
        }
    }
	
	public void SetTeachId (int num){
		teachId = num;
	}
	
	public int GetTeachId (){
		return teachId;
	}
	
	public void runAgain()
	{
		// Only allowed once after a game over, because ifRunAgain is cleared below.
		if(ifRunAgain)
		{
		UnableButton();
		UIGameObject.SetActiveRecursively(true);
		if(!ifbet)
		{
		uicrazy.active = false;
		}
		tapBox.active = false;
		// The tutorial or normal-road setup is chosen from teachId, and both put the camera at
		// position4.
		renmian.SetActiveRecursively(true);
		if(teachId == 0)
        {
            normalRunRoad.SetActiveRecursively(false);
            mycamera.transform.position = position4.position;
		}else if(teachId == 1){
		if(allteach.active)
        	{
            allteach.SetActiveRecursively(false);
            allteachHand.SetActiveRecursively(false);
            }
		
            mycamera.transform.position = position4.position;
		}
		
		ifmoverenmian = false;
		
		// The player returns to the start with identity rotation. tapPlayTime starts at -0.5, so
		// the follow camera takes over after 1.7 s.
		ifBeginShowButton = true;
                	        playerBeginPosition = playerBeginTranform.position;
                	        myplayer.transform.position = playerBeginPosition;
                	        myplayer.transform.rotation = Quaternion.identity;
			myplayer.SetActiveRecursively(true);
		ifTapPlay = true;
            		tapPlayTime = -0.5f;
            		smoothfollowScript.notsetlook();
            		ifbeginScore = true;
            		UI_BEGIN.active = true;
            		suipianNum = 0;
            		    suipian1.active = false;
            		    suipian2.active = false;
            		    suipian3.active = false;
            		    CoinBar.Value = 0f;
            		    CoinBar2.Value = 0f;
            		    npc1.transform.position = new Vector3(0.18f, 0.09f, -49.1f);
            		    npcScript1.ResetValue();
            		    ifbeginNpc = false;
            		    panNum = 3;
            		    characterScript.ResetPlayer();
            		    characterScript.Setcontrol(0);
            		    // Commits the run that just ended to the saved totals and zeroes the
            		    // counters, since the game-over path did not.
            		    resetScore();
		System.GC.Collect();
                	button_id = 0;
        ifRunAgain = false;
		// Roads are rebuilt from the start before the character is brought to life.
		MapManager.self.StartInitRoads();
           smoothfollowScript.setifdead();
           characterScript.setAlive();
           groundSound1.Stop();
			groundSound2.Play();
			
			// A stale bridge is cleared unless a bridge skill or new life still holds it.
			checkSkill3();
			
			 backGround.transform.localScale = Backscale1;
			 skycolor.a = 0.37f;
            skyMaterial.color = skycolor;
			
			  pannumTime = Time.time+5f;
        }
	
	}
	
	private void resetMyself()
	{
	// Clears the bar pieces and both coin bars for the current run.
	suipianNum = 0;
		            suipian1.active = false;
		            suipian2.active = false;
		            suipian3.active = false;
		            CoinBar.Value = 0f;
		            CoinBar2.Value = 0f;
	}
    public void back()
    {
        // button_id 3 is the buy box inside the store, and back from it returns to the store list.
        if (button_id != 3)
        {
            // Back from the store opened on game over rebuilds the game-over panel instead of
            // closing the backdrop. An open buy box is closed as well.
            if (button_id == 10)
            {
            	TapjoyAndroid.destroyBanner();
                UnableButton();
                button_runagain.active = true;
                button_mainmenu.active = true;
                button_id = 2;
                ifbeginScore = false;
                iconscore.SetActiveRecursively(true);
                deadtext.SetActiveRecursively(true);

                if (buyBox.active)
                {
                    ifrequestdata = false;
                    ifBuy = false;
                    buyBox.SetActiveRecursively(false);
                    moneyButton.SetActiveRecursively(false);
                }
                button_store.active = true;
                // The share button is shown unless shareid is 1.
                if (shareid == 1)
                {
                    shareButton.active = false;
                }
                else
                {
                    shareButton.active = true;
                }
            }
            else if (button_id == 11)
            {
                TapStore2();
            }
            else
            {
                // Any other value, including 1 from the title sub-panels and 2 from pause, closes
                // the backdrop. The title buttons return through ifback when it has shrunk.
                UnableButton();
                TapjoyAndroid.destroyBanner();
                ifback = true;
                moneyButton.SetActiveRecursively(false);
                ifchangeBackGround2 = true;
                

            }
        }
        else
        {
            store_list_GameObject.SetActiveRecursively(true);
            button_newGame.active = false;
            button_runagain.active = false;
            button_id = 1;
            moneyButton.SetActiveRecursively(false);
            button_getMoreCoins.active = true;

            if (buyBox.active)
            {
                ifrequestdata = false;
                ifBuy = false;
                buyBox.SetActiveRecursively(false);
                moneyButton.SetActiveRecursively(false);
            }
        }
    }

    private void UnableButton()
    {
    	
    	// Restarting the fade here means every caller also re-arms the title fade. Callers enable
    	// their own panel after this call, since anything enabled before it would be hidden.
    	showBegin();
    	ifBeginShowButton = true;
    	
    	if(myAllBat.active)
        	{
        	myAllBat.SetActiveRecursively(false);
        	}
        	
        	// Wager results from the last settlement are hidden along with every panel.
        	crazymodeltest.gameObject.active = false;
        
        button_Objectives.active = false;
        crazybutton.active = false;
        button_Starts.active = false;
        button_Store.active = false;
        bitwin.active = false;
        bitlost.active = false;
        button_Play.active = false;
        logo.active = false;
        iconObjectives.active = false;
        if (iconStarts.active)
        {
            iconStarts.SetActiveRecursively(false);
        }
        if (iconscore.active)
        {
            iconscore.SetActiveRecursively(false);
        }
        if (iconPause.active)
        {
            iconPause.SetActiveRecursively(false);
        }
        if (store_list_GameObject.active)
        {
            store_list_GameObject.SetActiveRecursively(false);
        }
        if (iconStore.active)
        {
            iconStore.SetActiveRecursively(false);
        }
        deadtext.SetActiveRecursively(false);
        button_Back.active = false;
        button_getMoreCoins.active = false;
        button_mainmenu.active = false;
        button_newGame.active = false;
        button_runagain.active = false;
        shareButton.active = false;
        button_store.active = false;
        button_resume.active = false;
        if (listGameObject.active)
        {
            listGameObject.SetActiveRecursively(false);
        }
    }
    
    
    /// <summary>
    /// This commits the finished run to the saved totals and then zeroes the run counters. Calling
    /// it twice for one run would count the coins, games and distance twice, and calling it after
    /// zeroing records an empty game. Best distance and best totals use the displayed distance,
    /// which is twice the step count. The speed and banner marks go back for the next run.
    /// </summary>
    private void resetScore()
    {
    	int totalCoinleft = PlayerPrefs.GetInt("totalCoinleft");
            int highestScore = PlayerPrefs.GetInt("highestScore");
            int longestRun = PlayerPrefs.GetInt("longestRun");
            int mostCoin = PlayerPrefs.GetInt("mostCoin");
            int totalGames = PlayerPrefs.GetInt("totalGames");
            int totalDistance = PlayerPrefs.GetInt("totalDistance");
            int totalCoins = PlayerPrefs.GetInt("totalCoins");

            // Coins are added to the wallet. For example 40 coins on a 1000 wallet store 1040, and
            // lifetime coins and distance grow by the same run values.
            totalCoinleft = maxCoin + totalCoinleft;
            PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
            // The bests compare the run's score, coins and doubled distance against the stored
            // bests and are only raised.
            if (maxScore > highestScore)
            {
                PlayerPrefs.SetInt("highestScore", maxScore);
            }
            if (maxCoin > mostCoin)
            {
                PlayerPrefs.SetInt("mostCoin", maxCoin);
            }
            if (nowMeterNum2 > longestRun)
            {
                PlayerPrefs.SetInt("longestRun", nowMeterNum2);
            }
            totalGames++;
            PlayerPrefs.SetInt("totalGames", totalGames);
            totalDistance = totalDistance + nowMeterNum2;
            PlayerPrefs.SetInt("totalDistance", totalDistance);
            totalCoins = totalCoins + maxCoin;
            PlayerPrefs.SetInt("totalCoins", totalCoins);
            maxCoin = 0;
            nowMeterNum = 0;
            nowMeterNum2 = 0;
            maxScore = 0;
            meterNum = 200;
            meterNum2 = 500;
            text_Score.Text = maxScore.ToString();
            text_Distance.Text = nowMeterNum2 + "m";
            text_Coins.Text = maxCoin.ToString();
            now_coin.Text = maxCoin.ToString();
    }

    public void Buycircle()
    {
        // Circle upgrade levels run from 0 to 5 at prices 1500, 2000, 2500, 3000 and 4000. Each
        // purchase saves the wallet and level, shows the next price and fills the bar 0.2 per
        // level. For example, level 2 with 2600 coins pays 2500, moves to level 3, shows "3000"
        // and the bar reaches 0.6.
        int totalCoinleft = PlayerPrefs.GetInt("totalCoinleft");

        if (shop_circle == 0)
        {

            if (totalCoinleft >= 1500)
            {
                totalCoinleft = totalCoinleft - 1500;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_circle", 1);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_circle = 1;
                circle_num.Text = "2000";
                shop_circle_bar.Value = 0.2f;
                CASHSound.Play();
            }
            else
            {
                // A purchase that cannot be paid opens the "not enough coins" dialog, and Yes then
                // leads to the offer wall.
                notEnoughMoney();
            }
        }
        else if (shop_circle == 1)
        {
            if (totalCoinleft >= 2000)
            {
                totalCoinleft = totalCoinleft - 2000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_circle", 2);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_circle = 2;
                circle_num.Text = "2500";
                shop_circle_bar.Value = 0.4f;
                CASHSound.Play();
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_circle == 2)
        {
            if (totalCoinleft >= 2500)
            {
                totalCoinleft = totalCoinleft - 2500;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_circle", 3);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_circle = 3;
                circle_num.Text = "3000";
                shop_circle_bar.Value = 0.6f;
                CASHSound.Play();
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_circle == 3)
        {
            if (totalCoinleft >= 3000)
            {
                totalCoinleft = totalCoinleft - 3000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_circle", 4);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_circle = 4;
                CASHSound.Play();
                circle_num.Text = "4000";
                shop_circle_bar.Value = 0.8f;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_circle == 4)
        {
            if (totalCoinleft >= 4000)
            {
                totalCoinleft = totalCoinleft - 4000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_circle", 5);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_circle = 5;
                CASHSound.Play();
                circle_num.Text = "Max";
                shop_circle_bar.Value = 1f;

            }
            else
            {
                notEnoughMoney();
            }
        }

        else if (shop_circle == 5)
        {
            // At level 5 the tap only refreshes the "Max" label and a full bar. Nothing is
            // charged.
            circle_num.Text = "Max";
            shop_circle_bar.Value = 1f;
        }
    }
	
	public void Buytieshi()
    {
        // Uses the same five-step price table and bar steps as Buycircle, stored under
        // "shop_tieshi".
        int totalCoinleft = PlayerPrefs.GetInt("totalCoinleft");

        if (shop_tieshi == 0)
        {

            if (totalCoinleft >= 1500)
            {
                totalCoinleft = totalCoinleft - 1500;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_tieshi", 1);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                tieshi_num.Text = "2000";
                shop_tieshi_bar.Value = 0.2f;
                CASHSound.Play();
                shop_tieshi = 1;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_tieshi == 1)
        {
            if (totalCoinleft >= 2000)
            {
                totalCoinleft = totalCoinleft - 2000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_tieshi", 2);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                tieshi_num.Text = "2500";
                shop_tieshi_bar.Value = 0.4f;
                shop_tieshi = 2;
                CASHSound.Play();
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_tieshi == 2)
        {
            if (totalCoinleft >= 2500)
            {
                totalCoinleft = totalCoinleft - 2500;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_tieshi", 3);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                tieshi_num.Text = "3000";
                shop_tieshi_bar.Value = 0.6f;
                shop_tieshi = 3;
                CASHSound.Play();
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_tieshi == 3)
        {
            if (totalCoinleft >= 3000)
            {
                totalCoinleft = totalCoinleft - 3000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_tieshi", 4);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                tieshi_num.Text = "4000";
                shop_tieshi_bar.Value = 0.8f;
                shop_tieshi = 4;
                CASHSound.Play();
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_tieshi == 4)
        {
            if (totalCoinleft >= 4000)
            {
                totalCoinleft = totalCoinleft - 4000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_tieshi", 5);
                CASHSound.Play();
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_tieshi = 5;
                tieshi_num.Text = "Max";
                shop_tieshi_bar.Value = 1f;

            }
            else
            {
                notEnoughMoney();
            }
        }

        else if (shop_tieshi == 5)
        {
            tieshi_num.Text = "Max";
            shop_tieshi_bar.Value = 1f;
        }
    }
    public void Buywudi()
    {
        // Same price ladder and bar steps as Buycircle, stored under "shop_wudi".
        int totalCoinleft = PlayerPrefs.GetInt("totalCoinleft");

        if (shop_wudi == 0)
        {

            if (totalCoinleft >= 1500)
            {
                totalCoinleft = totalCoinleft - 1500;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudi", 1);

                CASHSound.Play();
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_wudi = 1;
                wudi_num.Text = "2000";
                shop_wudi_bar.Value = 0.2f;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_wudi == 1)
        {
            if (totalCoinleft >= 2000)
            {
                totalCoinleft = totalCoinleft - 2000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudi", 2);
                CASHSound.Play();
                shop_wudi = 2;
                text_storeAllcoin.Text = totalCoinleft.ToString();
                wudi_num.Text = "2500";
                shop_wudi_bar.Value = 0.4f;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_wudi == 2)
        {
            if (totalCoinleft >= 2500)
            {
                totalCoinleft = totalCoinleft - 2500;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudi", 3);
                CASHSound.Play();
                shop_wudi = 3;

                text_storeAllcoin.Text = totalCoinleft.ToString();
                wudi_num.Text = "3000";
                shop_wudi_bar.Value = 0.6f;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_wudi == 3)
        {
            if (totalCoinleft >= 3000)
            {
                totalCoinleft = totalCoinleft - 3000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudi", 4);
                CASHSound.Play();
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_wudi = 4;
                wudi_num.Text = "4000";
                shop_wudi_bar.Value = 0.8f;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_wudi == 4)
        {
            if (totalCoinleft >= 4000)
            {
                totalCoinleft = totalCoinleft - 4000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudi", 5);
                CASHSound.Play();
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_wudi = 5;
                wudi_num.Text = "Max";
                shop_wudi_bar.Value = 1f;

            }
            else
            {
                notEnoughMoney();
            }
        }

        else if (shop_wudi == 5)
        {
            wudi_num.Text = "Max";
            shop_wudi_bar.Value = 1f;
        }
    }
    public void Buywudijiasu()
    {
        // Same price ladder and bar steps as Buycircle, stored under "shop_wudijiasu".
        int totalCoinleft = PlayerPrefs.GetInt("totalCoinleft");

        if (shop_wudijiasu == 0)
        {
            if (totalCoinleft >= 1500)
            {
                totalCoinleft = totalCoinleft - 1500;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudijiasu", 1);
                CASHSound.Play();
                text_storeAllcoin.Text = totalCoinleft.ToString();
                shop_wudijiasu = 1;
                wudijiasu_num.Text = "2000";
                shop_wudijiasu_bar.Value = 0.2f;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_wudijiasu == 1)
        {
            if (totalCoinleft >= 2000)
            {
                totalCoinleft = totalCoinleft - 2000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudijiasu", 2);
                CASHSound.Play();
                shop_wudijiasu = 2;
                text_storeAllcoin.Text = totalCoinleft.ToString();
                wudijiasu_num.Text = "2500";
                shop_wudijiasu_bar.Value = 0.4f;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_wudijiasu == 2)
        {
            if (totalCoinleft >= 2500)
            {
                totalCoinleft = totalCoinleft - 2500;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudijiasu", 3);
                shop_wudijiasu = 3;
                text_storeAllcoin.Text = totalCoinleft.ToString();
                CASHSound.Play();
                wudijiasu_num.Text = "3000";
                shop_wudijiasu_bar.Value = 0.6f;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_wudijiasu == 3)
        {
            if (totalCoinleft >= 3000)
            {
                totalCoinleft = totalCoinleft - 3000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudijiasu", 4);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                CASHSound.Play();
                shop_wudijiasu = 4;
                wudijiasu_num.Text = "4000";
                shop_wudijiasu_bar.Value = 0.8f;
            }
            else
            {
                notEnoughMoney();
            }
        }
        else if (shop_wudijiasu == 4)
        {
            if (totalCoinleft >= 4000)
            {
                totalCoinleft = totalCoinleft - 4000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("shop_wudijiasu", 5);
                text_storeAllcoin.Text = totalCoinleft.ToString();
                CASHSound.Play();
                shop_wudijiasu = 5;
                wudijiasu_num.Text = "Max";
                shop_wudijiasu_bar.Value = 1f;

            }
            else
            {
                notEnoughMoney();
            }
        }

        else if (shop_wudijiasu == 5)
        {
            wudijiasu_num.Text = "Max";
            shop_wudijiasu_bar.Value = 1f;
        }
    }
	
	public void BuymanyCoin()
	{
	}
	
    private void BuyLife()
    {
    	// One life per purchase, priced by the current count: 250, 600, 1500, 2000, 3000, 5000,
    	// 10000, 20000, 50000, then 80000 for the tenth. The label then shows the next price and
    	// "LIMIT" at 10.
    	lifeNum = PlayerPrefs.GetInt("liftNum");
        int totalCoinleft = PlayerPrefs.GetInt("totalCoinleft");
        if (lifeNum == 0)
        {
            if(totalCoinleft >= 250)
            {
                totalCoinleft = totalCoinleft - 250;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("liftNum", 1);
                lifeNum = 1;
                CASHSound.Play();
                lifeNumText.Text = "1";
                lifeMoney.Text = "600";
            }else{
				notEnoughMoney();
			}
        }
        else if (lifeNum == 1)
        {
            if (totalCoinleft >= 600)
            {
                totalCoinleft = totalCoinleft - 600;
                PlayerPrefs.SetInt("totalCoinleft",totalCoinleft);
                PlayerPrefs.SetInt("liftNum", 2);
                lifeNum = 2;
                CASHSound.Play();
                lifeNumText.Text = "2";
                lifeMoney.Text = "1,500";
            }else{
				notEnoughMoney();
			}
        }else if (lifeNum == 2)
        {
            if (totalCoinleft >= 1500)
            {
                totalCoinleft = totalCoinleft - 1500;
                PlayerPrefs.SetInt("totalCoinleft",totalCoinleft);
                PlayerPrefs.SetInt("liftNum",3);
                CASHSound.Play();
                lifeNum = 3;
                lifeNumText.Text = "3";
                lifeMoney.Text = "2,000";
            }else{
				notEnoughMoney();
			}
        }else if (lifeNum == 3)
        {
            if (totalCoinleft >= 2000)
            {
                totalCoinleft = totalCoinleft - 2000;
                PlayerPrefs.SetInt("totalCoinleft",totalCoinleft);
                PlayerPrefs.SetInt("liftNum",4);
                CASHSound.Play();
                lifeNum = 4;
                lifeNumText.Text = "4";
                lifeMoney.Text = "3,000";
            }else{
				notEnoughMoney();
			}
        }else if (lifeNum == 4)
        {
            if (totalCoinleft >= 3000)
            {
                totalCoinleft = totalCoinleft - 3000;
                PlayerPrefs.SetInt("totalCoinleft",totalCoinleft);
                PlayerPrefs.SetInt("liftNum",5);
                CASHSound.Play();
                lifeNum = 5;
                lifeNumText.Text = "5";
                lifeMoney.Text = "5,000";
            }else{
				notEnoughMoney();
			}
        }else if (lifeNum == 5)
        {
            if (totalCoinleft >= 5000)
            {
                totalCoinleft = totalCoinleft - 5000;
                PlayerPrefs.SetInt("totalCoinleft",totalCoinleft);
                PlayerPrefs.SetInt("liftNum",6);
                CASHSound.Play();
                lifeNum = 6;
                lifeNumText.Text = "6";
                lifeMoney.Text = "10,000";
            }else{
				notEnoughMoney();
			}
        }else if (lifeNum == 6)
        {
            if (totalCoinleft >= 10000)
            {
                totalCoinleft = totalCoinleft - 10000;
                PlayerPrefs.SetInt("totalCoinleft",totalCoinleft);
                PlayerPrefs.SetInt("liftNum",7);
                lifeNum = 7;
                CASHSound.Play();
                lifeNumText.Text = "7";
                lifeMoney.Text = "20,000";
            }else{
				notEnoughMoney();
			}
        }else if (lifeNum == 7)
        {
            if (totalCoinleft >= 20000)
            {
                totalCoinleft = totalCoinleft - 20000;
                PlayerPrefs.SetInt("totalCoinleft",totalCoinleft);
                PlayerPrefs.SetInt("liftNum",8);
                CASHSound.Play();
                lifeNum = 8;
                lifeNumText.Text = "8";
                lifeMoney.Text = "50,000";
            }else{
				notEnoughMoney();
			}
        }else if (lifeNum == 8)
        {
            if (totalCoinleft >= 50000)
            {
                totalCoinleft = totalCoinleft - 50000;
                PlayerPrefs.SetInt("totalCoinleft",totalCoinleft);
                PlayerPrefs.SetInt("liftNum",9);
                CASHSound.Play();
                lifeNum = 9;
                lifeNumText.Text = "9";
                lifeMoney.Text = "80,000";
            }else{
				notEnoughMoney();
			}
        }else if (lifeNum == 9)
        {
            if (totalCoinleft >= 80000)
            {
                totalCoinleft = totalCoinleft - 80000;
                PlayerPrefs.SetInt("totalCoinleft",totalCoinleft);
                PlayerPrefs.SetInt("liftNum",10);
                CASHSound.Play();
                lifeNum = 10;
                lifeNumText.Text = "10";
                lifeMoney.Text = "LIMIT";
            }else{
				notEnoughMoney();
			}
        }else if (lifeNum == 10)
        {
            // At the cap nothing is charged, and the mega-bonus achievement flag is set.
            lifeNumText.Text = "10";
            lifeMoney.Text = "LIMIT";
            PlayerPrefs.SetInt("achivement_megaBonus",1);
        }
        // The wallet label is refreshed even after a refused purchase, and it shows the unchanged
        // amount.
        text_storeAllcoin.Text = totalCoinleft.ToString();
    }
    
	private void notEnoughMoney()
	{
		 // yesID 2 makes the dialog's Yes open the offer wall.
		 dialogBox.SetActiveRecursively(true);
        text1.Text = "Not Enough Coins!";
        text2.Text = "would you like to";
        text3.Text = "get more coins?";
        yesID = 2;
	}
	
	public void Bandao()
	{
		// Stumbling clears the bar pieces. Death follows only if the NPC reports a catch, and with
		// lives left the NPC is reset so the revived run is not caught again at once.
		suipianNum = 0;
    	if(npcScript1.OnStumble())
    	{
            characterScript.EatMy();
            eatSound.Play();
            if(lifeNum > 0)
            {
            npcScript1.ResetValue();
            }
            death();
    	}
	}
	/// <summary>
	/// The coin is counted one frame later by the coroutine.
	/// </summary>
	public void AddCoin(int num){
		 StartCoroutine(ExecuteAddCoin(num));
	}

 private IEnumerator ExecuteAddCoin (int num)
    {
    	yield return  1;
    	// Each coin adds one to the run's coins and nudges the coin sound pitch up by 0.6 times
    	// the frame time. A 0.5 s gap resets the pitch in Update.
    	maxCoin = maxCoin+1;
        now_coin.Text = maxCoin.ToString();
        coinSound.pitch += Time.deltaTime*3/5;
        eatCoinTime = Time.time+0.5f;
        TimeID = 1;
        	coinSound.Play();
                	        // Each coin fills 1% of the bar, so about a hundred coins fill it. The
                	        // coin that finds it full empties it and awards a bonus instead.
                	        if (CoinBar.Value < 1f)
                	        {
                	            CoinBar.Value += 0.01f;
                	            CoinBar2.Value += 0.01f;
                	        }
                	        else
                	        {
                	        ifearnNum = true;
                	        earnTime = Time.time+3f;
                	            CoinBar.Value = 0f;
                	            CoinBar2.Value = 0f;
                	            scoreBlaskSsound.Play();

                	            // Bonuses climb with each fill: 50 on the first, 200 on the
                	            // second, then 500 on every later fill, because suipianNum stops
                	            // at 2.
                	            if (suipianNum == 0)
                	            {
                	                suipianNum++;
                	                suipian1.active  = true;
                	                suipian1ShineScript.SetBegin();

                	                suipian2.active = false;
                	                suipian3.active = false;
                	                num50.active = true;
                	                maxScore += 50;
                	            }
                	            else if (suipianNum == 1)
                	            {
                	                suipianNum++;
                	                suipian1.active = true;
                	                suipian1ShineScript.SetBegin();
                	                suipian2.active = true;
                	                suipian2ShineScript.SetBegin();
                	                suipian3.active = false;
                	                num200.active = true;
                	                maxScore += 200;
                	            }
                	            else if (suipianNum == 2)
                	            {
                	                suipian1.active = true;
                	                suipian1ShineScript.SetBegin();
                	                suipian2.active = true;
                	                suipian2ShineScript.SetBegin();
                	                suipian3.active = true;
                	                suipian3ShineScript.SetBegin();
                	                num500.active = true;
                	                maxScore += 500;
                	            }

                	        }

                	        // The coin kind picks the effect: 0 spawns from the red pool, 1 from
                	        // the blue pool, and 2 cycles coinPositionNum through 0 to 4 without
                	        // spawning.
                	        if (num == 0)
                	        {
                	            redGamePool.SpawnGameObject(coinChangePosition, coinChangeRotation);
                	        }
                	        else if (num == 1)
                	        {
                	            blueGamePool.SpawnGameObject(coinChangePosition, coinChangeRotation);
                	        }
                	        else if (num == 2)
                	        {
                	            coinPositionNum++;
                	            if (coinPositionNum == 5)
                	            {
                	                coinPositionNum = 0;
                	            }
                	        }
    	
    	
    	}
		/// <summary>
		/// This must mirror the price table in BuyLife. If the two disagree, the label shows one
		/// price and the purchase charges another. The upgrade labels follow Buycircle's prices.
		/// </summary>
		private void InitShop()
    {
        // The saved upgrade levels are read back, and each label shows its next price.
        string[] shopPrice = {"1500", "2000", "2500", "3000", "4000", "Max"};
        // A saved level indexes the price table directly. Level 0 shows "1500", and level 5 shows
        // "Max" with a full bar.
        shop_circle = PlayerPrefs.GetInt("shop_circle");
        circle_num.Text = shopPrice[shop_circle];
        shop_circle_bar.Value = shop_circle*0.2f;
        shop_tieshi = PlayerPrefs.GetInt("shop_tieshi");
        tieshi_num.Text = shopPrice[shop_tieshi];
        shop_tieshi_bar.Value = shop_tieshi*0.2f;
        shop_wudi = PlayerPrefs.GetInt("shop_wudi");
        wudi_num.Text = shopPrice[shop_wudi];
        shop_wudi_bar.Value = shop_wudi*0.2f;
        shop_wudijiasu = PlayerPrefs.GetInt("shop_wudijiasu");
        wudijiasu_num.Text = shopPrice[shop_wudijiasu];
        shop_wudijiasu_bar.Value = shop_wudijiasu*0.2f;
        
        // Writes 0 lives on first visit, so later GetInt calls and BuyLife start from a stored
        // key.
        if (!PlayerPrefs.HasKey("liftNum"))
        {
            PlayerPrefs.SetInt("liftNum", 0);
            lifeNumText.Text = "0";
            lifeMoney.Text = "250";
            
        }else{
            lifeNum = PlayerPrefs.GetInt("liftNum");
            if(lifeNum == 0)
            {
                lifeNumText.Text = "0";
                lifeMoney.Text = "250";
            }else if(lifeNum == 1)
            {
                lifeNumText.Text = "1";
                lifeMoney.Text = "600";
            }else if(lifeNum == 2)
            {
                lifeNumText.Text = "2";
                lifeMoney.Text = "1,500";
            }else if(lifeNum == 3)
            {
                lifeNumText.Text = "3";
                lifeMoney.Text = "2,000";
            }else if(lifeNum == 4)
            {
                lifeNumText.Text = "4";
                lifeMoney.Text = "3,000";
            }else if(lifeNum == 5)
            {
                lifeNumText.Text = "5";
                lifeMoney.Text = "5,000";
            }else if(lifeNum == 6)
            {
                lifeNumText.Text = "6";
                lifeMoney.Text = "10,000";
            }else if(lifeNum == 7)
            {
                lifeNumText.Text = "7";
                lifeMoney.Text = "20,000";
            }else if(lifeNum == 8)
            {
                lifeNumText.Text = "8";
                lifeMoney.Text = "50,000";
            }else if(lifeNum == 9)
            {
                lifeNumText.Text = "9";
                lifeMoney.Text = "80,000";
            }else if(lifeNum == 10)
            {
                lifeNumText.Text = "10";
                lifeMoney.Text = "LIMIT";
            }
        }
    }
	
	public bool getskill1()
    {
        return ifskill1;
    }
    public bool Getskill2()
    {
        return ifskill2;
    }
    public bool getskill3()
    {
        return ifskill3;
    }
    public bool getskill4()
    {
        return ifskill4;
    }
    public void setSkill1()
    {
        ifskill1 = true;
	        	// Skill 1 adds 200 coins to the run at once and updates the game-over coin label,
	        	// not the HUD counter.
	        	maxCoin = maxCoin+200;
            	text_Coins.Text = maxCoin.ToString();
    }
    public void setSkill2()
    {
        ifskill2 = true;
	        // Skill 2 turns the magnet on for the player. The death paths turn it off.
	        skill1time2 = Time.time+10f;
	        player.magnet = true;
    }
    public void setSkill3()
    {
        ifskill3 = true;
	        // Skills 3 and 4 show the bridge and clear ifzanting, which disables pausing.
	        // checkSkill3 and the death paths remove the bridge.
	        skill1time3 = Time.time+6f;
	        ObjectPool.self.bridgeDelegate(true);
	        showBridge = true;
	        ifzanting = false;
    }
    public void setSkill4()
    {
        ifskill4 = true;
	        skill1time4 = Time.time+10f;
	        ObjectPool.self.bridgeDelegate(true);
	        showBridge = true;
	        ifzanting = false;
    }
    
    public void setBridge(){
    	// ifnewlife keeps this bridge alive through checkSkill3 until setnotBridge or a game over
    	// clears it.
    	ObjectPool.self.bridgeDelegate(true);
	    showBridge = true;
        ifnewlife = true;
    }
    
    public void setnotBridge(){
    	ObjectPool.self.bridgeDelegate(false);
	    showBridge = false;
        ifnewlife = false;
    }
    
    public void setBeginScoreTrue()
    {
    	ifbeginScore = true;
    }
    
     public void setBeginScoreFalse()
    {
    	ifbeginScore = false;
    }
    
    public void SetPersonOne()
    {
        // Choosing the first character needs no purchase. The second one's label drops to "ACTIVE"
        // only if it is owned.
        personOneStatic.Text = "\u0008CURRENILY ACTIVE";
        if(playerTwonum == 1)
        {
        personTwoStatic.Text = "\u0008ACTIVE";
        }
        PlayerPrefs.SetInt("personID",0);
        personID = 0;

        resetNewPlayer();
    }

    public void SetPersonTwo()
    {
        // The second character costs 25000 coins once. After that it is selected for free.
        if(playerTwonum == 0)
        {
            int totalCoinleft = PlayerPrefs.GetInt("totalCoinleft");

            if (totalCoinleft >= 25000)
            {
                totalCoinleft = totalCoinleft - 25000;
                PlayerPrefs.SetInt("totalCoinleft", totalCoinleft);
                PlayerPrefs.SetInt("playerTwonum",1);
                PlayerPrefs.SetInt("personID",1);
                text_storeAllcoin.Text = PlayerPrefs.GetInt("totalCoinleft").ToString();
                CASHSound.Play();
                personOneStatic.Text = "\u0008ACTIVE";
                personTwoStatic.Text = "\u0008CURRENILY ACTIVE";
                playerTwonum = 1;
                personID = 1;
                PlayerPrefs.SetInt("personID",1);
                resetNewPlayer();
            }else{
				notEnoughMoney();
			}
        }else if(playerTwonum == 1)
        {
            PlayerPrefs.SetInt("personID",1);
            personOneStatic.Text = "\u0008ACTIVE";
            personTwoStatic.Text = "\u0008CURRENILY ACTIVE";
            personID = 1;
            resetNewPlayer();
        }
    }

    private void resetNewPlayer()
    {
        // The unused model is deactivated and parked at y = 1000. The chosen one is then placed at
        // the start and handed to the camera target (its "posint" child), the scroll script and
        // the NPC.
        if(personID == 0 )
        {
            man.active = true;

            woman.active = false;
            myplayer = man;
            woman.transform.position = new Vector3(0,1000f,0f);
        }else if(personID == 1)
        {
            man.active = false;
            woman.active = true;
            myplayer = woman;
            man.transform.position = new Vector3(0,1000f,0f);
        }
        myplayer.transform.position = playerBeginPosition;
        characterScript = (player)myplayer.GetComponent(typeof(player));
        GameObject tar = myplayer.transform.Find("posint").gameObject;
        smoothfollowScript.setTarget(tar);
        myscoll.setPlayer(myplayer);
        npcScript1.setTransform(myplayer);
    }
	
	
	public void checkSkill3(){
		// The bridge is removed only when no bridge skill and no new-life bridge is active.
		if(!ifskill3 && !ifskill4 && !ifnewlife){
	    	ObjectPool.self.bridgeDelegate(false);
	            
	    	showBridge = false;
	    }
	}
	
	public void setVisableSky()
    {
        // wu2 being active is the visibility state. wu2 and wu3 toggle together, and the sky alpha
        // fades to match.
        if(!wu2.active)
        {
            wu2.SetActiveRecursively(true);
            wu3.SetActiveRecursively(true);
            ifappearsky = true;
        }
    }
    public void setNotVisableSky()
    {
        if(wu2.active)
        {
            wu2.SetActiveRecursively(false);
            wu3.SetActiveRecursively(false);
            ifdisappearsky = true;
        }
    }
    
    public void  initAchievement()
    {
        // Flags are only ever set. Distance thresholds use the doubled distance, so 1500 m needs
        // 750 steps.
        if(nowMeterNum2>=1500)
        {
            PlayerPrefs.SetInt("achivement_novicerunner",1);
        }

        if(maxCoin>=100)
        {
            PlayerPrefs.SetInt("achivement_pocketChange",1);
        }

        if(maxScore>=50000)
        {
            PlayerPrefs.SetInt("achivement_adventurer",1);
        }
        if(nowMeterNum2>=5000)
        {
            PlayerPrefs.SetInt("achivement_sprinter",1);
        }

        // This one needs a run of at least 3000 m with no coins at all.
        if(maxCoin ==0 && nowMeterNum2>=3000)
        {
            PlayerPrefs.SetInt("achivement_misterRun",1);
        }
        if(maxCoin>=250)
        {
            PlayerPrefs.SetInt("achivement_piggyBank",1);
        }
        if(maxScore>=100000)
        {
            PlayerPrefs.SetInt("achivement_treasureHunter",1);
        }
        if(nowMeterNum2>=10000)
        {
            PlayerPrefs.SetInt("achivement_athlete",1);
        }
        if(maxCoin>=500)
        {
            PlayerPrefs.SetInt("achivement_lumpRun",1);
        }
    }
    
    public void setifzantingfalse(){
    	ifzanting = false;
    }
    
    public void setifzantingtrue(){
    	ifzanting = true;
    }
    
    
    public void zhuangqiang(){
    	// Control mode 1 is applied, the NPC starts chasing from its reset state, and ifzanting is
    	// set, which enables the pause tap.
    	characterScript.Setcontrol(1);
     	ifmoverenmian = true;
     	ifbeginNpc = true;
     	ifzanting = true;
        npcScript1.ResetValue();
    }
    
    
    public void Share(){
    	
    }
    /// <summary>
    /// Opens the wager screen. The press counters are zeroed and the display counter is seeded from
    /// the stored wallet, so every stake is checked against that snapshot rather than the saved
    /// value. The stakes of the last wager are zeroed too.
    /// </summary>
    public void gotobet(){
    	UnableButton();
    	myAllBat.SetActiveRecursively(true);
        allbitcoin.SetActiveRecursively(false);
        betnum_ci1 = 0;
        betnum_ci2 = 0;
        betnum_ci3 = 0;
        betnum_ci4 = 0;
        betnum_ci5 = 0;
        betnum_ci6 = 0;
        bettotalnum1 = 0;
        bettotalnum2 = 0;
        bettotalnum3 = 0;
        bettotalnum4 = 0;
        bettotalnum5 = 0;
        bettotalnum6 = 0;
        bitallnum_num = PlayerPrefs.GetInt("totalCoinleft");
        bitallnum.Text = bitallnum_num.ToString();
        
         button_Back.active = true;               
                button_Back.transform.localPosition = BackPosition2;
                button_id = 1;
                ifchangeBackGround1 = true;
                buttonshinescript.SetBegin();
    }
    
    public void bet6000(){
    	// Slot 1 takes 150 per press up to 10 presses (1500). Further presses still raise the
    	// counter but charge nothing and keep the stake. For example, with 200 in the display
    	// wallet the first press leaves 50 and the second opens the "not enough coins" dialog.
    	if(bitallnum_num >= 150){
        	betnum1.gameObject.active = true;
    	betnum_ci1++;
    		if(betnum_ci1 <= 10)
    		{
    		bitallnum_num -= 150;
    		bitallnum.Text =bitallnum_num.ToString();
    		coinSound.Play();
    		}
        	if(betnum_ci1 == 1)
        	{
        		betcoins1.active = true;
        		betnum1.Text = "150";
        		bettotalnum1 = 150;
        		coinSound.Play();
        	}else if(betnum_ci1 == 2)
        	{
        		betcoins1_1.active = true;
        		betnum1.Text = "300";
        		bettotalnum1 = 300;
        		coinSound.Play();
        	}else if(betnum_ci1 == 3)
        	{
        		betcoins1_2.active = true;
        		betnum1.Text = "450";
        		bettotalnum1 = 450;
        		coinSound.Play();
        	}else if(betnum_ci1 == 4)
        	{
        		betnum1.Text = "600";
        		bettotalnum1 = 600;
        		coinSound.Play();
        	}else if(betnum_ci1 == 5)
        	{
        		betnum1.Text = "750";
        		bettotalnum1 = 750;
        		coinSound.Play();
        	}else if(betnum_ci1 == 6)
        	{
        		betnum1.Text = "900";
        		bettotalnum1 = 900;
        		coinSound.Play();
        	}else if(betnum_ci1 == 7)
        	{
        		betnum1.Text = "1050";
        		bettotalnum1 = 1050;
        		coinSound.Play();
        	}else if(betnum_ci1 == 8)
        	{
        		betnum1.Text = "1200";
        		bettotalnum1 = 1200;
        		coinSound.Play();
        	}else if(betnum_ci1 == 9)
        	{
        		betnum1.Text = "1350";
        		bettotalnum1 = 1350;
        		coinSound.Play();
        	}else if(betnum_ci1 == 10)
        	{
        		betnum1.Text = "1500";
        		bettotalnum1 = 1500;
        		coinSound.Play();
        	}
    	}else{
				notEnoughMoney();
			}
    }
    public void bet7000(){
    	// Same 150-per-press ladder as slot 1, capped at ten presses.
    	if(bitallnum_num >= 150){
        	betnum2.gameObject.active = true;
    	betnum_ci2++;
    		if(betnum_ci2 <= 10)
    		{
    		bitallnum_num -= 150;
    		bitallnum.Text =bitallnum_num.ToString();
    		coinSound.Play();
    		}
        	if(betnum_ci2 == 1)
        	{
        		betcoins2.active = true;
        		betnum2.Text = "150";
        		bettotalnum2 = 150;
        	}else if(betnum_ci2 == 2)
        	{
        		betcoins2_1.active = true;
        		betnum2.Text = "300";
        		bettotalnum2 = 300;
        	}else if(betnum_ci2 == 3)
        	{
        		betcoins2_2.active = true;
        		betnum2.Text = "450";
        		bettotalnum2 = 450;
        	}else if(betnum_ci2 == 4)
        	{
        		betnum2.Text = "600";
        		bettotalnum2 = 600;
        	}else if(betnum_ci2 == 5)
        	{
        		betnum2.Text = "750";
        		bettotalnum2 = 750;
        	}else if(betnum_ci2 == 6)
        	{
        		betnum2.Text = "900";
        		bettotalnum2 = 900;
        	}else if(betnum_ci2 == 7)
        	{
        		betcoins2_2.active = true;
        		betnum2.Text = "1050";
        		bettotalnum2 = 1050;
        	}else if(betnum_ci2 == 8)
        	{
        		betnum2.Text = "1200";
        		bettotalnum2 = 1200;
        	}else if(betnum_ci2 == 9)
        	{
        		betnum2.Text = "1350";
        		bettotalnum2 = 1350;
        	}else if(betnum_ci2 == 10)
        	{
        		betnum2.Text = "1500";
        		bettotalnum2 = 1500;
        	}
    	}else{
				notEnoughMoney();
			}
    }
    public void bet10000(){
    	// Same 150-per-press ladder as slot 1, capped at ten presses.
    	if(bitallnum_num >= 150){
        	betnum3.gameObject.active = true;
    	betnum_ci3++;
    		if(betnum_ci3 <= 10)
    		{
    		bitallnum_num -= 150;
    		bitallnum.Text =bitallnum_num.ToString();
    		coinSound.Play();
    		}
        	if(betnum_ci3 == 1)
        	{
        		betcoins3.active = true;
        		betnum3.Text = "150";
        		bettotalnum3 = 150;
        	}else if(betnum_ci3 == 2)
        	{
        		betcoins3_1.active = true;
        		betnum3.Text = "300";
        		bettotalnum3 = 300;
        	}else if(betnum_ci3 == 3)
        	{
        		betcoins3_2.active = true;
        		betnum3.Text = "450";
        		bettotalnum3 = 450;
        	}else if(betnum_ci3 == 4)
        	{
        		betnum3.Text = "600";
        		bettotalnum3 = 600;
        	}else if(betnum_ci3 == 5)
        	{
        		betnum3.Text = "750";
        		bettotalnum3 = 750;
        	}else if(betnum_ci3 == 6)
        	{
        		betnum3.Text = "900";
        		bettotalnum3 = 900;
        	}else if(betnum_ci3 == 7)
        	{
        		betnum3.Text = "1050";
        		bettotalnum3 = 1050;
        	}else if(betnum_ci3 == 8)
        	{
        		betnum3.Text = "1200";
        		bettotalnum3 = 1200;
        	}else if(betnum_ci3 == 9)
        	{
        		betnum3.Text = "1350";
        		bettotalnum3 = 1350;
        	}else if(betnum_ci3 == 10)
        	{
        		betnum3.Text = "1500";
        		bettotalnum3 = 1500;
        	}
    	}else{
				notEnoughMoney();
			}
    }
    public void bet15000(){
    	// Slot 4 takes 1500 per press up to seven presses (10500).
    	if(bitallnum_num >= 1500){
        	betnum4.gameObject.active = true;
    	betnum_ci4++;
    		if(betnum_ci4 <= 7)
    		{
    		bitallnum_num -= 1500;
    		bitallnum.Text =bitallnum_num.ToString();
    		coinSound.Play();
    		}
        	if(betnum_ci4 == 1)
        	{
        		betcoins4.active = true;
        		betnum4.Text = "1,500";
        		bettotalnum4 = 1500;
        	}else if(betnum_ci4 == 2)
        	{
        		betcoins4_1.active = true;
        		betnum4.Text = "3,000";
        		bettotalnum4 = 3000;
        	}else if(betnum_ci4 == 3)
        	{
        		betcoins4_2.active = true;
        		betnum4.Text = "4,500";
        		bettotalnum4 = 4500;
        	}else if(betnum_ci4 == 4)
        	{
        		betnum4.Text = "6,000";
        		bettotalnum4 = 6000;
        	}else if(betnum_ci4 == 5)
        	{
        		betnum4.Text = "7,500";
        		bettotalnum4 = 7500;
        	}else if(betnum_ci4 == 6)
        	{
        		betnum4.Text = "9,000";
        		bettotalnum4 = 9000;
        	}else if(betnum_ci4 == 7)
        	{
        		betnum4.Text = "10.5k";
        		bettotalnum4 = 10500;
        	}
    	}else{
				notEnoughMoney();
			}
    }
    public void bet20000(){
    	// Slot 5 takes 1500 per press up to ten presses (15000).
    	if(bitallnum_num >= 1500){
        	betnum5.gameObject.active = true;
    	betnum_ci5++;
    		if(betnum_ci5 <= 10)
    		{
    		bitallnum_num -= 1500;
    		bitallnum.Text =bitallnum_num.ToString();
    		coinSound.Play();
    		}
        	if(betnum_ci5 == 1)
        	{
        		betcoins5.active = true;
        		betnum5.Text = "1,500";
        		bettotalnum5 = 1500;
        	}else if(betnum_ci5 == 2)
        	{
        		betcoins5_1.active = true;
        		betnum5.Text = "3,000";
        		bettotalnum5 = 3000;
        	}else if(betnum_ci5 == 3)
        	{
        		betcoins5_2.active = true;
        		betnum5.Text = "4,500";
        		bettotalnum5 = 4500;
        	}else if(betnum_ci5 == 4)
        	{
        		betnum5.Text = "6,000";
        		bettotalnum5 = 6000;
        	}else if(betnum_ci5 == 5)
        	{
        		betnum5.Text = "7,500";
        		bettotalnum5 = 7500;
        	}else if(betnum_ci5 == 6)
        	{
        		betnum5.Text = "9,000";
        		bettotalnum5 = 9000;
        	}else if(betnum_ci5 == 7)
        	{
        		betnum5.Text = "10.5k";
        		bettotalnum5 = 10500;
        	}else if(betnum_ci5 == 8)
        	{
        		betnum5.Text = "12k";
        		bettotalnum5 = 12000;
        	}else if(betnum_ci5 == 9)
        	{
        		betnum5.Text = "13.5k";
        		bettotalnum5 = 13500;
        	}else if(betnum_ci5 == 10)
        	{
        		betnum5.Text = "15k";
        		bettotalnum5 = 15000;
        	}
    	}else{
				notEnoughMoney();
			}
    }
    public void bet50000(){
    	// Slot 6 takes 3000 per press up to eighteen presses (54000).
    	if(bitallnum_num >= 3000){
        	betnum6.gameObject.active = true;
    	betnum_ci6++;
    		if(betnum_ci6 <= 18)
    		{
    		bitallnum_num -= 3000;
    		bitallnum.Text =bitallnum_num.ToString();
    		coinSound.Play();
    		}
        	if(betnum_ci6 == 1)
        	{
        		betcoins6.active = true;
        		betnum6.Text = "3,000";
        		bettotalnum6 = 3000;
        	}else if(betnum_ci6 == 2)
        	{
        		betcoins6_1.active = true;
        		betnum6.Text = "6,000";
        		bettotalnum6 = 6000;
        	}else if(betnum_ci6 == 3)
        	{
        		betcoins6_2.active = true;
        		betnum6.Text = "9,000";
        		bettotalnum6 = 9000;
        	}else if(betnum_ci6 == 4)
        	{
        		betnum6.Text = "12k";
        		bettotalnum6 = 12000;
        	}else if(betnum_ci6 == 5)
        	{
        		betnum6.Text = "15k";
        		bettotalnum6 = 15000;
        	}else if(betnum_ci6 == 6)
        	{
        		betnum6.Text = "18k";
        		bettotalnum6 = 18000;
        	}else if(betnum_ci6 == 7)
        	{
        		betnum6.Text = "21k";
        		bettotalnum6 = 21000;
        	}else if(betnum_ci6 == 8)
        	{
        		betnum6.Text = "24k";
        		bettotalnum6 = 24000;
        	}else if(betnum_ci6 == 9)
        	{
        		betnum6.Text = "27k";
        		bettotalnum6 = 27000;
        	}else if(betnum_ci6 == 10)
        	{
        		betnum6.Text = "30k";
        		bettotalnum6 = 30000;
        	}else if(betnum_ci6 == 11)
        	{
        		betnum6.Text = "33k";
        		bettotalnum6 = 33000;
        	}else if(betnum_ci6 == 12)
        	{
        		betnum6.Text = "36k";
        		bettotalnum6 = 36000;
        	}else if(betnum_ci6 == 13)
        	{
        		betnum6.Text = "39k";
        		bettotalnum6 = 39000;
        	}else if(betnum_ci6 == 14)
        	{
        		betnum6.Text = "42k";
        		bettotalnum6 = 42000;
        	}else if(betnum_ci6 == 15)
        	{
        		betnum6.Text = "45k";
        		bettotalnum6 = 45000;
        	}else if(betnum_ci6 == 16)
        	{
        		betnum6.Text = "48k";
        		bettotalnum6 = 48000;
        	}else if(betnum_ci6 == 17)
        	{
        		betnum6.Text = "51k";
        		bettotalnum6 = 51000;
        	}else if(betnum_ci6 == 18)
        	{
        		betnum6.Text = "54k";
        		bettotalnum6 = 54000;
        	}
    	}else{
				notEnoughMoney();
			}
    }
    
    /// <summary>
    /// A run in wager mode only starts when at least one slot holds a stake. TapBegin still applies
    /// its own ifplay guard.
    /// </summary>
    public void betPlay()
    {
        // The stakes are summed, so a single press in any slot is enough.
        if((bettotalnum1+bettotalnum2+bettotalnum3+bettotalnum4+bettotalnum5+bettotalnum6) > 0)
        {
        ifbet = true;
			TapBegin();
        }
    }
    
    public void checkebat(){
    	// Starts from the saved wallet. Stakes were never taken from it, so each slot adds its
    	// scaled stake on a win and subtracts the bare stake on a loss.
    	int allcoin =0;
    	int nowbet =0 ;
    	allcoin = PlayerPrefs.GetInt("totalCoinleft");
    	// Slot thresholds on the doubled distance, with payout multipliers: 6000 m pays 1x, 7000 m
    	// 1.2x, 10000 m 1.5x, 15000 m 2x, 20000 m 2.5x and 50000 m 3x. The (int) casts drop any
    	// fraction.
    	if(nowMeterNum2 >= 6000)
    	{
    	nowbet += (int)bettotalnum1;
    	}else{
    	nowbet -= (int)bettotalnum1;
    	}
    	
    	if(nowMeterNum2 >= 7000)
    	{
    	// The scaled value is written back into the slot field. It stays there until the wager
    	// screen is opened again.
    	bettotalnum2 = bettotalnum2 * 1.2f;
    	nowbet += (int)bettotalnum2;
    	}else{
    	nowbet -= (int)bettotalnum2;
    	}
    	
    	if(nowMeterNum2 >=10000)
    	{
    	bettotalnum3 = bettotalnum3 * 1.5f;
    	nowbet += (int)bettotalnum3;
    	}else{
    	nowbet -= (int)bettotalnum3;
    	}
    	
    	if(nowMeterNum2 >=15000)
    	{
    	bettotalnum4 = bettotalnum4 * 2f;
    	nowbet += (int)bettotalnum4;
    	}else{
    	nowbet -= (int)bettotalnum4;
    	}
    	
    	if(nowMeterNum2 >= 20000)
    	{
    	bettotalnum5 = bettotalnum5 * 2.5f;
    	nowbet += (int)bettotalnum5;
    	}else{
    	nowbet -= (int)bettotalnum5;
    	}
    	
    	if(nowMeterNum2 >= 50000)
    	{
    	bettotalnum6 = bettotalnum6 * 3f;
    	nowbet += (int)bettotalnum6;
    	}else{
    	nowbet -= (int)bettotalnum6;
    	}
    	
    	// For example, 300 in slot 1 and 1500 in slot 4 at 8000 m give +300 and -1500, so nowbet
    	// is -1200 and a 5000 wallet becomes 3800 with the loss banner.
    	allcoin += nowbet;
        	PlayerPrefs.SetInt("totalCoinleft",allcoin);
        	crazymodeltest.gameObject.active = true;
        	crazymodeltest.Text = nowbet.ToString();
        	// A net of exactly zero counts as a win.
        	if(nowbet >= 0)
        	{
        	bitwin.active = true;
        	bitlost.active = false;
        	}else{
        	bitwin.active = false;
        	bitlost.active = true;
        	}
    }
    
    /// <summary>
    /// Opens the Tapjoy offer wall.
    /// </summary>
    public void getfree(){
    	TapjoyAndroid.showOffers();
    }
}
