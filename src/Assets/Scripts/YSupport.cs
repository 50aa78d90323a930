/*
 * Gates ads behind a static flag: AdsHide(true) clears it and hides the banner, after which
 * InterstitialShow does nothing.
 */
using UnityEngine;

public class YSupport:MonoBehaviour 
{
	public static bool m_isAds = true;

	public static void InterstitialShow()
	{
		if(m_isAds == true)
		{
			YManager.InterstitialShow();

		}
	}
	public static void AdsHide(bool _isOpen)
	{
		if(_isOpen == true)
		{
			m_isAds = false;
			YManager.BannerHide();
		}
	}

}
