/*
 * Draws the main menu with immediate-mode GUI and turns taps into mode starts, store visits, page
 * openings and setting changes. Start builds the button rectangles from the screen size, Update
 * refreshes font sizes and the points total, and OnGUI does all drawing and input. A press only
 * sets a flag and ButtonDelay; once the delay runs out, a later OnGUI call acts on the flag, and
 * the stage, store and upgrade actions also clear MainMenueBool to hide the menu.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenue : MonoBehaviour
{
public Texture MainMenueTexture;
[NonSerialized]
public static bool MainMenueBool = true;
[NonSerialized]
public static Rect MainMenueRect;
public Texture SurvialStageTexture;
[NonSerialized]
public static Rect SurvialStageRect;
public Texture SurvialStageSelecterTexture;
public Texture ArcadeStageTexture;
[NonSerialized]
public static Rect ArcadeStageRect;
public Texture RescueStageTexture;
[NonSerialized]
public static Rect RescueStageRect;
[NonSerialized]
public static Rect MoreGamesRect;
[NonSerialized]
public static Rect RateUsRect;
[NonSerialized]
public static Rect StoreRect;
[NonSerialized]
public static Rect CompanyGame;
[NonSerialized]
public static Rect SoundRect;
[NonSerialized]
public static Rect MusicRect;
[NonSerialized]
public static Rect UpgradeRect;
public bool SurvivalBool;
public bool ArcadeBool;
public bool RescueBool;
public bool MoreGamesBool;
public bool RateUsBool;
public bool StoreBool = false;
public bool SoundBool = true;
public bool MusicBool = true;
public bool UpgradeBool = false;
public float delay = 0.2f;
/// <summary>
/// Fixed slots: 0 is the background and 21 the logo. Each button has a normal texture followed by
/// its pressed one, and 13/14 and 15/16 are the sound and music on/off icons, so at least 22
/// entries are needed.
/// </summary>
public Texture[] TextureArray;
[NonSerialized]
public static int TextureNo;
public GUIStyle PointsSize;
public bool CheckSound = true;
/// <summary>
/// Seconds before a flagged button's action runs; a press sets it to 1 or 0.5, and the action fires
/// once it is zero or below.
/// </summary>
public float ButtonDelay = 1f;
/// <summary>
/// Overwritten every Update by the stored "khan" value, which is 0 when the key has never been
/// saved.
/// </summary>
public int TotalPocketReward = 100;
public AudioClip[] MainMenueSounds;
/// <summary>
/// Random.Range(2, 4) with ints returns 2 or 3, so Start's r &lt;= 3 test always holds and
/// MainMenueRect always covers the screen.
/// </summary>
public int r = 2;
public GUIStyle MissionLoacked;
public bool MissionLoackedBool;
/// <summary>
/// Shared input cooldown in seconds; each handled press except Music sets it to 0.5, and every
/// button waits for it to reach zero.
/// </summary>
public float delayhello = 0.2f;
/// <summary>
/// Read from Screen when the component is constructed; OnGUI then moves these stage Y positions on
/// each call by the matching step.
/// </summary>
public float Survival_Y_axis = Screen.height / 3.98f;
public float Rescue_Y_axis = Screen.height / 1.7057f;
public float Arcade_Y_axis = Screen.height / 3.98f;
public float Survival_Y = -0.2f;
public float Arcade_Y = 0.2f;
public float Rescue_Y = -0.22f;
[NonSerialized]
public static float MissionLoackedY_Axis = Screen.height / 1.99f;
public Texture CloudTexture;
/// <summary>
/// X positions of two clouds, advanced 0.2 per OnGUI call and wrapped back to the left of the
/// screen.
/// </summary>
public float CloudWidth = -Screen.width / 1.95143f;
public float CloudWidth1 = -Screen.width / 0.683f;
public int RandomY_Axis = (int)(Screen.height / 1.4925f);
public int RandomY_Axis1 = (int)(Screen.height / 2.985f);
public AdmobVNTIS_Interstitial AdmobVNTIS_InterstitialObject;
[NonSerialized]
public static Rect LogoRect;
public MainMenue(){
}

public virtual void Awake(){
}

/// <summary>
/// Most rectangles are fixed from the screen size at this moment; only the three stage rectangles
/// are rebuilt in OnGUI.
/// </summary>
public virtual void Start(){
// Needs an active object named AdmobVNTISInterstitialObject with that component; otherwise Find
// returns null and this line throws.
AdmobVNTIS_InterstitialObject = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent(typeof(AdmobVNTIS_Interstitial));
r = UnityEngine.Random.Range(2, 4);
if (r <= 3){
MainMenueRect = new Rect(0, 0, Screen.width, Screen.height);
}
LogoRect = new Rect(Screen.width / 27.32f, Screen.height / 5.97f, Screen.width / 2.732f, Screen.height / 3.98f);
SurvialStageRect = new Rect(Screen.width / 1.951f, Survival_Y_axis, Screen.width / 5.253846f, Screen.height / 2.98f);
ArcadeStageRect = new Rect(Screen.width / 1.241f, Screen.height / 3.98f, Screen.width / 5.253846f, Screen.height / 2.98f);
RescueStageRect = new Rect(Screen.width / 1.517f, Screen.height / 1.7f, Screen.width / 5.253846f, Screen.height / 2.98f);
StoreRect = new Rect(Screen.width / 7.588888f, Screen.height / 2.211111f, Screen.width / 5.464f, Screen.height / 9.95f);
MoreGamesRect = new Rect(Screen.width / 7.588888f, Screen.height / 1.7558823f, Screen.width / 5.464f, Screen.height / 9.95f);
RateUsRect = new Rect(Screen.width / 7.588888f, Screen.height / 1.456097f, Screen.width / 5.464f, Screen.height / 9.95f);
CompanyGame = new Rect(Screen.width / 7.588888f, Screen.height / 1.24375f, Screen.width / 5.464f, Screen.height / 9.95f);
SoundRect = new Rect(Screen.width / 45.53f, Screen.height / 59.7f, Screen.width / 10.50769f, Screen.height / 11.94f);
MusicRect = new Rect(Screen.width / 6.83f, Screen.height / 59.7f, Screen.width / 10.50769f, Screen.height / 11.94f);
UpgradeRect = new Rect(Screen.width / 1.366f, Screen.height / 59.7f, Screen.width / 4.533f, Screen.height / 11.94f);
}

public virtual void Update(){
// Font sizes follow screen height, e.g. height 600 gives 30 for the locked label and 50 for the
// points.
MissionLoacked.fontSize = (int)(Screen.height / 19.9f);
PointsSize.fontSize = (int)(Screen.height / 11.94f);
TotalPocketReward = PlayerPrefs.GetInt("khan");
}

public virtual void OnGUI(){
// Timers drop on every OnGUI call, and Unity makes several calls per frame, so they count down
// faster than real time.
delay -= UnityEngine.Time.deltaTime;
ButtonDelay -= UnityEngine.Time.deltaTime;
delayhello -= UnityEngine.Time.deltaTime;
if (MainMenueBool){
if (Input.GetKeyDown(KeyCode.Escape)){
Application.Quit();
}
GUI.DrawTexture(MainMenueRect, TextureArray[0]);
CloudWidth = CloudWidth + 0.2f;
// Wraps once x reaches 1.5 screen widths, e.g. 800 + 800/2 = 1200 at width 800, then restarts left
// of the screen at a random height.
if (!(CloudWidth < Screen.width + Screen.width / 2)){
RandomY_Axis = UnityEngine.Random.Range(0, Screen.height);
CloudWidth = -Screen.width / 1.95143f;
}
CloudWidth1 = CloudWidth1 + 0.2f;
if (!(CloudWidth1 < Screen.width + Screen.width / 13.66f)){
RandomY_Axis1 = UnityEngine.Random.Range(0, Screen.height);
CloudWidth1 = -Screen.width / 0.683f;
}
GUI.Label(new Rect(Screen.width / 2.03f, Screen.height / 45.92307f, Screen.width / 1.36f, Screen.height / 0.597f), string.Empty + TotalPocketReward, PointsSize);
GUI.DrawTexture(LogoRect, TextureArray[21]);
// Survival bobs by 0.2 per call between Screen.height/5 and Screen.height/4.2, which is 120 to
// about 142.9 at height 600.
SurvialStageRect = new Rect(Screen.width / 1.951f, Survival_Y_axis, Screen.width / 6.20909f, Screen.height / 2.98f);
Survival_Y_axis = Survival_Y_axis + Survival_Y;
if (!(Survival_Y_axis > Screen.height / 5)){
Survival_Y = 0.2f;
}
if (!(Survival_Y_axis < Screen.height / 4.2f)){
Survival_Y = -0.2f;
}
GUI.DrawTexture(SurvialStageRect, TextureArray[1]);
ArcadeStageRect = new Rect(Screen.width / 1.241f, Arcade_Y_axis, Screen.width / 6.20909f, Screen.height / 2.98f);
Arcade_Y_axis = Arcade_Y_axis + Arcade_Y;
// Arcade uses the same step with an upper bound of Screen.height/4, 150 at height 600; both bounds
// use integer division.
if (!(Arcade_Y_axis > Screen.height / 5)){
Arcade_Y = 0.2f;
}
if (!(Arcade_Y_axis < Screen.height / 4)){
Arcade_Y = -0.2f;
}
GUI.DrawTexture(ArcadeStageRect, TextureArray[3]);
RescueStageRect = new Rect(Screen.width / 1.517f, Rescue_Y_axis, Screen.width / 6.20909f, Screen.height / 2.98f);
Rescue_Y_axis = Rescue_Y_axis + Rescue_Y;
// Rescue moves by 0.22 between Screen.height/2 and Screen.height/1.8, e.g. 300 to about 333.3 at
// height 600.
if (!(Rescue_Y_axis > Screen.height / 2)){
Rescue_Y = 0.22f;
}
if (!(Rescue_Y_axis < Screen.height / 1.8f)){
Rescue_Y = -0.22f;
}
GUI.DrawTexture(RescueStageRect, TextureArray[5]);
GUI.DrawTexture(MoreGamesRect, TextureArray[7]);
GUI.DrawTexture(RateUsRect, TextureArray[9]);
GUI.DrawTexture(StoreRect, TextureArray[11]);
GUI.DrawTexture(CompanyGame, TextureArray[19]);
GUI.DrawTexture(UpgradeRect, TextureArray[17]);
// Acts only after ButtonDelay has expired, so the pressed texture and click sound come first; it
// then sets the static start flags on Survival and hides the menu.
if (SurvivalBool && !(ButtonDelay > 0)){
MainMenueBool = false;
SurvivalBool = false;
Survival.SurvivalStart1 = true;
Survival.SurvivalStart = true;
}
if (ArcadeBool && !(ButtonDelay > 0)){
Survival.ArcadeStart = true;
Survival.SurvivalStart = true;
ArcadeBool = false;
MainMenueBool = false;
}
if (RescueBool && !(ButtonDelay > 0)){
RescueBool = false;
MainMenueBool = false;
Survival.RescueStart = true;
Survival.SurvivalStart = true;
}
if (MoreGamesBool && !(ButtonDelay > 0)){
Application.OpenURL("https://play.google.com/store/search?q=pub%3AExample%20Studio&hl=en");
MoreGamesBool = false;
}
if (RateUsBool && !(ButtonDelay > 0)){
Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.zombie.dead.target");
RateUsBool = false;
}
// Store and Upgrade both open the store by setting StoreBool on a MenueStore component that must
// be on this same object.
if (StoreBool && !(ButtonDelay > 0)){
((MenueStore)gameObject.GetComponent(typeof(MenueStore))).StoreBool = true;
MainMenueBool = false;
StoreBool = false;
}
if (UpgradeBool && !(ButtonDelay > 0)){
((MenueStore)gameObject.GetComponent(typeof(MenueStore))).StoreBool = true;
MainMenueBool = false;
UpgradeBool = false;
}
if (SoundBool){
GUI.DrawTexture(SoundRect, TextureArray[13]);
}
 else{
GUI.DrawTexture(SoundRect, TextureArray[14]);
}
if (MusicBool){
GUI.DrawTexture(MusicRect, TextureArray[15]);
}
 else{
GUI.DrawTexture(MusicRect, TextureArray[16]);
}
// Also fires with no touch while the saved NextStage value is 1; once delayhello has run out it
// starts Survival and saves 0, so it fires only once.
if (GUI.RepeatButton(SurvialStageRect, string.Empty, string.Empty) || PlayerPrefs.GetInt("NextStage") == 1){
if (!(delayhello > 0)){
AdmobVNTIS._hideBanner();
AdmobVNTIS_InterstitialObject.showInterstitial();
GUI.DrawTexture(SurvialStageRect, TextureArray[2]);
SurvivalBool = true;
audio.PlayOneShot(MainMenueSounds[0], 1f);
ButtonDelay = 1;
delayhello = 0.5f;
print("survival!");
PlayerPrefs.SetInt("NextStage",0);
}
}
// RepeatButton stays true while held, so the delayhello check limits a held button to one press
// per cooldown.
if (GUI.RepeatButton(ArcadeStageRect, string.Empty, string.Empty) && !(delayhello > 0)){
audio.PlayOneShot(MainMenueSounds[0], 1f);
GUI.DrawTexture(ArcadeStageRect, TextureArray[4]);
ButtonDelay = 0.5f;
ArcadeBool = true;
AdmobVNTIS._hideBanner();
AdmobVNTIS_InterstitialObject.showInterstitial();
print("arcade!!");
delayhello = 0.5f;
}
if (GUI.RepeatButton(RescueStageRect, string.Empty, string.Empty) && !(delayhello > 0)){
audio.PlayOneShot(MainMenueSounds[0], 1f);
ButtonDelay = 0.5f;
GUI.DrawTexture(RescueStageRect, TextureArray[6]);
RescueBool = true;
delayhello = 0.5f;
AdmobVNTIS._hideBanner();
AdmobVNTIS_InterstitialObject.showInterstitial();
print("Rescue!");
}
if (GUI.RepeatButton(MoreGamesRect, string.Empty, string.Empty) && !(delayhello > 0)){
audio.PlayOneShot(MainMenueSounds[0], 1f);
delayhello = 0.5f;
GUI.DrawTexture(MoreGamesRect, TextureArray[8]);
MoreGamesBool = true;
ButtonDelay = 1;
}
if (GUI.RepeatButton(RateUsRect, string.Empty, string.Empty) && !(delayhello > 0)){
audio.PlayOneShot(MainMenueSounds[0], 1f);
delayhello = 0.5f;
GUI.DrawTexture(RateUsRect, TextureArray[10]);
RateUsBool = true;
ButtonDelay = 1;
}
if (GUI.RepeatButton(StoreRect, string.Empty, string.Empty) && !(delayhello > 0)){
AdmobVNTIS._hideBanner();
AdmobVNTIS_InterstitialObject.showInterstitial();
audio.PlayOneShot(MainMenueSounds[0], 1f);
delayhello = 0.5f;
GUI.DrawTexture(StoreRect, TextureArray[12]);
StoreBool = true;
ButtonDelay = 1;
print("Store!");
}
if (GUI.RepeatButton(CompanyGame, string.Empty, string.Empty) && !(delayhello > 0)){
GUI.DrawTexture(CompanyGame, TextureArray[20]);
audio.PlayOneShot(MainMenueSounds[0], 1f);
Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dinosaur.hunting");
delayhello = 0.5f;
ButtonDelay = 1;
}
// Button returns true once per click; setting volume to 0 mutes this AudioSource, including the
// click played just after.
if (GUI.Button(SoundRect, string.Empty, string.Empty) && !(delayhello > 0)){
SoundBool = !SoundBool;
if (SoundBool){
audio.volume = 1;
}
 else{
audio.volume = 0;
}
audio.PlayOneShot(MainMenueSounds[0], 1f);
delayhello = 0.5f;
}
if (GUI.Button(MusicRect, string.Empty, string.Empty) && !(delayhello > 0)){
MusicBool = !MusicBool;
}
if (GUI.RepeatButton(UpgradeRect, string.Empty, string.Empty) && !(delayhello > 0)){
print("Upgrade adsssssssss");
GUI.DrawTexture(UpgradeRect, TextureArray[18]);
UpgradeBool = true;
ButtonDelay = 1;
AdmobVNTIS_InterstitialObject.showInterstitial();
audio.PlayOneShot(MainMenueSounds[0], 1f);
delayhello = 0.5f;
}
// The label moves up 1.5 per call from half the screen height; once it is no longer above
// Screen.height/3.98, it resets and hides itself.
if (MissionLoackedBool){
GUI.Label(new Rect(Screen.width / 1.4378947f, MissionLoackedY_Axis, Screen.width / 17.075f, Screen.height / 19.9f), "Mission Loacked", MissionLoacked);
MissionLoackedY_Axis = MissionLoackedY_Axis - 1.5f;
if (!(MissionLoackedY_Axis > Screen.height / 3.98f)){
MissionLoackedY_Axis = Screen.height / 1.99f;
MissionLoackedBool = false;
}
}
}
}

public virtual void Main(){
}
}
