using UnityEngine;

/// <summary>
/// Shows the StartApp interstitials that GUIManager and LevelManager ask for while "Removeads" is 0.
/// </summary>
public class AdsManager : MonoBehaviour
{
	private static AdsManager instance;

	public static AdsManager Instance
	{
		get { return instance; }
	}

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Shows the loaded interstitial and loads the next one.
	/// </summary>
	public void ShowInterstitial()
	{
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
	}
}
