/*
 * Draws a stage-selection screen for three play modes, picked by the static flags SurvivalStart1,
 * RescueStart and ArcadeStart, and shown only while SurvivalStart is set. Start reads each mode's
 * highest unlocked stage from PlayerPrefs and lays out every rectangle as a fraction of the
 * screen. Update rescales fonts and turns a stored 0 into 1. OnGUI turns presses of Next,
 * Previous, Start and Home into flags plus a one-second delay, and acts on a flag only once
 * ButtonDelay has run out. Stage counters and CheckStage are static, so they outlast scene loads.
 */
using System;
using UnityEngine;

[Serializable]
public class Survival : MonoBehaviour
{
	/// <summary>
	/// Only indices 1 (full-screen background) and 2 (stage picture) are drawn; RescueTextures and
	/// ArcadeTextures are used the same way.
	/// </summary>
	public Texture[] SurvivalStatges;
	public static Rect SurvivalStagesRect;
	public static bool SurvivalStart;
	
	/// <summary>
	/// Indices drawn: 0 lock, 1 Start, 2 Start while held, 3 Home, 4 Home while held, 5 Next, 6
	/// Next while held, 7 Previous, 8 Previous while held.
	/// </summary>
	public Texture[] SurvivalButtons;
	public Texture SurvivalStartHideTexture;
	
	public static Rect StartSurvivalRect;
	public static Rect HomeSurvivalRect;
	public static Rect NextSurvivalRect;
	public static Rect PreviousSurvivalRect;
	public static Rect LockRect;
	
	public bool NextBool;
	public bool PreviousBool;
	
	public bool StartBool;
	public bool HomeBool;
	
	/// <summary>
	/// Both count down in OnGUI. ButtonDelay gates the Start, Home, Next and Previous actions;
	/// Button1Delay gates only the Next and Previous presses, so a held button steps the stage at
	/// most once per second.
	/// </summary>
	public float ButtonDelay=1.0f;
	public float Button1Delay=1.0f;
	
	/// <summary>
	/// Highest unlocked survival stage, read from the "MissionCompleteNo" key in GetPlayMode.
	/// </summary>
	public int MissionCompleteStages=1;
	
	/// <summary>
	/// Shown survival stage, kept between 1 and 10 by the Next and Previous handlers and reset to 1
	/// by Home. It indexes ZombiesPerStage and RewardPerStage directly, so those arrays need
	/// entries up to index 10.
	/// </summary>
	public static int NextCount=1;
	/// <summary>
	/// Set just before a level load: false when the chosen stage is below the highest unlocked one,
	/// true when the highest unlocked stage is loaded.
	/// </summary>
	public static bool CheckStage=true;
	
	public AudioClip ButtonSound;
	
	public int r=2;
	public GUIStyle StagesNo;
	public static Rect StagesNoRect;
	public GUIStyle StagesDiscription;
	public static Rect StagesDiscriptionRect;
	public static String StagesDiscriptionString="W E  N E E D  T O  C L E A R  O U T  A L L  Z O M B I E S . T H E R E  I S  A  Z O M B I E S\n\nB O S S ! K I L L  I T , O T H E R W I S E  W E ' L L  N E V E R  G E T  O U T\n\nA G A I N . S O  B E  C A R E F U L L . ";
	public GUIStyle StagesKill;
	public static Rect StagesKillRect;
	public GUIStyle StagesReward;
	public static Rect StagesRewardRect;
	public int[] ZombiesPerStage;
	public int[] RewardPerStage;
	public static Rect StagePicRect;
	public static String TargetKillingsString="TARGET KILLINGS:";
	public GUIStyle TextStringSize;
	public static Rect TargetKillingsRect;
	public static String RewardString="REWARD :";
	public static Rect RewardStringRect;
	public static String RescueTimeString="RESCUE TIME :";
	public static Rect RescueTimeStringRect;
	public static String ArcadeTimeString="ARCADE TIME :";
	public static Rect ArcadeTimeStringRect;
	public static Rect ArcadeTimeRect;
	
	public int[] ArcadeZombiesPerStage;
	public int[] ArcadeRewardPerStage;
	public int[] ArcadeTimePerStage;
	public static int NextCountArcade=1;
	public int ArcadeMissionCompleteStages=1;
	
	public static bool RescueStart;
	public Texture[] RescueTextures;
	public static bool SurvivalStart1;
	/// <summary>
	/// Indexed by NextCountRescue, which runs from 1 to 10.
	/// </summary>
	public int[] RescueTimePerStage;
	public int[] RescueRewardPerStage;
	public int RescueMissionCompleteStages=1;
	public static Rect RescueTimeRect;
	public static int NextCountRescue=1;
	public static String RescueStagesDiscriptionString="N E E D  A  R E S C U E  A C T I O N  N O W !  T H E R E  A R E  V E R Y  I N F E C T I O U S\n\nZ O M B I E S   E N T E R I N G  O U R  V I L L A G E.  Y O U  H A V E  T O\n\nH O L D  T H E M  A N D  K I L L  T H E M  F O R  A  S P E C I F I C  T I M E . ";
	
	public static String ArcadeStagesDiscriptionString="W E  F O U N D  V E R Y  I N F E C T I O U S  Z O M B I E S  I N  O U R  N E A R  B Y  F O R E S T .\n\nI T ' S  T I M E  T O  F A C E  T H E  P O S T  A P O C A L Y P S E  W O R L D  &  B L O W\n\nT H E  C R A P  O U T  O F  T H O U S A N D S  O F  Z O M B I E S & F A T B O S S E S";
	public static bool ArcadeStart;
	public Texture[] ArcadeTextures;
	/// <summary>
	/// Start looks both components up by scene object name; one shows and hides the banner, the
	/// other shows the interstitial.
	/// </summary>
	public AdmobVNTIS AdmobVNTISObject;
	public AdmobVNTIS_Interstitial AdmobVNTIS_InterstitialObject;
	
	public void Start ()
	{
		Debug.Log("StartAdsPosition2");
		AdmobVNTISObject = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent(typeof(AdmobVNTIS));
		AdmobVNTIS_InterstitialObject = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent(typeof(AdmobVNTIS_Interstitial));
		// The banner stays up while this screen is open and is hidden only when Start is acted on.
		AdmobVNTISObject.showBanner ();
		// Progress must be read here, before the first Update turns any missing (0) count into 1.
		GetPlayMode ();
		SurvivalStagesRect=new Rect(0,0,Screen.width,Screen.height);
		// Each value is a screen size divided by a fixed factor; on a 1366-pixel-wide screen this
		// button sits at x = 1366/1.157 ≈ 1180.6 with width 1366/13.66 = 100.
		NextSurvivalRect=new Rect((Screen.width/1.157f),(Screen.height/1.99f),(Screen.width/13.66f),(Screen.height/7.4625f));
		PreviousSurvivalRect=new Rect((Screen.width/17.07f),(Screen.height/1.99f),(Screen.width/13.66f),(Screen.height/7.4625f));
		HomeSurvivalRect=new Rect((Screen.width/6.83f),(Screen.height/1.35f),(Screen.width/5.46f),(Screen.height/9.95f));
		StartSurvivalRect=new Rect((Screen.width/1.5f),(Screen.height/1.35f),(Screen.width/5.46f),(Screen.height/9.95f));
		LockRect=new Rect((Screen.width/1.6665853f),(Screen.height/7.46f),(Screen.width/27.32f),(Screen.height/11.94f));
		StagesNoRect=new Rect((Screen.width/1.570115f),(Screen.height/5.97f),(Screen.width/27.32f),(Screen.height/11.94f));
		StagesDiscriptionRect=new Rect((Screen.width/13.66f),(Screen.height/3.98f),(Screen.width/13.66f),(Screen.height/11.94f));
		StagesKillRect=new Rect((Screen.width/2.1015384f),(Screen.height/2.2961538f),(Screen.width/27.32f),(Screen.height/11.94f));
		StagesRewardRect=new Rect((Screen.width/2.732f),(Screen.height/1.86562f),(Screen.width/27.32f),(Screen.height/11.94f));
		StagePicRect=new Rect((Screen.width/1.8213334f),(Screen.height/2.4875f),(Screen.width/3.415f),(Screen.height/3.3166666f));
		TargetKillingsRect=new Rect((Screen.width/6.83f),(Screen.height/2.2111f),(Screen.width/273.2f),(Screen.height/119.4f));
		RewardStringRect=new Rect((Screen.width/6.83f),(Screen.height/1.8090909f),(Screen.width/273.2f),(Screen.height/119.4f));
	ArcadeTimeStringRect=new Rect((Screen.width/6.83f),(Screen.height/1.53077f),(Screen.width/273.2f),(Screen.height/119.4f));
		ArcadeTimeRect=new Rect((Screen.width/2.3551724f),(Screen.height/1.5710526f),(Screen.width/273.2f),(Screen.height/119.4f));
		RescueTimeRect=new Rect((Screen.width/2.375652f),(Screen.height/2.2961538f),(Screen.width/27.32f),(Screen.height/11.94f));
	}
	
	public void Update ()
	{
		// Fonts follow the screen height each frame; on a 768-pixel-high screen 768/14.925 ≈ 51.46
		// truncates to size 51.
		StagesNo.fontSize=(int)(Screen.height/14.925f);
		StagesDiscription.fontSize=(int)(Screen.height/29.85f);
		StagesKill.fontSize=(int)(Screen.height/14.925f);
		StagesReward.fontSize=(int)(Screen.height/14.925f);
		TextStringSize.fontSize=(int)(Screen.height/19.9f);
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run stage 1 is treated as
		// unlocked.
		if(MissionCompleteStages==0)
		MissionCompleteStages=1;
		
		if(RescueMissionCompleteStages==0)
		RescueMissionCompleteStages=1;
		
		if(ArcadeMissionCompleteStages==0)
		ArcadeMissionCompleteStages=1;
		
	}
	
	public void OnGUI ()
	{
		// Both timers run down here rather than in Update, and the press handlers below push them
		// back to 1.
		ButtonDelay-=UnityEngine.Time.deltaTime;
		Button1Delay-=UnityEngine.Time.deltaTime;
		
		if(SurvivalStart)
		{
			// The Escape key (the mobile back button) acts like Home; the interstitial is shown
			// only if Home is not already pending, so repeated presses show it once.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				Debug.Log("mobile back button pressed");
				if(!HomeBool)
				AdmobVNTIS_InterstitialObject.showInterstitial ();
				HomeBool=true;
				ButtonDelay=1;
			}
			
			if(RescueStart)
			{
				GUI.DrawTexture(SurvivalStagesRect,RescueTextures[1]);
				GUI.DrawTexture(StagePicRect,RescueTextures[2]);
				
				GUI.Label(StagesDiscriptionRect,RescueStagesDiscriptionString,StagesDiscription);
				GUI.Label(StagesNoRect,"S T A G E"+"  "+NextCountRescue,StagesNo);
				// Rescue mode reuses the target-kill slot and style for its time limit, with
				// RescueTimeString as the caption.
				GUI.Label(RescueTimeRect,""+RescueTimePerStage[NextCountRescue]+"sec",StagesKill);
				GUI.Label(StagesRewardRect,"$ "+RescueRewardPerStage[NextCountRescue],StagesReward);
				GUI.Label(TargetKillingsRect,RescueTimeString,TextStringSize);
				GUI.Label(RewardStringRect,RewardString,TextStringSize);
			}
			
			if(SurvivalStart1)
			{
				GUI.DrawTexture(SurvivalStagesRect,SurvivalStatges[1]);
				GUI.DrawTexture(StagePicRect,SurvivalStatges[2]);
				
				GUI.Label(StagesDiscriptionRect,StagesDiscriptionString,StagesDiscription);
				GUI.Label(StagesNoRect,"S T A G E"+"  "+NextCount,StagesNo);
				GUI.Label(StagesKillRect,""+ZombiesPerStage[NextCount],StagesKill);
				GUI.Label(StagesRewardRect,"$ "+RewardPerStage[NextCount],StagesReward);
				GUI.Label(TargetKillingsRect,TargetKillingsString,TextStringSize);
				GUI.Label(RewardStringRect,RewardString,TextStringSize);
			}
			
			if(ArcadeStart)
			{
				GUI.DrawTexture(SurvivalStagesRect,ArcadeTextures[1]);
				GUI.DrawTexture(StagePicRect,ArcadeTextures[2]);
				
				GUI.Label(StagesDiscriptionRect,ArcadeStagesDiscriptionString,StagesDiscription);
				GUI.Label(StagesNoRect,"S T A G E"+"  "+NextCountArcade,StagesNo);
				GUI.Label(ArcadeTimeStringRect,ArcadeTimeString,TextStringSize);
				GUI.Label(TargetKillingsRect,TargetKillingsString,TextStringSize);
				GUI.Label(RewardStringRect,RewardString,TextStringSize);
				GUI.Label(StagesKillRect,""+ArcadeZombiesPerStage[NextCountArcade],StagesKill);
				GUI.Label(StagesRewardRect,"$ "+ArcadeRewardPerStage[NextCountArcade],StagesReward);
				GUI.Label(ArcadeTimeRect,""+ArcadeTimePerStage[NextCountArcade]+"sec",StagesKill);
				
			}
			
		    // The four buttons are drawn after the mode content so they sit on top of it.
		    GUI.DrawTexture(NextSurvivalRect,SurvivalButtons[5]);
			GUI.DrawTexture(PreviousSurvivalRect,SurvivalButtons[7]);
			GUI.DrawTexture(StartSurvivalRect,SurvivalButtons[1]);
			GUI.DrawTexture(HomeSurvivalRect,SurvivalButtons[3]);
			
			// A shown stage above the highest unlocked one gets the lock icon over the Start
			// button; the invisible button placed there does nothing except log in arcade mode.
			if(RescueStart)
			if(NextCountRescue>RescueMissionCompleteStages)
			{
				GUI.DrawTexture(LockRect,SurvivalButtons[0]);
				GUI.DrawTexture(StartSurvivalRect,SurvivalButtons[1]);
				if(GUI.RepeatButton(StartSurvivalRect,"",(GUIStyle)""))
			{	
				}
			}
			if(SurvivalStart1)
			if(NextCount>MissionCompleteStages)
			{
				GUI.DrawTexture(LockRect,SurvivalButtons[0]);
				GUI.DrawTexture(StartSurvivalRect,SurvivalButtons[1]);
				if(GUI.RepeatButton(StartSurvivalRect,"",(GUIStyle)""))
			{	
				}
			}
			
			if(ArcadeStart)
			if(NextCountArcade>ArcadeMissionCompleteStages)
			{
				GUI.DrawTexture(LockRect,SurvivalButtons[0]);
				GUI.DrawTexture(StartSurvivalRect,SurvivalButtons[1]);
				if(GUI.RepeatButton(StartSurvivalRect,"",(GUIStyle)""))
				{
				Debug.Log("Arcade not start");
				}
			}
			
			// Scene index is the stage for survival, 10 plus the stage for rescue and 20 plus the
			// stage for arcade. Example: rescue with NextCountRescue 3 and 5 unlocked gives 5 > 3,
			// so CheckStage is false and scene 13 loads; choosing stage 5 or a locked stage 7
			// loads scene 15 with CheckStage true.
			if(StartBool && ButtonDelay<=0)
			{
				audio.PlayOneShot(ButtonSound,1);
				Debug.Log("HideBannerHere");
			AdmobVNTISObject.hideBanner ();
			// Writes the unlocked counts under the keys "village", "Rescuevillage" and
			// "Arcadevillage", not the keys GetPlayMode reads.
			SaveSurvival();
			
				if(RescueStart)
				if(RescueMissionCompleteStages>NextCountRescue)
				{
				   CheckStage=false;
				   Application.LoadLevel(10+NextCountRescue);
				}
				else
				{
					
				    CheckStage=true;
				   Application.LoadLevel(10+RescueMissionCompleteStages);
				}
				
				
				if(SurvivalStart1)
				if(MissionCompleteStages>NextCount)
				{
				   CheckStage=false;
				   Application.LoadLevel(NextCount);
				}
				else
				{
					
				    CheckStage=true;
				   Application.LoadLevel(MissionCompleteStages);
				}
				
				if(ArcadeStart)
				if(ArcadeMissionCompleteStages>NextCountArcade)
				{
				   CheckStage=false;
				   Application.LoadLevel(20+NextCountArcade);
				}
				else
				{
					
				    CheckStage=true;
				   Application.LoadLevel(20+ArcadeMissionCompleteStages);
				}
				
				StartBool=false;
			}
			
			// Returns to the main menu: raises MainMenue.MainMenueBool, resets all three stage
			// counters to 1 and clears every mode flag, which stops this screen from drawing.
			if(HomeBool && ButtonDelay<=0)
			{
				audio.PlayOneShot(ButtonSound,1);
			MainMenue.MainMenueBool=true;
			
			NextCount=1;
			NextCountRescue=1;
			NextCountArcade=1;
			
				HomeBool=false;
				
				SurvivalStart1=false;
				SurvivalStart=false;
				RescueStart=false;
				
				ArcadeStart=false;
			}
			// The stage already changed when the button was pressed; these flags only play the
			// click sound once the delay has run out.
			if(NextBool && ButtonDelay<=0)
			{
					audio.PlayOneShot(ButtonSound,1);
				NextBool=false;
			}
			
			if(PreviousBool && ButtonDelay<=0)
			{
					audio.PlayOneShot(ButtonSound,1);
				PreviousBool=false;
			}
			
			// RepeatButton with an empty style is an invisible hit area over the drawn texture and
			// reports true on each GUI event while held, so ButtonDelay keeps being reset to 1 and
			// the load happens about a second after release.
			if(GUI.RepeatButton(StartSurvivalRect,"",(GUIStyle)""))
			{	
				Debug.Log("StartButton");
				GUI.DrawTexture(StartSurvivalRect,SurvivalButtons[2]);
				StartBool=true;
				ButtonDelay=1;
			}
			
			if(GUI.RepeatButton(HomeSurvivalRect,"",(GUIStyle)""))
			{
				Debug.Log("HomeButton");
				// Showing the interstitial only when HomeBool is still false keeps a held button
				// from showing it again each event.
				if(!HomeBool)
				AdmobVNTIS_InterstitialObject.showInterstitial ();
				GUI.DrawTexture(HomeSurvivalRect,SurvivalButtons[4]);
				HomeBool=true;
				ButtonDelay=1;
			}
			
			// Only the counter of the active mode moves. Example: NextCount 10 becomes 11 here and
			// is clamped back to 10 below.
			if(GUI.RepeatButton(NextSurvivalRect,"",(GUIStyle)"")&&Button1Delay<=0)
			{
				Debug.Log("NextLevelButton");
				GUI.DrawTexture(NextSurvivalRect,SurvivalButtons[6]);
				NextBool=true;
				ButtonDelay=1;
				Button1Delay=1;
				
				if(SurvivalStart1)
				NextCount++;
				
				if(RescueStart)
				NextCountRescue++;
				
				if(ArcadeStart)
				NextCountArcade++;
				
				
				if(SurvivalStart1)
				{
				if(NextCount>=10)
				{
					NextCount=10;
				}
				}
				
				if(RescueStart)
				{
				if(NextCountRescue>=10)
				{
					NextCountRescue=10;
				}
				}
				
				if(ArcadeStart)
				{
				if(NextCountArcade>=10)
				{
					NextCountArcade=10;
				}
				}
			}
			
			// Mirrors Next but clamps at 1, so Previous on stage 1 stays on stage 1.
			if(GUI.RepeatButton(PreviousSurvivalRect,"",(GUIStyle)"")&&Button1Delay<=0)
			{
				GUI.DrawTexture(PreviousSurvivalRect,SurvivalButtons[8]);
				PreviousBool=true;
				ButtonDelay=1;
				Button1Delay=1;
				
				if(SurvivalStart1)
				NextCount--;
				
				if(RescueStart)
				NextCountRescue--;
				
				if(ArcadeStart)
				NextCountArcade--;
				
				if(SurvivalStart1)
				{
				if(NextCount<=1)
				NextCount=1;
				}
				
				if(RescueStart)
				{
				if(NextCountRescue<=1)
				NextCountRescue=1;
				}
				
				if(ArcadeStart)
				{
				if(NextCountArcade<=1)
				NextCountArcade=1;
				}
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Fills the unlocked-stage counts from PlayerPrefs; a missing key yields 0, which Update
	/// raises to 1.
	/// </summary>
	public void GetPlayMode ()
	{
		MissionCompleteStages=PlayerPrefs.GetInt("MissionCompleteNo");
		RescueMissionCompleteStages=PlayerPrefs.GetInt("RescueMissionCompleteNo");
		ArcadeMissionCompleteStages=PlayerPrefs.GetInt("ArcadeMissionCompleteNo");
	}
	
	public void SaveSurvival ()
	{
		PlayerPrefs.SetInt("village",MissionCompleteStages);
		PlayerPrefs.SetInt("Rescuevillage",RescueMissionCompleteStages);
		PlayerPrefs.SetInt("Arcadevillage",ArcadeMissionCompleteStages);
	}
}
