/*
 * Applies a saved red or black choice to the first material of TrainBody on start, and swaps it on
 * each clr call. The choice is stored in the PlayerPrefs key Buscolor.
 */
using UnityEngine;

public class ClrScriptRange : MonoBehaviour {
	Material[] Mats;
	public Material red,black ;
	public GameObject TrainBody;
	public static bool pradoclrRange;

	void Start () {
		Mats = TrainBody.GetComponent<Renderer>().materials;
		// A missing key reads as 0, so red is the default. Any other stored value leaves the
		// materials unchanged.
		if (PlayerPrefs.GetInt ("Buscolor") == 0) {
			Mats[0] = red;
			TrainBody.GetComponent<Renderer>().materials = Mats;
		} 
		else if (PlayerPrefs.GetInt ("Buscolor") == 1) {
			Mats[0] = black;
			TrainBody.GetComponent<Renderer>().materials = Mats;
		}
		
	}

	void Update () {
			print ("pradoclrRange    "+PlayerPrefs.GetInt ("Buscolor"));
		
	}

	public void clr() {
		// Anything other than black, including red, switches to black.
		if (Mats[0] == black) {

			pradoclrRange = false;
			PlayerPrefs.SetInt ("Buscolor", 0);
			Mats[0] = red;
			TrainBody.GetComponent<Renderer>().materials = Mats;
		} else {
			pradoclrRange = true;
			PlayerPrefs.SetInt ("Buscolor", 1);
			Mats[0] = black;
			TrainBody.GetComponent<Renderer>().materials = Mats;
}
}
}
