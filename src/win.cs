/*
 * Ends a level when an object tagged dummy stays inside this object's trigger, by calling
 * EndCanWin on both GamePoint fields through winn. The level and bus come from the PlayerPrefs
 * keys LevelNumber and BusNumber, read again at every check. Levels 1–10, and bus 1 on levels
 * 11–20, queue winn 1.5 s after the first stay and hide the dummy. On levels 11–20, bus 0 first
 * runs delayed countinc calls that pose a level object and raise count, and only a stay seen with
 * count at 1 queues winn. The counted flag links the stay handler to countinc.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// winn and countinc are reached only by name through Invoke, so renaming either method stops the
/// delayed calls without any compile error.
/// </summary>
public class win : MonoBehaviour {
	/// <summary>
	/// winn calls EndCanWin on a first and then on b.
	/// </summary>
	public GamePoint a;
	public GamePoint b;
	/// <summary>
	/// Stage counter for bus 0 on levels 11–20. Start sets it to 0, and only countinc raises it.
	/// </summary>
	int count;
	/// <summary>
	/// Objects that countinc turns on and poses, with index by level pair: 11–12 use 5, 13–14 use
	/// 6, 15–16 use 7, 17–18 use 0 and 19–20 use 1, so the array needs at least eight entries.
	/// </summary>
	public GameObject[] anim;
	/// <summary>
	/// Indexed by level minus 11 for levels 11–20, so it needs ten entries by level 20. Even levels
	/// show their entry in Start and countinc hides it. Odd levels have theirs shown by countinc.
	/// For example, level 14 uses index 3.
	/// </summary>
	public GameObject[] dumanim;

	/// <summary>
	/// Cleared by every stay step and set by each countinc call that acts, so an acting call needs
	/// a stay since the last one.
	/// </summary>
	bool counted;
	/// <summary>
	/// countinc moves it to the same local position (0, 2.36, -6.12) on odd levels 11–19.
	/// </summary>
	public GameObject cube;
	public GameObject rcc;


	/// <summary>
	/// Resets count and hides rcc, then on even levels 12–20 shows dumanim at index level minus 11
	/// (level 16 shows index 5). countinc later hides that same entry. A missing LevelNumber key
	/// reads as 0 and matches no check.
	/// </summary>
	void Start () {

		rcc.SetActive (false);
		count = 0;
		if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			dumanim [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			dumanim [3].SetActive (true);

		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			dumanim [5].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			dumanim [7].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
			dumanim [9].SetActive (true);
		}



	}

	/// <summary>
	/// Runs on each physics step while any collider stays in the trigger. counted is cleared for
	/// every collider, tagged or not, so the next queued countinc can act. Only dummy-tagged
	/// objects go further, and a level outside 1–20 does nothing.
	/// </summary>
	void OnTriggerStay (Collider other)
	{
		counted = false;
		if (other.gameObject.tag == "dummy") {
			// Levels 1–10 all act the same way: winn is queued for 1.5 s and the dummy is
			// deactivated. That ends its stay events, so each dummy queues winn once.
			if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
				Invoke ("winn", 1.5f);
				Debug.Log ("cooliding....................");
				other.gameObject.SetActive (false);
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
				// Bus 0: while count is 0, every stay step queues another countinc 2 s ahead and
				// counted limits how many take effect. The dummy stays active, so stays continue,
				// and once count is 1 the next stay queues winn and hides the dummy.
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					// When count is neither 0 nor 1, neither check matches and this stay does
					// nothing for bus 0.
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{
				
	


					// Bus 1 skips the countinc stage and acts like levels 1–10. A missing
					// BusNumber reads as 0, and values other than 0 or 1 do nothing.
					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
				// Levels 12–20 repeat the level 11 branch unchanged, and only countinc treats them
				// differently.
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{



					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{



					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}

			else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{



					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{



					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}

			else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{



					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 17) {
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{



					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{



					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 19) {
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{



					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}
			else if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
				if (PlayerPrefs.GetInt ("BusNumber") == 0) {
					if (count == 0) {
						Invoke ("countinc", 2f);
					}
					if (count == 1) {
						Invoke ("winn", 1.5f);
						Debug.Log ("cooliding....................");
						other.gameObject.SetActive (false);
					}
				}
				else if(PlayerPrefs.GetInt ("BusNumber") == 1)
				{



					Invoke ("winn", 1.5f);
					Debug.Log ("cooliding....................");
					other.gameObject.SetActive (false);
				}
			}
		}

	}
	/// <summary>
	/// Queued 2 s after each bus-0 stay while count is 0, it raises count and stages the level. Odd
	/// levels turn on an anim entry at a fixed local pose, move cube and show dumanim[level − 11].
	/// Even levels hide the dumanim entry that Start showed and re-pose the anim entry of the odd
	/// level just before. For example, level 13 shows anim[6] and dumanim[2], and level 14 hides
	/// dumanim[3] and moves anim[6].
	/// </summary>
	public void countinc()
	{
		// Acts only when a stay step has cleared counted since the last call that acted.
		if (!counted) {
			// This is the only change to count after Start, and one acting call takes it from 0 to
			// 1, the value OnTriggerStay checks before queuing winn.
			count++;

			if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
				anim [5].SetActive (true);
				anim [5].transform.localPosition = new Vector3 (428.0f, 628.29f, 802.05f);
				anim [5].transform.localEulerAngles = new Vector3 (-1.7f, -63.6f, -1.16f);
				cube.transform.localPosition = new Vector3 (0f, 2.36f, -6.12f);
				dumanim [0].SetActive (true);
				Debug.Log ("count0++++++++");
			}
			if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
				dumanim [1].SetActive (false);
				anim [5].SetActive (true);
				anim [5].transform.localPosition = new Vector3 (410.49f, 625.15f, 1074.97f);
				anim [5].transform.localEulerAngles = new Vector3 (2.85f, 165.03f, 0.83f);
			}

			if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
				anim [6].SetActive (true);
				anim [6].transform.localPosition = new Vector3 (-539.85f, 625.0f, 818.2f);
				anim [6].transform.localEulerAngles = new Vector3 (0.0f, 176.91f, 0.0f);
				cube.transform.localPosition = new Vector3 (0f, 2.36f, -6.12f);
				dumanim [2].SetActive (true);
				Debug.Log ("count0++++++++");
			}
			if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
				dumanim [3].SetActive (false);
				anim [6].SetActive (true);
				anim [6].transform.localPosition = new Vector3 (-705.94f, 626.7f, 1138.777f);
				anim [6].transform.localEulerAngles = new Vector3 (1.19f, 183.22f, 0.83f);
			}
			if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
				anim [7].SetActive (true);
				anim [7].transform.localPosition = new Vector3 (419.4f, 623.0f, 1089.2f);
				anim [7].transform.localEulerAngles = new Vector3 (0.0f, 161.22f, 0.0f);
				cube.transform.localPosition = new Vector3 (0f, 2.36f, -6.12f);
				dumanim [4].SetActive (true);
				Debug.Log ("count0++++++++");
			}
			if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
				dumanim [5].SetActive (false);
				anim [7].SetActive (true);
				anim [7].transform.localPosition = new Vector3 (159.94f, 630.66f, 669.14f);
				anim [7].transform.localEulerAngles = new Vector3 (357.33f, 130.95f, 2.6f);
			}
			// From level 17 the anim index goes from 7 back to 0.
			if (PlayerPrefs.GetInt ("LevelNumber") == 17) {
				anim [0].SetActive (true);
				anim [0].transform.localPosition = new Vector3 (-85.24f, 628.29f, 753.3f);
				anim [0].transform.localEulerAngles = new Vector3 (-4.0f, 331.8f, 3.0f);
				cube.transform.localPosition = new Vector3 (0f, 2.36f, -6.12f);
				dumanim [6].SetActive (true);
				Debug.Log ("count0++++++++");
			}
			if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
				
				dumanim [7].SetActive (false);
				anim [0].SetActive (true);
				anim [0].transform.localPosition = new Vector3 (385.81f, 630.2f, 840.023f);
				anim [0].transform.localEulerAngles = new Vector3 (-0.003f, 154.73f, 0.0f);
			
			}
			if (PlayerPrefs.GetInt ("LevelNumber") == 19) {
				anim [1].SetActive (true);
				anim [1].transform.localPosition = new Vector3 (425.1f, 623.2f, 1076.96f);
				anim [1].transform.localEulerAngles = new Vector3 (-0.003f, 182.62f, 0.0f);
				cube.transform.localPosition = new Vector3 (0f, 2.36f, -6.12f);
				dumanim [8].SetActive (true);
				Debug.Log ("count0++++++++");
			}
			// Level 20 gives anim[1] the same pose that level 18 gives anim[0].
			if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
				
				dumanim [9].SetActive (false);
				anim [1].SetActive (true);
				anim [1].transform.localPosition = new Vector3 (385.81f, 630.2f, 840.023f);
				anim [1].transform.localEulerAngles = new Vector3 (-0.003f, 154.73f, 0.0f);
			
			}

			// Set after staging, so later queued countinc calls do nothing until a stay clears it
			// again.
			counted = true;
		}
	}
	/// <summary>
	/// Each queued call runs EndCanWin on a and then b, so two dummies that reach the trigger queue
	/// two rounds.
	/// </summary>
	public void winn()
	{
		a.EndCanWin ();
		b.EndCanWin ();
	}
	/// <summary>
	/// Writes the current count to the log once per rendered frame.
	/// </summary>
	void Update () {
		Debug.Log (count);	
	}
}
