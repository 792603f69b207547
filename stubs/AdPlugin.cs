// Stand-in for the ad plug-in (not the plug-in): no ad is shown; each interstitial asked for is only
// counted and logged.
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
{
	static T one;

	public static T instance
	{
		get
		{
			if (!one) one = new GameObject(typeof(T).Name).AddComponent<T>();
			return one;
		}
	}
}

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
	public int interstitialRequests;

	public void StartInterstitialAd()
	{
		interstitialRequests++;
		Debug.Log("Interstitial ad requested (stand-in: no ad shown)");
	}
}
