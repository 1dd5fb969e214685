/*
 * Connects the rewarded-video utility to the shop. Start finds the utility object by name and
 * hooks its ready and finished callbacks. Update polls readiness every frame to enable the play
 * button, and a finished video makes the shop grant its reward.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardManager : MonoBehaviour
{

	public AdfurikunMovieRewardUtility rewardUtility;

	public ShopManager shopManager;
	public Button playButton;

	// Use this for initialization
	void Start ()
	{
		GameObject obj = GameObject.Find ("AdfurikunMovieRewardUtility");
		rewardUtility = obj.GetComponent<AdfurikunMovieRewardUtility> ();
		// Plain assignment replaces any handler stored there before.
		rewardUtility.onPrepareSuccess = new System.Action<string> (OnPrepareSuccess);
		rewardUtility.onFinishPlaying = new System.Action<string, string> (OnFinishedPlaying);
	}

	void Update ()
	{
		if (rewardUtility.isPreparedMovieReward ()) {
			playButton.interactable = true;
		} else {
			playButton.interactable = false;
		}
	}

	public void PlayMovie ()
	{
		rewardUtility.playMovieReward ();
	}

	void OnPrepareSuccess (string appId)
	{
		shopManager.RewardReady ();
	}

	void onStartPlaying (string appId, string adnetworkKey)
	{
	}


	void OnFinishedPlaying (string appId, string adnetworkKey)
	{
		shopManager.RewardSucces ();
	}    
}
