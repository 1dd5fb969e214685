/*
 * Keeps itself alive across scene loads and routes the AdfurikunMovieRewardUtility component's
 * playback-start callback to its own handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdsManager : MonoBehaviour {

    private GameObject rewardObject;
    private AdfurikunMovieRewardUtility rewardUtility;

	// Use this for initialization
	void Awake () {
        DontDestroyOnLoad(this.gameObject);

        // Needs an active object with exactly this name when Awake runs, or Find returns null and
        // the next line throws.
        rewardObject = GameObject.Find("AdfurikunMovieRewardUtility");
        rewardUtility = rewardObject.GetComponent<AdfurikunMovieRewardUtility>();

        // Plain assignment replaces any handler already set here.
        rewardUtility.onStartPlaying = onStartPlaying;
    }

    private void onPrepareSuccess(string appId) {
    }
    private void onStartPlaying(string appId, string adnetworkKey) {

        // 再生動画が始まった時
    }

    private void onFinishedPlaying(string appId, string adnetworkKey) {
    }

    private void onFailedPlaying(string appId, string adnetworkKey) {
    }

    private void onAdClose(string appId, string adnetworkKey) {
    }
}
