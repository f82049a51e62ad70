/*
 * Drives a vehicle selection screen: two entries in the bus array are shown one at a time as left
 * and Right step between them, and the select button or a lock image appears according to saved
 * progress in PlayerPrefs. Selecting saves the shown index as "BusNumber" and opens the level
 * panel with a banner ad. Picking a level saves "LevelNumber" and loads scene 2. Other scripts
 * reach the instance through busobject, or set lvlp to open the level panel on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class Bus_Selection : MonoBehaviour
{

    static int BusNumber = 0;
    public AudioSource button;

    public GameObject Selectbutton;

    public Canvas LevelCanvas;
    public Canvas playscreen;
    public GameObject[] bus;
    public GameObject locked;

    public Button leftbtn;
    public Button rightbtn;

    public GameObject image1, image2, image3;

    public GameObject truckSlctPanel;
    public GameObject truck12;
    public GameObject truck14;

    public GameObject lvlPanel;

    /// <summary>
    /// Set in Awake, so it refers to whichever instance woke last.
    /// </summary>
    public static Bus_Selection busobject;

    /// <summary>
    /// Update consumes this flag, opening the level panel once and then clearing it so the panel is
    /// not reactivated every frame.
    /// </summary>
    public static bool lvlp;

    public GameObject backBtn;

    private void Awake()
    {

        busobject = this;
 

    }
    // Use this for initialization
    void Start()
    {

        // Both entries start hidden, with right disabled and left enabled, and left and Right act
        // only when one of the two is already active.
        bus[0].SetActive(false);
        bus[1].SetActive(false);
          
        rightbtn.interactable = false;
        leftbtn.interactable = true;

    }

    // Update is called once per frame
    void Update()
    {



        if (lvlp == true)
        {
            lvlPanel.SetActive(true);
            lvlp = false;
        }

    }

    public void back()
    {

        LevelCanvas.enabled = false;
        playscreen.enabled = true;
        // GetInt returns 0 for a missing key, so the click sound plays until "SoundOnOff" is set
        // to another value.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
    }
       

   

    public void BusSelect()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        // The two checks are independent, but left and Right keep at most one entry active, so
        // only one branch runs and its index becomes the saved BusNumber.
        if (bus[0].activeInHierarchy == true)
        {
            PlayerPrefs.SetInt("BusNumber", 0);
            truck12.SetActive(false);
            truckSlctPanel.SetActive(false);
            lvlPanel.SetActive(true);
            LevelCanvas.enabled = true;
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");
        }

        if (bus[1].activeInHierarchy == true)
        {

            PlayerPrefs.SetInt("BusNumber", 1);
			truck14.SetActive (false);
            truckSlctPanel.SetActive(false);
            lvlPanel.SetActive(true);
            LevelCanvas.enabled = true;
            Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");
        }
    }

    public void LevelSelect(int level)
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        PlayerPrefs.SetInt("LevelNumber", level);
        // Loads by build index, so reordering the build settings changes which scene opens.
        Application.LoadLevel(2);
    }

    public void left()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        if (bus[0].activeInHierarchy)
        {
            leftbtn.interactable = false;
            Debug.Log("msla 1");
            rightbtn.interactable = true;
            Debug.Log("msla 2");
            bus[0].SetActive(false);
            bus[1].SetActive(true);
            backBtn.SetActive(false);

            // The second entry unlocks at a saved lockNumb of 6 or more, or when buslock is 1. For
            // example, lockNumb 5 with buslock 0 hides Select and shows image1.
            if (PlayerPrefs.GetInt("lockNumb")>=6 || PlayerPrefs.GetInt("buslock") == 1) 
            {
                Selectbutton.SetActive(true);
                image1.SetActive(false);
                image2.SetActive(false);
                image3.SetActive(false);
            }
            else 
            {
                Selectbutton.SetActive(false);
                image1.SetActive(true);
                image2.SetActive(false);
                image3.SetActive(false);
            }
        }

        else if (bus[1].activeInHierarchy)
        {
            // From the second entry, left hides both entries and enables both arrows. The unlock
            // threshold here rises to 11, with image2 as the lock marker.
            leftbtn.interactable = true;
            Debug.Log("msla 3");
            rightbtn.interactable = true;
            Debug.Log("msla 4");
            bus[0].SetActive(false);
            bus[1].SetActive(false);
            if (PlayerPrefs.GetInt("lockNumb") >= 11 || PlayerPrefs.GetInt("buslock") == 1)
            {
                Selectbutton.SetActive(true);
                image1.SetActive(false);
                image2.SetActive(false);
                image3.SetActive(false);
            }
            else
            {
                Selectbutton.SetActive(false);
                image1.SetActive(false);
                image2.SetActive(true);
                image3.SetActive(false);
            }
        }
    }

    public void Right()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

        // Right acts only from the second entry, returning to the first, which always shows Select
        // and no lock image.
        if (bus[1].activeInHierarchy)
        {
            rightbtn.interactable = false;
            Debug.Log("msla 5");
            leftbtn.interactable = true;
            Debug.Log("msla 6");
            bus[0].SetActive(true);
            bus[1].SetActive(false);
            backBtn.SetActive(true);
            Selectbutton.SetActive(true);
            image1.SetActive(false);
            image2.SetActive(false);
            image3.SetActive(false);
        }

    }



}
