// Stand-in for the reward-video ad SDK's utility behaviour: ads are not rebuilt. A video reports
// ready a frame after the object starts, and playing one starts and finishes it at once.
using System;
using UnityEngine;

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
    public Action<string> onPrepareSuccess;
    public Action<string, string> onStartPlaying;
    public Action<string, string> onFinishPlaying;
    const string appId = "stand-in", adnetworkKey = "stand-in";
    bool prepared;

    public bool isPreparedMovieReward() => prepared;

    void Update()
    {
        if (prepared) return;
        prepared = true;
        onPrepareSuccess?.Invoke(appId);
    }

    public void playMovieReward()
    {
        if (!prepared) return;
        Engine.Print("ad: reward video played");
        onStartPlaying?.Invoke(appId, adnetworkKey);
        onFinishPlaying?.Invoke(appId, adnetworkKey);
    }
}
