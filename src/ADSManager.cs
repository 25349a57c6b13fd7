/*
 * Wraps the Appodeal SDK for interstitial, bottom-banner and rewarded-video ads. Start configures
 * and initializes the SDK and registers this object as its interstitial and rewarded-video
 * listener. ShowReward keeps a callback while a rewarded video plays. When the SDK reports a
 * finished video, the RewardAds event fires, and OnRewardVideoFinished then runs that stored
 * callback.
 */
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using System;
using UnityEngine;

/// <summary>
/// Класс для управления реклом 
/// </summary>
public class ADSManager : Singleton<ADSManager>, IInterstitialAdListener, IRewardedVideoAdListener
{
    [SerializeField]
    public string m_appKey;

    public delegate void AdsHandler();
    public event AdsHandler RewardAds;

    /// <summary>
    /// Set only by a ShowReward call that actually shows a video, and kept until the next such
    /// call.
    /// </summary>
    private Func<object> m_callback;

    private void Start()
    {
        Application.targetFrameRate = 60;

        Appodeal.disableNetwork("yandex");
        Appodeal.disableNetwork("ogury");

        Appodeal.disableLocationPermissionCheck();

        // Consent is true only when the stored int is 1. A missing key reads as 0, so it is false.
        Appodeal.initialize(m_appKey, Appodeal.INTERSTITIAL | Appodeal.BANNER_BOTTOM | Appodeal.REWARDED_VIDEO, PlayerPrefs.GetInt("result_gdpr") == 1);

        Appodeal.setInterstitialCallbacks(this);
        Appodeal.setRewardedVideoCallbacks(this);

        // Links the SDK's finish notification, raised through RewardAds, to the stored callback.
        RewardAds += OnRewardVideoFinished;
    }

    public bool IntercitialReady => Appodeal.isLoaded(Appodeal.INTERSTITIAL);

    public bool RewardReady => Appodeal.isLoaded(Appodeal.REWARDED_VIDEO);

    /// <summary>
    /// Показать видео реклома награды 
    /// </summary>
    /// <param name="callback"> Действие когда видео реклама закончилась</param>
    public void ShowReward(Func<object> callback = null)
    {
        // When no video is loaded, nothing is shown and any earlier callback stays stored.
        if (RewardReady)
        {
            Appodeal.show(Appodeal.REWARDED_VIDEO);
            m_callback = callback;
        } 
    }

    /// <summary>
    /// Показать интересциальную рекламу 
    /// </summary>
    public void ShowIntecticial() => Appodeal.show(Appodeal.INTERSTITIAL);

    /// <summary>
    /// Событие когда закончилось видео  
    /// </summary>
    private void OnRewardVideoFinished()
    {
        // The field is null when ShowReward was called without an argument. The callback's return
        // value is discarded.
        if(m_callback != null)
            m_callback();
    }

    public void onInterstitialLoaded(bool isPrecache)
    {
    }

    public void onInterstitialFailedToLoad()
    {
    }

    public void onInterstitialShown()
    {
    }

    public void onInterstitialClosed()
    {
    }

    public void onInterstitialClicked()
    {
    }

    public void onRewardedVideoLoaded()
    {
    }

    public void onRewardedVideoFailedToLoad()
    {
    }

    public void onRewardedVideoShown()
    {
    }

    public void onRewardedVideoClosed(bool finished)
    {
    }

    public void onRewardedVideoLoaded(bool precache)
    {
    }

    public void onRewardedVideoFinished(double amount, string name)
    {
        // The amount and name are ignored. Every RewardAds subscriber runs, including
        // OnRewardVideoFinished.
        RewardAds();
    }
}
