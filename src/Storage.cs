using UnityEngine;

/// <summary>
/// Empty MonoBehaviour with no fields or behaviour.
/// </summary>
public class Storage : MonoBehaviour {
	
	// Use this for initialization	
	void Start () {
	}	
	
	// Update is called once per frame	
	void Update () {	
	}
}
