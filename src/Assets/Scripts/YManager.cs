/*
 * Creates one persistent ad manager from the _YManager resource and configures the YSDK plugin
 * from inspector fields: enabled networks, event notifiers, banner placement and background, and
 * interstitial period. Only then does it start the SDK. Other code uses the static wrappers, which
 * forward to YSDK. The URL helpers do nothing until Create has set mc_this.
 */
using UnityEngine;
using YPlugins.Core;
using YPlugins.Common;

public class YManager:MonoBehaviour 
{ 
	/// <summary>
	/// ApplyFromSite makes Init skip the gravity call, leaving banner placement to YSDK.
	/// </summary>
	public enum BannerGravity
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
		ApplyFromSite
	}
	static private YManager mc_this;
	[SerializeField] string 		m_dradetecAdsAccountId;
	[SerializeField] string 		m_facebookAppId;
	[SerializeField] BannerGravity 	m_bannerGravity = BannerGravity.Bottom;
	[SerializeField] bool 			m_isAdmob;
	[SerializeField] bool 			m_isFacebook;
	[SerializeField] bool 			m_isUnityAds;
	[SerializeField] bool 			m_isChartboost;
	[SerializeField] bool 			m_bannerStartAwake;
	[SerializeField] bool 			m_bannerIsBackgraund;
	[SerializeField] Color 			m_bannerBackgraungColor;
	[SerializeField] int 			m_interstitialPeriodShow;
	[SerializeField] bool 			m_isBannerCallback;
	[SerializeField] bool 			m_isInterstitialCallback;
	[SerializeField] bool 			m_isRewardCallback;
	[SerializeField] bool 			m_isNativeCallback;
	/// <summary>
	/// Static so that the static URL helpers can reach it. It stays null when YSDK.Init returns
	/// false.
	/// </summary>
	static private AdUnitData m_adUnitData;
	/// <summary>
	/// Returns true only on the first call, which instantiates the prefab, keeps it across scene
	/// loads and runs Init. Later calls return false and change nothing.
	/// </summary>
	static public     bool  Create()
	{
		if (mc_this == null)
		{
			GameObject adManager  = Instantiate( Resources.Load<GameObject>( "_YManager" ));
			adManager.name = "_YManager";
			DontDestroyOnLoad(adManager);
			mc_this = adManager.GetComponent<YManager>();
			mc_this.Init();	
			Debug.LogWarning("Create _YManager ...");	
			return true;
		}
		else
		{
			return false;
		}
	}

	private void Init()
	{
		// Keeps the screen awake for the whole run.
		Screen.sleepTimeout 	= SleepTimeout.NeverSleep;
		// When YSDK.Init fails, all network and banner setup is skipped, but SupportCreate still
		// runs.
		if(YSDK.Init( m_dradetecAdsAccountId, false))
		{
			m_adUnitData = YSDK.GetAdUnitPlatform(gameObject);
			// Add Networks
			if (m_isAdmob == true)
			{
				// Each enabled network gets an app id string plus banner, interstitial, reward and
				// native unit ids from AdUnitData, with null for formats it does not use.
				YSDK.AddNetwork( AdUnitNetwork.admob, null
					, m_adUnitData.GetAdmobBanner()
					, m_adUnitData.GetAdmobInterstitial()
					, m_adUnitData.GetAdmobReward()
					, m_adUnitData.GetAdmobNative());
			}
			if(m_isFacebook == true)
			{
				YSDK.AddNetwork(AdUnitNetwork.facebook, m_facebookAppId 
					, m_adUnitData.GetFacebookBanner()
					, m_adUnitData.GetFacebookInterstitial()
					, null
					, null);
			}
			if(m_isUnityAds == true)
			{
				YSDK.AddNetwork(AdUnitNetwork.unity, m_adUnitData.GetUnityAdsStore(), null, null, null, null);
			}
			if(m_isChartboost == true)
			{
				// App id and signature are joined with a pipe into one id string, and the
				// interstitial and reward slots use the placement name Default.
				YSDK.AddNetwork(AdUnitNetwork.chartboost
					, m_adUnitData.GetChartboostIdApp() + "|" +m_adUnitData.GetChartboostSignature()
					, null
					, new string[]{"Default"}
					, new string[]{"Default"}
					, null
				);
			}
			// Set Notifiers
			YSDK.SetNotifiers(m_isBannerCallback 		? new NotifierBanner().mc_notifier : null
				, m_isInterstitialCallback 	? new NotifierInterstitial().mc_notifier : null
				, m_isRewardCallback 		? new NotifierReward().mc_notifier : null
			);
			// Manager setters 
			if(m_bannerGravity != BannerGravity.ApplyFromSite)
			{
				// Applied before YSDK.Start, as are the interstitial period and banner background.
				BannerSetGravity(m_bannerGravity);
			}
			YSDK.InterstitialSetPeriod(m_interstitialPeriodShow);
			BannerSetBackground(m_bannerIsBackgraund);
			if(m_bannerIsBackgraund == true)
			{
				BannerSetBackgroundColor(m_bannerBackgraungColor);
			}
			// Start
			YSDK.Start();
			// Shows the banner right after start; otherwise it appears only when BannerShow is
			// called.
			if(m_bannerStartAwake == true)
			{
				BannerShow();
			}
		}
		// Support
		YSDK.SupportCreate(); 
	}

	private void OnApplicationPause(bool _isPause)
	{
		// Passes Unity pause and resume events through to the SDK.
		YSDK.OnApplicationPause(_isPause);
	}


	static public void BannerSetGravity(BannerGravity _gravity)
	{
		YSDK.BannerSetGravity(_gravity);
	}

	static public void BannerSetBackground(bool _isShow)
	{
		YSDK.BannerSetBackground(_isShow);
	}

	static public void BannerSetBackgroundColor(Color _color)
	{
		// The Unity Color goes through Extra.GetColorConversion before reaching the SDK.
		YSDK.BannerSetBackgroundColor(Extra.GetColorConversion(_color));
	}

	static public void BannerShow()
	{
		YSDK.BannerShow();
	}

	static public void BannerHide()
	{
		YSDK.BannerHide();
	}

	static public void InterstitialShow()
	{	
		YSDK.InterstitialShow();
	}

	static public void InterstitialSetPeriod(int _interstitialPeriodShow)
	{
		YSDK.InterstitialSetPeriod(_interstitialPeriodShow);
	}

	static public void RewardShow(GameObject _parentObj, string _methodCallback, string _rewardKey, string _rewardValue)
	{
		YSDK.RewardShow(_parentObj, _methodCallback, _rewardKey, _rewardValue);
	}

	static public void ToastShow(int _showTime, string _message)
	{
		YSDK.ToastShow(_showTime, _message);
	}

	static public void PopupsShow(string _callBackParams, string _title, string _mess, string _butYes)
	{
		YSDK.PopupsShow(_callBackParams, _title, _mess, _butYes);
	}

	static public void PopupsShow(string _callBackParams, string _title, string _mess, string _butYes, string _butNo)
	{
		YSDK.PopupsShow(_callBackParams, _title, _mess, _butYes, _butNo);
	}

	static public void PopupsShow(string _callBackParams, string _title, string _mess, string _butYes, string _butNo, string _butLaiter)
	{
		YSDK.PopupsShow(_callBackParams, _title, _mess, _butYes, _butNo, _butLaiter);
	}

	static public void RateApp()
	{
		if (mc_this != null)
		{	
			Application.OpenURL(m_adUnitData.GetUrlRate());
		}
	}

	static public void OpenSite()
	{
		if (mc_this != null)
		{	
			Application.OpenURL(m_adUnitData.GetUrlSite());
		}
	}

	static public void MoreGames()
	{
		if (mc_this != null)
		{	
			Application.OpenURL(m_adUnitData.GetUrlMoreGames());
		}
	}

	static public void AppTryExit()
	{
		YSDK.ShowAppTryExit();
	}


	static public void AppExit()
	{
		YSDK.Stop();
		Application.Quit();
	}



}
