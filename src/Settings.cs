/*
 * Drives the settings screen. On Start it restores the social-gem markers and the music and sound
 * icons from stored preferences. Its button handlers toggle those preferences, open the credit and
 * language panels, switch the localization language and open external store or social pages. Each
 * preference is an int where 0 is the default state, because a missing key reads as 0, so on first
 * launch the gem markers show and music and sound count as on. Both panels open by snapping 10
 * units low and transparent, then rising and fading in over 0.1 s; closing reverses this.
 */
using UnityEngine;
using DG.Tweening;
using DarkTonic.MasterAudio;
using UnityEngine.UI;

public class Settings : MonoBehaviour
{

	[SerializeField] private GameManager gameManager;

	[SerializeField] private GameObject creditPanel;
	[SerializeField] private GameObject languagePanel;
	/// <summary>
	/// Index 0 marks the unclaimed gem for the first social page button, index 1 for the second.
	/// </summary>
	[SerializeField] private GameObject[] gemIcon;

	[SerializeField] private Image[] musicsoundImages;
	/// <summary>
	/// Index order is music on, music off, sound on, sound off, matching the 0/1 preference values
	/// used below.
	/// </summary>
	[SerializeField] private Sprite[] musicsoundSprites;



	// Use this for initialization
	void Start ()
	{

		if (PlayerPrefs.GetInt ("TWITTERGEM") == 0) {
			gemIcon [0].SetActive (true);
		} else {
			gemIcon [0].SetActive (false);
		}

		if (PlayerPrefs.GetInt ("FACEBOOKGEM") == 0) {
			gemIcon [1].SetActive (true);
		} else {
			gemIcon [1].SetActive (false);
		}

		if (PlayerPrefs.GetInt ("Music") == 0) {
			musicsoundImages [0].sprite = musicsoundSprites [0];
		} else {
			musicsoundImages [0].sprite = musicsoundSprites [1];
		}

		if (PlayerPrefs.GetInt ("Sound") == 0) {
			musicsoundImages [1].sprite = musicsoundSprites [2];
		} else {
			musicsoundImages [1].sprite = musicsoundSprites [3];
		}

	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	//credit panel

	public void DisplayCreditPanel ()
	{
		creditPanel.GetComponent<CanvasGroup> ().alpha = 0f;
		creditPanel.transform.localPosition = new Vector3 (0f, -10f, 0f);
		creditPanel.SetActive (true);
		creditPanel.transform.DOLocalMoveY (0f, .1f, false);
		creditPanel.GetComponent<CanvasGroup> ().DOFade (1f, .1f);

	}

	public void CloseCreditPanel ()
	{
		creditPanel.transform.DOLocalMoveY (-10f, .1f, false);
		// The panel is deactivated only when the fade completes, so the closing animation stays
		// visible.
		creditPanel.GetComponent<CanvasGroup> ().DOFade (0f, .1f).OnComplete (DisableCreditPanel);

	}

	void DisableCreditPanel ()
	{
		creditPanel.SetActive (false);
	}


	//language panel


	public void DisplayLanguagePanel ()
	{
		languagePanel.GetComponent<CanvasGroup> ().alpha = 0f;
		languagePanel.transform.localPosition = new Vector3 (0f, -10f, 0f);
		languagePanel.SetActive (true);
		languagePanel.transform.DOLocalMoveY (0f, .1f, false);
		languagePanel.GetComponent<CanvasGroup> ().DOFade (1f, .1f);
	}

	public void CloseLanguagePanel ()
	{
		languagePanel.transform.DOLocalMoveY (-10f, .1f, false);
		languagePanel.GetComponent<CanvasGroup> ().DOFade (0f, .1f).OnComplete (DisableLanguagePanel);
	}

	void DisableLanguagePanel ()
	{
		languagePanel.SetActive (false);
	}

	public void LanugageButton (int value)
	{

		string lang = string.Empty;

		// Values 1 to 18 each pick a language code; any other value leaves lang at its initial
		// value, which is still assigned below.
		switch (value) {

		case 1:
			lang = "cs";
			break;

		case 2:
			lang = "de";
			break;

		case 3:
			lang = "el";
			break;

		case 4:
			lang = "en";
			break;

		case 5:
			lang = "es";
			break;

		case 6:
			lang = "fr";
			break;

		case 7:
			lang = "hu";
			break;

		case 8:
			lang = "it";
			break;

		case 9:
			lang = "ja";
			break;

		case 10:
			lang = "ko";
			break;

		case 11:
			lang = "nl";
			break;

		case 12:
			lang = "pl";
			break;

		case 13:
			lang = "pt";
			break;

		case 14:
			lang = "ru";
			break;

		case 15:
			lang = "th";
			break;

		case 16:
			lang = "tr";
			break;

		case 17:
			lang = "zh-CN";
			break;

		case 18:
			lang = "zh-TW";
			break;

		}

		I2.Loc.LocalizationManager.CurrentLanguageCode = lang;

		CloseLanguagePanel ();
	}

	public void TwitterButton ()
	{
		// The gem reward is paid once: the flag is set to 1, so later presses only open the page.
		if (PlayerPrefs.GetInt ("TWITTERGEM") == 0) {
			gemIcon [0].SetActive (false);
			PlayerPrefs.SetInt ("TWITTERGEM", 1);
			gameManager.GetGem (3);
			MasterAudio.PlaySound ("Pickup_Coins03");
		}
		Application.OpenURL ("https://twitter.com/sample_studio");
	}

	public void FacebookButton ()
	{
		if (PlayerPrefs.GetInt ("FACEBOOKGEM") == 0) {
			gemIcon [1].SetActive (false);
			PlayerPrefs.SetInt ("FACEBOOKGEM", 1);
			gameManager.GetGem (3);
			MasterAudio.PlaySound ("Pickup_Coins03");
		}
		Application.OpenURL ("https://www.facebook.com/sample-studio/");
	}

	public void RateButton ()
	{
		Application.OpenURL ("market://details?id=com.example.captain");
	}

	public void OtherGamesButton ()
	{
		Application.OpenURL ("market://details?id=com.example.summoner");
	}

	public void MusicButton ()
	{
		if (PlayerPrefs.GetInt ("Music") == 0) {
			musicsoundImages [0].sprite = musicsoundSprites [1];
			PlayerPrefs.SetInt ("Music", 1);
			// Music preference 1 means muted; the title screen reads the same key to stop its
			// audio.
			gameManager.MuteMusic ();
		} else {
			musicsoundImages [0].sprite = musicsoundSprites [0];
			PlayerPrefs.SetInt ("Music", 0);
			gameManager.UnmuteMusic ();
		}
	}

	public void SoundButton ()
	{
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			musicsoundImages [1].sprite = musicsoundSprites [3];
			PlayerPrefs.SetInt ("Sound", 1);
			// Sound is muted through the audio library as a whole, while music goes through the
			// game manager.
			MasterAudio.MuteEverything ();
		} else {
			musicsoundImages [1].sprite = musicsoundSprites [2];
			PlayerPrefs.SetInt ("Sound", 0);
			MasterAudio.UnmuteEverything ();
		}

	}

}
