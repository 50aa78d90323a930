// Stand-in for the YPlugins ad SDK (YPlugins.Core, YPlugins.Common): a plain stand-in that writes
// each call to the log and keeps what it was given; it shows no ads and reaches no server.
using System;
using System.Collections.Generic;
using UnityEngine;
using YPlugins.Common;

namespace YPlugins.Common
{
    public enum AdUnitNetwork { admob, facebook, unity, chartboost }

    // The ad unit data kept on the _YManager prefab.
    public class AdUnitData : MonoBehaviour
    {
        public string[] m_admobBanner, m_admobInterstitial, m_admobReward, m_admobNative;
        public string[] m_facebookBanner, m_facebookInterstitial;
        public string m_unityAdsStore, m_chartboostIdApp, m_chartboostSignature;
        public string m_urlRate, m_urlSite, m_urlMoreGames;

        public string[] GetAdmobBanner() => m_admobBanner;
        public string[] GetAdmobInterstitial() => m_admobInterstitial;
        public string[] GetAdmobReward() => m_admobReward;
        public string[] GetAdmobNative() => m_admobNative;
        public string[] GetFacebookBanner() => m_facebookBanner;
        public string[] GetFacebookInterstitial() => m_facebookInterstitial;
        public string GetUnityAdsStore() => m_unityAdsStore;
        public string GetChartboostIdApp() => m_chartboostIdApp;
        public string GetChartboostSignature() => m_chartboostSignature;
        public string GetUrlRate() => m_urlRate;
        public string GetUrlSite() => m_urlSite;
        public string GetUrlMoreGames() => m_urlMoreGames;
    }

    public class NotifierBanner { public string mc_notifier = "banner"; }
    public class NotifierInterstitial { public string mc_notifier = "interstitial"; }
    public class NotifierReward { public string mc_notifier = "reward"; }

    public static class Extra
    {
        public static string GetColorConversion(Color c) =>
            $"#{(int)(c.a * 255):X2}{(int)(c.r * 255):X2}{(int)(c.g * 255):X2}{(int)(c.b * 255):X2}";
    }
}

namespace YPlugins.Core
{
    public static class YSDK
    {
        public static bool m_started;
        public static bool m_bannerShown;
        public static int m_interstitialPeriod;
        public static int m_interstitialsShown;
        public static readonly List<AdUnitNetwork> ml_networks = new List<AdUnitNetwork>();

        static void Log(string call) => Console.WriteLine($"YSDK.{call}");

        public static bool Init(string accountId, bool isTest)
        {
            ml_networks.Clear();
            m_started = false;
            m_bannerShown = false;
            m_interstitialsShown = 0;
            Log($"Init {accountId} test={isTest}: SDK started");
            return true;
        }

        public static AdUnitData GetAdUnitPlatform(GameObject owner) => owner.GetComponent<AdUnitData>();

        public static void AddNetwork(AdUnitNetwork network, string appId, string[] banner, string[] interstitial, string[] reward, string[] native)
        {
            ml_networks.Add(network);
            Log($"AddNetwork {network} {appId} banner={Join(banner)} interstitial={Join(interstitial)} reward={Join(reward)} native={Join(native)}");
        }

        static string Join(string[] ids) => ids == null ? "-" : string.Join(",", ids);

        public static void SetNotifiers(string banner, string interstitial, string reward) => Log($"SetNotifiers {banner} {interstitial} {reward}");
        public static void BannerSetGravity(Enum gravity) => Log($"BannerSetGravity {gravity}");
        public static void InterstitialSetPeriod(int period) { m_interstitialPeriod = period; Log($"InterstitialSetPeriod {period}"); }
        public static void BannerSetBackground(bool show) => Log($"BannerSetBackground {show}");
        public static void BannerSetBackgroundColor(string color) => Log($"BannerSetBackgroundColor {color}");
        public static void Start() { m_started = true; Log("Start"); }
        public static void Stop() { m_started = false; Log("Stop"); }
        public static void SupportCreate() => Log("SupportCreate");
        public static void OnApplicationPause(bool pause) => Log($"OnApplicationPause {pause}");
        public static void BannerShow() { m_bannerShown = true; Log("BannerShow"); }
        public static void BannerHide() { m_bannerShown = false; Log("BannerHide"); }
        public static void InterstitialShow() { m_interstitialsShown++; Log("InterstitialShow"); }
        public static void RewardShow(GameObject parent, string method, string key, string value) => Log($"RewardShow {method} {key} {value}");
        public static void ToastShow(int time, string message) => Log($"ToastShow {time} {message}");
        public static void PopupsShow(string callback, string title, string message, string yes) => Log($"PopupsShow {title}");
        public static void PopupsShow(string callback, string title, string message, string yes, string no) => Log($"PopupsShow {title}");
        public static void PopupsShow(string callback, string title, string message, string yes, string no, string later) => Log($"PopupsShow {title}");
        public static void ShowAppTryExit() => Log("ShowAppTryExit");
    }
}
