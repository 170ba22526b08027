// Stand-in for the AdmobVNTIS ad plugin: no ads are shown; each call prints one line and does nothing else.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public void showBanner() { print("AdmobVNTIS: showBanner"); }

	public void hideBanner() { print("AdmobVNTIS: hideBanner"); }

	public static void _hideBanner() { print("AdmobVNTIS: _hideBanner"); }
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public void showInterstitial() { print("AdmobVNTIS_Interstitial: showInterstitial"); }
}
