using UnityEngine;

/// <summary>
/// Holds no fields and no behaviour.
/// </summary>
public class truckdor : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
