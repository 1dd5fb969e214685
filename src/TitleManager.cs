/*
 * Runs the title screen: it fades the cover image out, enables the start button after one second,
 * and on a press fades the cover back in before loading the Main scene.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleManager : MonoBehaviour
{

	[SerializeField] private Image fadeImage;
	[SerializeField] private Button startButton;
	[SerializeField] private AudioSource audioSource;

	// Use this for initialization
	void Start ()
	{
		fadeImage.DOFade (0f, .5f);	
		// Invoke finds the method by its name string, so renaming Activate breaks this call.
		Invoke ("Activate", 1f);

		if (PlayerPrefs.GetInt ("Music") == 1) {
			audioSource.Stop ();
		}

	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	void Activate ()
	{
		startButton.interactable = true;	
	}

	public void LoadMainScene ()
	{
		fadeImage.DOFade (1f, 1.5f).OnComplete (Process);
	}

	void Process ()
	{
		SceneManager.LoadScene ("Main");
	}
}
