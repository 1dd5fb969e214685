using UnityEngine;
using DG.Tweening;

public class AfterImage : MonoBehaviour {

	// Use this for initialization
	void Start () {
        //スプライトレンダラー取得
        GetComponent<SpriteRenderer>().DOFade(0, 1).OnComplete(End);//1秒で透明にして削除
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Runs when the fade finishes, so each after-image lives one second.
    /// </summary>
    void End()
    {
        Destroy(this.gameObject);
    }
}
