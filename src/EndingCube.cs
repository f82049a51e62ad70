using UnityEngine;

public class EndingCube : MonoBehaviour {

	/// <summary>
	/// Driving and ending screens referenced for the level end; nothing here switches them.
	/// </summary>
	public Canvas RccCanvas;
	public Canvas EndCanvas;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
