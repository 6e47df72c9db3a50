using UnityEngine;

public class BodyPartScript : MonoBehaviour {
	public GameObject gameManagerObject;
	private GameManager gameManager;
	public string bodyPartName;
	// Use this for initialization
	void Start () {
		this.gameManager = this.gameManagerObject.GetComponent<GameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// bodyPartName must match the quiz's partName exactly to count as correct.
	/// </summary>
	void OnMouseDown(){
		gameManager.BodyPartClicked (bodyPartName);
	}
}
