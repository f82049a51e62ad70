/*
 * Runs one level of a driving game from the player's vehicle. It counts lives, times the run,
 * grades it with stars and picks between the failure and success screens. Physics callbacks drive
 * it: collisions with tagged objects cost lives or end the run, and trigger zones clear markers or
 * end the level. When the vehicle stops in a pickup zone, truckon and onoff are scheduled to swap
 * in a placed dummy vehicle and an animation. Progress lives in PlayerPrefs: LevelNumber selects
 * the per-level branches, and EndCanWin stores the star count and advances the level.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class GamePoint : MonoBehaviour {

public GameObject dummy_truck,rcccam,rccanvas,armycam,armycam1,WinLose;
public Canvas RccCanvas,EndCanvas;
public GameObject Truck,Rcccamera;
/// <summary>
/// Remaining lives. Start sets it to 2, and each "Object" collision subtracts one. The run is lost
/// once it drops below zero, so the third hit (2, 1, 0, -1) ends it.
/// </summary>
private int live;
public Text LiveText;
/// <summary>
/// Star grade written to PlayerPrefs by EndCanWin. If the timer has reached 270 or more, no branch
/// assigns it, so it keeps its earlier value (0 on a fresh component).
/// </summary>
private int StarNumber;
private Renderer rendering;

public Text timing;
/// <summary>
/// Elapsed run time in scaled seconds. It advances only while timeon is true, and it drives both
/// the clock text and the star thresholds.
/// </summary>
float timer;
int minutes, seconds;

private bool shaomao;
/// <summary>
/// While true, Update grows timeincr and shows the progress slider. Any trigger exit clears it.
/// </summary>
private bool TimerBool;
/// <summary>
/// Seconds accumulated for the progress slider. Five seconds fill the image completely.
/// </summary>
private float timeincr;

public GameObject tryBtn,nextBtn;
public GameObject imageFailed,imageComplete;

public AudioSource damage,good,lose;

public Image ImageSld;
public Text TextSld;
public Image star1;
public Image star2;
public Image star3;

public GameObject partic,badMoveTxt,slow;
/// <summary>
/// Shared by EndCan and WinCan. It is set after the first ad block runs, so at most one
/// interstitial-plus-banner sequence runs per loaded instance, whichever screen appears first.
/// </summary>
bool Ads;

public Canvas mobile;
/// <summary>
/// Per-level animation objects activated by onoff. Levels 15 and 16 index anim[7], so the array
/// needs at least eight entries.
/// </summary>
public GameObject[] anim;

public GameObject crashcam;
public GameObject line;

/// <summary>
/// Guards EndCanWin. It is cleared only on the path that advances the level, so the level-20 and
/// lost-life paths can run again on a later call.
/// </summary>
bool win1;

/// <summary>
/// Gates the run timer. It is public and starts false in Start, so the clock stays at zero until
/// something sets it.
/// </summary>
public bool timeon;

public GameObject CFCanvas;
	// Use this for initialization
	void Start () {
		
		win1 = true;
		
		
		print("LevelNumber " + PlayerPrefs.GetInt("LevelNumber"));
		// Two lives means three collisions before failure, because the loss check is live < 0, not
		// live == 0.
		live = 2;
		LiveText.text = live.ToString();
		timer = 0;
		badMoveTxt.SetActive(false);
		slow.SetActive(false);

		Ads = false;
		
		timeon=false;



		// Hides the slider's parent container. Update re-shows it only while TimerBool is set.
		ImageSld.gameObject.transform.parent.gameObject.SetActive (false);


	}
	
	// Update is called once per frame
	void Update () {

if(timeon)
{
		timer += Time.deltaTime;
		
		// Splits the scaled timer into a clock. For example, 125.7 gives minutes 2 and seconds 5,
		// displayed as "02:05".
		minutes = (int)(timer / 60);
		seconds = (int)(timer % 60);
		timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");
}
if(TimerBool)
{
timeincr+=Time.deltaTime;
ImageSld.gameObject.transform.parent.gameObject.SetActive (true);
}


// Runs every frame even when TimerBool is false. After a trigger exit, timeincr is 0, so the fill
// goes back to empty.
ImageSld.fillAmount = timeincr/5;

TextSld.text = ((int)timeincr*20).ToString() + "%";


		// Stars are removed one by one as time passes: star3 after 90 s, star2 after 180 s, star1
		// after 270 s. These are the same thresholds EndCanWin uses for grading.
		if(timer > 90)
		{
		star3.enabled=false;


		}
		if(timer > 180)
		{
		star2.enabled=false;
		}
		if(timer > 270)
		{
		star1.enabled=false;
		}
		
	}
	void OnCollisionEnter(Collision other)
	{
		
		if(other.gameObject.tag == "Object")
		{
			if(PlayerPrefs.GetInt("SoundOnOff") == 0)
			{
			}
				// Switches to the crash camera and slows time to a quarter. Invoke counts scaled
				// time, so the 0.5 s badmov delay lasts about two real seconds before normal speed
				// and the driving camera return.
				crashcam.SetActive(true);
				rcccam.SetActive(false);
				Time.timeScale  = 0.25f;
			badMoveTxt.SetActive(true);
			Invoke("badmov",0.5f);
			
			
			
			print("live  " + live);
				
			// The decrement comes after the camera swap, so every hit shows the crash view even
			// when it is the losing one. The Animator on the lives text is enabled here; liveoff
			// turns it back off.
			live--;
			
			
				LiveText.text = live.ToString();
				LiveText.gameObject.GetComponent<Animator>().enabled=true;
							
			
			if (live < 0)
			{
				// Hides the driving UI before the failure screen, which Invoke shows on a later
				// frame.
				RccCanvas.enabled = false;
				Invoke("EndCan",0f);
				print ("Loss");
		   	} 
		}
		// An "object1" collision ends the run at once, whatever lives remain, and nearly freezes
		// time so the crash camera holds the moment.
		if(other.gameObject.tag == "object1")
		{
			crashcam.SetActive(true);
			Invoke("EndCan",0f);
			Time.timeScale  = 0.000001f;
			
			
			
			
		}
	}
	/// <summary>
	/// Restores normal play after a crash or a too-fast pickup. It resets timeScale to 1, hides
	/// both messages and swaps the crash camera back to the driving camera.
	/// </summary>
	void badmov()
	{
	badMoveTxt.SetActive(false);
	slow.SetActive(false);
	Time.timeScale  = 1f;
	crashcam.SetActive(false);
	rcccam.SetActive(true);
	}
	
	/// <summary>
	/// Stops the lives-text Animator that OnCollisionEnter enables.
	/// </summary>
	void liveoff()
	{
		LiveText.gameObject.GetComponent<Animator>().enabled=false;
	}
	
	
	/// <summary>
	/// Shows the failure screen: only the retry button, with the failed image. It is reached from
	/// losing all lives, an "object1" crash, the "gameend" trigger, or EndCanWin when lives are
	/// below zero.
	/// </summary>
	public void EndCan()
	{
		EndCanvas.enabled=true;
		tryBtn.SetActive(true);
		nextBtn.SetActive(false);
		imageFailed.SetActive(true);
		imageComplete.SetActive(false);
		print ("Lossgamepoint");
		

		if (!Ads) {

		// Interstitial fallback order on failure: Heyzap, then Unity Ads, then the AdMob wrapper,
		// and StartApp when none is ready. The medium-rectangle banner is requested whichever
		// branch runs.
		if (Heyzap.HZInterstitialAd.IsAvailable ()) {
						Heyzap.HZInterstitialAd.fetch ();
						Heyzap.HZInterstitialAd.show ();
				} else if (Advertisement.IsReady()){
						Advertisement.Show();
					} else if (admob.Admob.Instance().isInterstitialReady())
				{
						admob.Admob.Instance().showInterstitial();
						// Requests the next AdMob interstitial right after showing this one, so
						// one is loading for a later call.
						admob.Admob.Instance().loadInterstitial();
				}
				else
				{
						StartApp.StartAppWrapper.loadAd();
						StartApp.StartAppWrapper.showAd();
				}
					
				admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle,admob.AdPosition.BOTTOM_LEFT,0, "defaultBanner");
				Ads=true;
		}
		
	}
	
	/// <summary>
	/// Shows the success screen with both retry and next buttons and hides CFCanvas. EndCanWin
	/// calls it only when advancing from a level below 20.
	/// </summary>
	public void WinCan()
	{
		
		EndCanvas.enabled=true;
		CFCanvas.SetActive(false);
		tryBtn.SetActive(true);
		nextBtn.SetActive(true);
		
		imageFailed.SetActive(false);
		imageComplete.SetActive(true);

		print ("win");
		
		if (!Ads)
		{
				// On success the provider order differs from EndCan: Unity Ads first, then AdMob,
				// then Heyzap, with StartApp last.
				if (Advertisement.IsReady()){
						Advertisement.Show();
					} else if (admob.Admob.Instance().isInterstitialReady())
				{
						admob.Admob.Instance().showInterstitial();
						admob.Admob.Instance().loadInterstitial();
				}
				else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
						Heyzap.HZInterstitialAd.fetch ();
						Heyzap.HZInterstitialAd.show ();
				}
				else
				{
					StartApp.StartAppWrapper.loadAd();
					StartApp.StartAppWrapper.showAd();
				}
				
			
				admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle,admob.AdPosition.BOTTOM_LEFT,0, "defaultBanner");
				Ads=true;
		}
	}
	
	
	


	/// <summary>
	/// Grades and records a finished level, then advances it or schedules the failure screen. For
	/// example, at level 3 with timer 150 and lives left, StarNumber becomes 2 and is saved as
	/// "L3Star", LevelNumber becomes 4, and WinCan shows the success screen.
	/// </summary>
	public void EndCanWin()
	{
		if(win1)
		{
		
		RccCanvas.enabled=false;
		CFCanvas.SetActive(false);
		// The grade bands match the star hiding in Update: under 90 s earns 3, under 180 s earns
		// 2, under 270 s earns 1.
		if(timer < 90)
		{
			StarNumber = 3;
		}
		else if(timer < 180)
		{
			StarNumber = 2;
			
			}else if(timer < 270)
			{
				StarNumber = 1;
			}
		
		
		// Keys "L1Star" through "L20Star" cover levels 1–20 only. Any other LevelNumber stores no
		// grade.
		if(PlayerPrefs.GetInt("LevelNumber") == 1)

		{
			PlayerPrefs.SetInt ("L1Star", StarNumber);

		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 2)

		{
			PlayerPrefs.SetInt ("L2Star", StarNumber);
		}
        else if(PlayerPrefs.GetInt("LevelNumber") == 3)

		{
			PlayerPrefs.SetInt ("L3Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 4)

		{
			PlayerPrefs.SetInt ("L4Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 5)

		{
			PlayerPrefs.SetInt ("L5Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 6)

		{
			PlayerPrefs.SetInt ("L6Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 7)

		{
			PlayerPrefs.SetInt ("L7Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 8)

		{
			PlayerPrefs.SetInt ("L8Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 9)

		{
			PlayerPrefs.SetInt ("L9Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 10)

		{
			PlayerPrefs.SetInt ("L10Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 11)

		{
			PlayerPrefs.SetInt ("L11Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 12)

		{
			PlayerPrefs.SetInt ("L12Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 13)

		{
			PlayerPrefs.SetInt ("L13Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 14)

		{
			PlayerPrefs.SetInt ("L14Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 15)

		{
			PlayerPrefs.SetInt ("L15Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 16)

		{
			PlayerPrefs.SetInt ("L16Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 17)

		{
			PlayerPrefs.SetInt ("L17Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 18)

		{
			PlayerPrefs.SetInt ("L18Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 19)

		{
			PlayerPrefs.SetInt ("L19Star", StarNumber);
		}
		else if(PlayerPrefs.GetInt("LevelNumber") == 20)

		{
			PlayerPrefs.SetInt ("L20Star", StarNumber);
		
			}
			
		
		// Stars are saved before this lives check, so a run that ends with live below zero still
		// writes its grade.
		if(live >= 0)
		{
			
			// Only levels below 20 increment LevelNumber and show WinCan. Level 20 shows no
			// success screen and instead loads "PlayScreen1" after 10 scaled seconds.
			if(PlayerPrefs.GetInt("LevelNumber") < 20)
			{
			Debug .Log("wining plus one....................");
				PlayerPrefs.SetInt("LevelNumber",PlayerPrefs.GetInt("LevelNumber")+1);
				// lockNumb keeps the highest level reached, which unlocks the vehicles in Bus_Selection.
				if(PlayerPrefs.GetInt("LevelNumber") > PlayerPrefs.GetInt("lockNumb"))
					PlayerPrefs.SetInt("lockNumb",PlayerPrefs.GetInt("LevelNumber"));
				WinCan();
				win1=false;
			
			}
			else if(PlayerPrefs.GetInt("LevelNumber") == 20)
			{
				
				Invoke("lastLevel",10f);
				
			}
		}
		
		else if( live < 0)
		{
			// The half-second delay uses scaled time, so a reduced timeScale stretches it.
			Invoke("EndCan",.5f);
			
		}
		
		}
		
	}
	/// <summary>
	/// Every trigger exit resets the progress slider, whatever the tag. The guide line is hidden
	/// only when the exited zone is tagged "pick".
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		TimerBool = false;
		timeincr=0;
ImageSld.gameObject.transform.parent.gameObject.SetActive (false);
				if(other.gameObject.tag == "pick")
				{
					line.SetActive(false);
				}
		
	}
	/// <summary>
	/// Runs on every physics step while the vehicle overlaps a trigger. Pickup zones test the
	/// controller's speed, and marker zones are simply deactivated.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
	
		
		if(other.gameObject.tag == "pick")
		{
			line.SetActive(true);
			Debug.Log("g bhai g ok hai");
			// Below speed 1 the pickup is accepted: truckon and onoff are both scheduled 2 s
			// later, and the zone is deactivated so later steps stop scheduling them again.
			if(gameObject.GetComponent<RCC_CarControllerV3>().speed < 1f)
				{
					Debug.Log("g ok hai");
					Invoke("truckon",2f);
					Invoke("onoff",2f);
					other.gameObject.SetActive(false);
				}
			
			else if(other.gameObject.tag == "pick")
				{
					
					// Too fast inside a pickup zone shows the slow message. Each step spent there
					// schedules another badmov, which also resets timeScale to 1 and reactivates
					// the driving camera.
					slow.SetActive(true);
				  	Invoke("badmov",0.5f);
				}
		} else if(other.gameObject.tag == "aim")
		{
			other.gameObject.SetActive(false);
		} else if(other.gameObject.tag == "aim1")
		{
			other.gameObject.SetActive(false);
		} else if(other.gameObject.tag == "aim2")
		{
			other.gameObject.SetActive(false);
		}
	
	}
	
	 /// <summary>
	 /// "aim" markers vanish on entry as well as in OnTriggerStay. A "gameend" zone shows the
	 /// failure screen directly, without changing lives or stars.
	 /// </summary>
	 void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "aim")
		{
			other.gameObject.SetActive(false);
		}
   		 
   		else if(other.gameObject.tag == "gameend")
		{
			
			EndCan();
		}
   		  


	}
	
	/// <summary>
	/// Invoked by EndCanWin only after level 20 is completed with lives remaining.
	/// </summary>
	void lastLevel()
	{
		
		    Application.LoadLevel("PlayScreen1");
		
	}
	
	/// <summary>
	/// Every level branch is empty. Whatever LevelNumber holds, the method ends by turning off the
	/// driving camera and its canvas.
	/// </summary>
	void armyman()
	{
		if(PlayerPrefs.GetInt("LevelNumber") == 1)
		{
		} else if(PlayerPrefs.GetInt("LevelNumber") == 2)
		{

		} else if(PlayerPrefs.GetInt("LevelNumber") == 3)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 4)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 5)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 6)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 7)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 8)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 9)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 10)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 11)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 12)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 13)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 14)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 15)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 16)
		{
		} else if(PlayerPrefs.GetInt("LevelNumber") == 17)
		{
		} else if(PlayerPrefs.GetInt("LevelNumber") == 18)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 19)
		{
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 20)
		{
			
		}
		
		rcccam.SetActive(false);
		rccanvas.SetActive(false);
	}
	
	
	void truckon()
	{
		
		rcccam.SetActive(false);
		Truck.SetActive(false);
	}
	/// <summary>
	/// Shows the dummy vehicle at a fixed per-level pose and enables the mobile canvas. It also
	/// activates one anim entry, paired by level: 1–2, 17–18 use anim[0]; 3–4, 19–20 use anim[1];
	/// then two levels per index up to 15–16 on anim[7].
	/// </summary>
	void onoff()
	{
		dummy_truck.SetActive(true);
		rcccam.SetActive(false);
		Truck.SetActive(false);
		if(PlayerPrefs.GetInt("LevelNumber") == 1)
		{
			dummy_truck.transform.position = new Vector3(145.6f, -23.3f, 390.65f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);
			anim[0].SetActive(true);
			mobile.enabled=true;


		} else if(PlayerPrefs.GetInt("LevelNumber") == 2)
		{
			dummy_truck.transform.position = new Vector3(377.87f, -22.76f, 293.6f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -408.51f, 0f);
			mobile.enabled=true;
			// Even levels read BusNumber to choose the animation's local pose. On levels 2, 4, 6,
			// 8, 10, 12 and 14, a BusNumber other than 0 or 1 leaves the animation inactive.
			if(PlayerPrefs.GetInt("BusNumber") == 0)
			{
				anim[0].SetActive(true);
				anim[0].transform.localPosition = new Vector3(158.52f, 630.66f, 671.24f);
				anim[0].transform.localEulerAngles = new Vector3(0f, 116.53f, 1.22f);
				
			} else if(PlayerPrefs.GetInt("BusNumber") == 1)
			{
				anim[0].SetActive(true);
				anim[0].transform.localPosition = new Vector3(162.67f, 631.19f, 667.92f);
				anim[0].transform.localEulerAngles = new Vector3(357f, 126.53f, 1.22f);
			}
			
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 3)
		{
			dummy_truck.transform.position = new Vector3(-350.2f, -26.75f, 425.75f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, 179.949f, 0f);
			
			anim[1].SetActive(true);
			mobile.enabled=true;
		} else if(PlayerPrefs.GetInt("LevelNumber") == 4)
		{
			dummy_truck.SetActive(true);
			dummy_truck.transform.position = new Vector3(-486.32f, -26.72f, 760.76f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -715.45f, 0f);
			
			mobile.enabled=true;
			if(PlayerPrefs.GetInt("BusNumber") == 0)
			{
				anim[1].SetActive(true);
				anim[1].transform.localPosition = new Vector3(-705.96f,626.78f,1139.114f);
				anim[1].transform.localEulerAngles = new Vector3(9.5f, 182.19f, 7.14f);
				
			}
			else if(PlayerPrefs.GetInt("BusNumber") == 1)
			{
				anim[1].SetActive(true);
				anim[1].transform.localPosition = new Vector3(-706.76f, 626f, 1132.69f);
				anim[1].transform.localEulerAngles = new Vector3(0f, 180f, 0f);
				
			}
		} else if(PlayerPrefs.GetInt("LevelNumber") == 5)
		{
			dummy_truck.transform.position = new Vector3(145.6f, -23.3f, 390.65f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);
			anim[2].SetActive(true);
			mobile.enabled=true;
			
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 6)
		{
			dummy_truck.transform.position = new Vector3(603.1f, -23.22f, 466.3f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, 330.21f, 0f);
			mobile.enabled=true;
			if(PlayerPrefs.GetInt("BusNumber") == 0)
			{
				anim[2].SetActive(true);
				anim[2].transform.localPosition= new Vector3(383.81f, 630.2f, 844.23f);
				anim[2].transform.localEulerAngles = new Vector3(0f, 154.73f, 0f);
				
			}
			else if(PlayerPrefs.GetInt("BusNumber") == 1)
			{
				anim[2].SetActive(true);
				anim[2].transform.localPosition= new Vector3(385.81f, 629.5f, 839.5f);
				anim[2].transform.localEulerAngles = new Vector3(0f, 152.73f, 0f);
				
			}
		} else if(PlayerPrefs.GetInt("LevelNumber") == 7)
		{
			dummy_truck.transform.position = new Vector3(628.8f, -28.26f, 700.6f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -740.88f, 0f);
			anim[3].SetActive(true);
			mobile.enabled=true;
		} else if(PlayerPrefs.GetInt("LevelNumber") == 8)
		{
			dummy_truck.transform.position = new Vector3(377.87f, -22.76f, 293.6f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -408.51f, 0f);
			if(PlayerPrefs.GetInt("BusNumber") == 0)
			{
				anim[3].SetActive(true);
				anim[3].transform.localPosition= new Vector3(158.84f , 630.66f , 671.14f);
				anim[3].transform.localEulerAngles = new Vector3(357.33f, 130.95f, 2.6f);
				// On levels 8, 10, 12 and 14 the mobile canvas is enabled only inside the
				// BusNumber branches, so other BusNumber values also leave it disabled.
				mobile.enabled=true;
			}
			else if(PlayerPrefs.GetInt("BusNumber") == 1)
			{
				anim[3].SetActive(true);
				anim[3].transform.localPosition= new Vector3(162.14f , 630.97f , 668.25f);
				anim[3].transform.localEulerAngles = new Vector3(357.33f, 130.95f, 358.7f);
				mobile.enabled=true;
			}
		} else if(PlayerPrefs.GetInt("LevelNumber") == 9)
		{
			dummy_truck.transform.position = new Vector3(-486.32f, -26.72f, 760.76f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -715.45f, 0f);
			anim[4].SetActive(true);
			mobile.enabled=true;
		} else if(PlayerPrefs.GetInt("LevelNumber") == 10)
		{
			dummy_truck.transform.position = new Vector3(145.6f, -23.3f, 390.65f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);
			if(PlayerPrefs.GetInt("BusNumber") == 0)
			{
				anim[4].SetActive(true);
				anim[4].transform.localPosition = new Vector3(-74.73f ,630.12f ,769.32f);
				anim[4].transform.localEulerAngles = new Vector3(-7.7f ,338.39f ,0.83f);
				mobile.enabled=true;
			}
			else if(PlayerPrefs.GetInt("BusNumber") == 1)
			{
				anim[4].SetActive(true);
				anim[4].transform.localPosition = new Vector3(-76.26f ,629.44f ,774.15f);
				anim[4].transform.localEulerAngles = new Vector3(352.3f ,338.39f ,0.83f);
				mobile.enabled=true;
			}
		} else if(PlayerPrefs.GetInt("LevelNumber") == 11)
		{
			dummy_truck.transform.position = new Vector3(619.7f, -23.28f, 452.9f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -687.64f, 0f);
			anim[5].SetActive(true);
			mobile.enabled=true;
		} else if(PlayerPrefs.GetInt("LevelNumber") == 12)
		{
			dummy_truck.transform.position = new Vector3(628.8f, -28.26f, 700.6f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -740.88f, 0f);
			if(PlayerPrefs.GetInt("BusNumber") == 0)
			{
				anim[5].SetActive(true);
				mobile.enabled=true;
					anim[5].transform.localPosition = new Vector3(410.49f , 625.15f , 1074.97f );
					anim[5].transform.localEulerAngles = new Vector3(2.85f, 165.03f, 0.83f);
			}
			else if(PlayerPrefs.GetInt("BusNumber") == 1)
			{
				anim[5].SetActive(true);
				mobile.enabled=true;
				anim[5].transform.localPosition = new Vector3(410.49f , 625.15f , 1074.97f );
				anim[5].transform.localEulerAngles = new Vector3(2.85f, 165.03f, 0.83f);
			}
		} else if(PlayerPrefs.GetInt("LevelNumber") == 13)
		{
			dummy_truck.transform.position = new Vector3(-350.2f, -26.75f, 425.75f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, 179.949f, 0f);
			anim[6].SetActive(true);
			mobile.enabled=true;
		} else if(PlayerPrefs.GetInt("LevelNumber") == 14)
		{
			dummy_truck.SetActive(true);
			dummy_truck.transform.position = new Vector3(-486.32f, -26.72f, 760.76f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -715.45f, 0f);
			if(PlayerPrefs.GetInt("BusNumber") == 0)
			{
				anim[6].SetActive(true);
				mobile.enabled=true;
				anim[6].transform.localPosition = new Vector3(-706.78f , 626.69f , 1134.267f );
				anim[6].transform.localEulerAngles = new Vector3(9.64f, 177.37f, 358.12f);
			}
			else if(PlayerPrefs.GetInt("BusNumber") == 1)
			{
				anim[6].SetActive(true);
				mobile.enabled=true;
				anim[6].transform.localPosition = new Vector3(-706.78f , 626.69f , 1134.267f );
				anim[6].transform.localEulerAngles = new Vector3(9.64f, 177.37f, 358.12f);
			}
		} else if(PlayerPrefs.GetInt("LevelNumber") == 15)
		{
			dummy_truck.transform.position = new Vector3(628.8f, -28.26f, 700.6f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -740.88f, 0f);
			anim[7].SetActive(true);
			mobile.enabled=true;
		} else if(PlayerPrefs.GetInt("LevelNumber") == 16)
		{
			dummy_truck.transform.position = new Vector3(377.87f, -22.76f, 293.6f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -408.51f, 357f);
			// Level 16 sets a default pose before the BusNumber check, so other BusNumber values
			// still get an active, positioned animation. Level 20 follows the same pattern.
			anim[7].SetActive(true);
			anim[7].transform.localPosition= new Vector3(159.94f , 630.66f , 669.14f);
			anim[7].transform.localEulerAngles = new Vector3(357.33f, 130.95f, 2.6f);
			mobile.enabled=true;
			if(PlayerPrefs.GetInt("BusNumber") == 0)
			{
				anim[7].SetActive(true);
				anim[7].transform.localPosition= new Vector3(159.94f , 630.66f , 669.14f);
				anim[7].transform.localEulerAngles = new Vector3(357.33f, 130.95f, 2.6f);
				mobile.enabled=true;
			}
			else if(PlayerPrefs.GetInt("BusNumber") == 1)
			{
				anim[7].SetActive(true);
				anim[7].transform.localPosition= new Vector3(162.09f , 630f , 668.14f);
				anim[7].transform.localEulerAngles = new Vector3(357.33f, 130.95f, 2.6f);
				mobile.enabled=true;
			}
			
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 17)
		{
			dummy_truck.transform.position = new Vector3(145.6f, -23.3f, 390.65f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);
			
			// Levels 17–19 reuse anim[0] and anim[1] with their own local poses and skip the
			// BusNumber check.
			anim[0].SetActive(true);
			anim[0].transform.localPosition = new Vector3(-85.24f , 628.29f , 753.3f);
			anim[0].transform.localEulerAngles = new Vector3(-4f , 331.8f , 3f);
			mobile.enabled=true;
		} else if(PlayerPrefs.GetInt("LevelNumber") == 18)
		{
			dummy_truck.transform.position = new Vector3(603.1f, -23.22f, 466.3f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, 330.21f, 0f);
			anim[0].SetActive(true);
			mobile.enabled=true;
			anim[0].transform.localPosition = new Vector3(385.81f, 630.2f, 840.023f);
			anim[0].transform.localEulerAngles = new Vector3(-0.003f, 154.73f, 0f);
			
		} else if(PlayerPrefs.GetInt("LevelNumber") == 19)
		{
			dummy_truck.transform.position = new Vector3(628.8f, -28.26f, 700.6f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -740.88f, 0f);
			anim[1].SetActive(true);
			mobile.enabled=true;
			anim[1].transform.localPosition = new Vector3(425.1f, 623.2f, 1076.96f);
					anim[1].transform.localEulerAngles = new Vector3(-0.003f, 182.62f, 0f);
				
		} else if(PlayerPrefs.GetInt("LevelNumber") == 20)
		{
			dummy_truck.transform.position = new Vector3(377.87f, -22.76f, 293.6f);
			dummy_truck.transform.localEulerAngles = new Vector3(0f, -408.51f, 0f);
					anim[1].SetActive(true);
			mobile.enabled=true;
			anim[1].transform.localPosition = new Vector3(162.31f, 629.2f, 668.123f);
			anim[1].transform.localEulerAngles = new Vector3(-0.003f, 134.73f, 0f);
			if(PlayerPrefs.GetInt("BusNumber") == 0)
			{
				anim[1].SetActive(true);
				mobile.enabled=true;
				anim[1].transform.localPosition = new Vector3(162.31f, 629.2f, 668.123f);
				anim[1].transform.localEulerAngles = new Vector3(-0.003f, 134.73f, 0f);
			}
			else if(PlayerPrefs.GetInt("BusNumber") == 1)
			{
				anim[1].SetActive(true);
				mobile.enabled=true;
				anim[1].transform.localPosition = new Vector3(162.31f, 629.2f, 668.123f);
				anim[1].transform.localEulerAngles = new Vector3(-0.003f, 134.73f, 0f);
			}
			
		}
		
	}
}
