/*
 * Shows the Unity Ads "video" placement through the IAds interface and turns each outcome into
 * logs, caller callbacks and ad events. The constructor builds one ShowOptions routed to
 * HandleShowResult and starts the SDK if needed. Show stores position, delay and callbacks in
 * fields, then after delayOpen seconds shows the ad if ready or reports a skip. HandleShowResult
 * reads those fields, so a second Show before a result arrives replaces the callbacks the pending
 * result will use.
 */
using Sydelio.Common;
using System;
using UniRx;
using UnityEngine.Advertisements;

public class UnityInterstitial : Sydelio.Common.IAds
{
    /// <summary>
    /// Placement id used both for the readiness check and for showing.
    /// </summary>
    private const string Key = "video";
    private System.Action onFailed;
    private System.Action onSkip;
    private System.Action onAdCompleted;
    private readonly ShowOptions options;
    private string position;
    private double delayAction;

    public UnityInterstitial(string id)
    {
        // Built once and reused by every Show, so all results reach HandleShowResult.
        options = new ShowOptions
        {
            resultCallback = HandleShowResult
        };
        // Only the first instance initializes the SDK; ids passed to later instances are not used.
        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(id);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                {
                    Const.LogAds("unityads", Const.AdsType.Reward, Const.AdsAction.Completed, position);
                    Const.CallCallBack(onAdCompleted, "unityads", Const.AdsType.Reward, Const.AdsAction.Completed, position, delayAction);
                    EventDispatcher.Dispatch<AdsEvent.OnRewardVideoClose>(false);
                    break;
                }
            case ShowResult.Skipped:
                {
                    Const.LogAds("unityads", Const.AdsType.Reward, Const.AdsAction.Skip, position);
                    Const.CallCallBack(onSkip, "unityads", Const.AdsType.Reward, Const.AdsAction.Skip, position, delayAction);
                    EventDispatcher.Dispatch<AdsEvent.OnRewardVideoClose>(false);
                    break;
                }
            case ShowResult.Failed:
                {
                    Const.LogAds("unityads", Const.AdsType.Reward, Const.AdsAction.Failed, position);
                    // The caller hears of a failure only when there is no internet connection;
                    // otherwise just the failure event is dispatched.
                    if (!Networks.IsInternetConnection())
                    {
                        Const.CallCallBack(onFailed, "unityads", Const.AdsType.Reward, Const.AdsAction.Failed, position, delayAction);
                    }
                    EventDispatcher.Dispatch<AdsEvent.OnRewardVideoFailed>(false);
                    break;
                }
        }
    }

    public void Request()
    {
    }

    public void Close()
    {
    }

    public void Show(string position, Action onAdCompleted, Action onSkipOrFailed, double delayOpen, double delayAction)
    {
        this.position = position;
        this.onAdCompleted = onAdCompleted;
        this.delayAction = delayAction;
        // One callback serves both skip and failure.
        this.onSkip = onSkipOrFailed;
        onFailed = onSkipOrFailed;
        // The delay runs in unscaled time on the main thread, so a zero time scale does not hold
        // the ad back.
        Scheduler.Schedule(Scheduler.MainThreadIgnoreTimeScale, TimeSpan.FromSeconds(delayOpen), (Action<TimeSpan> time) =>
        {
            try
            {
                if (Advertisement.IsReady(Key))
                {
                    Advertisement.Show(Key, options);
                    EventDispatcher.Dispatch<AdsEvent.OnRewardVideoOpen>(false);
                }
                else
                {
                    // Not ready counts as a skip, with no open event and no log entry.
                    Const.CallCallBack(onSkip, "unityads", Const.AdsType.Reward, Const.AdsAction.Skip, this.position, delayAction);
                }
            }
            catch (Exception e)
            {
                // Any exception while showing is reported as a skip and also logged as an error.
                Const.LogAds("unityads", Const.AdsType.Reward, Const.AdsAction.Skip, this.position);
                Const.CallCallBack(onSkip, "unityads", Const.AdsType.Reward, Const.AdsAction.Skip, this.position, delayAction);
                Logs.LogErrorFormat("[ADS] Error when show {0}_{1} : {2}", "unityads", Const.FastToString(Const.AdsType.Reward), e.Message);
            }
        });
    }

    public bool IsLoaded(bool logIfNotLoaded = false)
    {
        var isReady = Advertisement.IsReady(Key);
        if (isReady)
        {
            return true;
        }
        // Logs only for a not-ready ad, telling no network apart from an unavailable ad.
        if (logIfNotLoaded)
        {
            if (Networks.IsInternetConnection())
                Const.LogAds("unityads", Const.AdsType.Reward, Const.AdsAction.Unavailable, position);
            else
                Const.LogAds("unityads", Const.AdsType.Reward, Const.AdsAction.NoNetwork, position);
        }
        return false;
    }

    public bool IsRequesting()
    {
        // The inverse of readiness, so any not-ready state counts as requesting.
        return !IsLoaded();
    }
}
