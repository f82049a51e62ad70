/*
 * Runs the main menu scene, switching among the start, truck-selection, level and quit canvases
 * and panels from button methods. It moves the banner ad between a medium rectangle on the start
 * screen and a small top banner elsewhere. The sound preference lives in PlayerPrefs under
 * SoundOnOff, where 0 means on and 1 means off; the button handlers check it before playing the
 * click, and soud flips it along with the on/off icons. Start picks the first screen from
 * PauseSetting.levelbool, which the gameplay scene raises to return straight to level selection.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Heyzap;

public class PlayScreen : MonoBehaviour {

    public Canvas StartCanvas;
    public Canvas LevelCanvas;
    public Canvas QuitCanvas;
    public Canvas LoadingCanvas;
    public Canvas TruckCanvas;
    static int SoundOnOff;
    public AudioSource button;
    public GameObject soundon;
    public GameObject soundoff;
    static int winning;

    public GameObject SettingPanel;
    public GameObject truck12;
    public GameObject truck14;
    public GameObject truckSlctPanel;
    public GameObject startPanel;
    public GameObject levelSelectionPanel;


    void Start()
    {
        truck12.SetActive(false);
       
        if (AudioListener.volume != 1)
        {
            AudioListener.volume = 1;

        }

        SoundOnOff = 0;

        // Writing back the value just read creates the key with 0 when it was absent, so a first
        // launch counts as sound on.
        PlayerPrefs.SetInt("SoundOnOff", PlayerPrefs.GetInt("SoundOnOff"));
        // Values other than 0 or 1 match neither branch and leave both icons as they were set in
        // the scene.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }

        // Coming from the gameplay scene's next button: show the levels and clear the flag so a
        // later normal load lands on the start screen instead.
        if (PauseSetting.levelbool)
        {
            LevelCanvas.enabled = true;
            PauseSetting.levelbool = false;
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_LEFT,0, "defaultBanner");
        }
        else {
            LoadingCanvas.enabled = false;
            StartCanvas.enabled = true;
            startPanel.SetActive(true);
            LevelCanvas.enabled = false;
            QuitCanvas.enabled = false;
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle,admob.AdPosition.BOTTOM_RIGHT,0, "defaultBanner");
        }

    }

    void Update()
    {
        // Escape opens the quit dialog and hides the other canvases, but TruckCanvas is left as it
        // is. Because GetKey stays true while the key is held, the banner is removed and shown
        // again on every frame.
        if (ControlFreak2.CF2Input.GetKey(KeyCode.Escape))
        {
            LoadingCanvas.enabled = false;
            StartCanvas.enabled = false;
            LevelCanvas.enabled = false;
            QuitCanvas.enabled = true;
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        }
    }

    void func1()
    {
        if (PlayerPrefs.GetInt("winning") == 0)
        {
            LoadingCanvas.enabled = false;
            StartCanvas.enabled = true;
        }

        if (PlayerPrefs.GetInt("winning") == 1)
        {
            LoadingCanvas.enabled = false;

        }
    }

    public void YesBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }

     
        Application.Quit();
      
    }
    public void NoBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        QuitCanvas.enabled = false;
        StartCanvas.enabled = true;
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
    }

    public void play()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
       
        StartCanvas.enabled = false;
        startPanel.SetActive(false);
        // truck12 is hidden in Start and shown only here; TruckbackBtn hides it again together
        // with truck14.
        truck12.SetActive(true);
        truckSlctPanel.SetActive(true);
        TruckCanvas.enabled = true;
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
    }

    public void TruckbackBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        truckSlctPanel.SetActive(false);
        truck12.SetActive(false);
        truck14.SetActive(false);
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
        StartCanvas.enabled = true;
        startPanel.SetActive(true);

    }

    public void levelbackBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        // Only hides the level canvas; no other canvas is enabled in its place.
        LevelCanvas.enabled = false;
    }

    public void Rate()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truckgame");
    }
 
    public void MoreGames()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
    public void seting()
    {
        SettingPanel.SetActive(true);
    }
    public void setingback()
    {
        SettingPanel.SetActive(false);
    }

    public void soud()
    {
        // The click plays only when sound is turned back on, and it is played directly rather than
        // through the SoundOnOff check the other handlers use.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
            PlayerPrefs.SetInt("SoundOnOff", 1);
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            button.Play();
            soundon.SetActive(true);
            soundoff.SetActive(false);
            PlayerPrefs.SetInt("SoundOnOff", 0);
        }
    }
}
