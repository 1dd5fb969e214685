using UnityEngine;

public class Expand : MonoBehaviour {

	private UIManager uiManager;

	public Expand () {
	}

	// Use this for initialization
	void Start () {
		if(uiManager==null){uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ShowExpandMenu () {
		// Looked up again here because the button can be pressed before Start has run on this
		// object.
		if(uiManager==null){uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();}
		uiManager.ShowExpandInventoryMenu();
	}

}
