/*
 * Slides a UI element in from an offset and fades its image in each time the object is enabled,
 * then snaps it back to rest and hides the image on disable. Awake records the rest position and
 * computes the start point once from from and distance, so changing them later has no effect.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Flag: MonoBehaviour
{
    private Vector3 initialPos;
    private Vector3 startPos;

    [SerializeField] private Image image;

    public TweenFrom from;
    public enum TweenFrom {
      Top,
      Bottom,
      Left
    };

    public float distance = 20f;
    public float speed = 0.5f;
    public float delay = 0.5f;
    
    void Awake()
    {
        initialPos = transform.localPosition;

        if (from == TweenFrom.Top)
        {
            // With distance 20 and a rest position of (0,0), Top starts at (0,20), Bottom at
            // (0,-20) and Left at (-20,0); z is always set to 0.
            startPos = new Vector3(initialPos.x, initialPos.y + distance, 0f);
        }
        else if (from == TweenFrom.Bottom)
        {
            startPos = new Vector3(initialPos.x, initialPos.y - distance, 0f);
        }
        else if (from == TweenFrom.Left)
        {
            startPos = new Vector3(initialPos.x - distance, initialPos.y, 0f);
        }

        image.DOFade(0f, 0f);
    }

    void OnEnable()
    {
        transform.localPosition = startPos;
        transform.DOLocalMove(initialPos, speed).SetDelay(delay);
        image.DOFade(1f, speed).SetDelay(delay);
    }

    void OnDisable()
    {
        transform.localPosition = initialPos;
        image.DOFade(0f, 0f);
    }
}
