/*
 * Fades an image in over speed seconds after delay each time the object is enabled, and hides it
 * instantly at start and on disable.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FlagShadow: MonoBehaviour
{

    [SerializeField] private Image image;

    public float speed = 0.5f;
    public float delay = 0.5f;

    // Use this for initialization
    void Start()
    {
        image.DOFade(0f, 0f);
    }

    void OnEnable()
    {
        image.DOFade(1f, speed).SetDelay(delay);
    }

    void OnDisable()
    {
        image.DOFade(0f, 0f);
    }
}
