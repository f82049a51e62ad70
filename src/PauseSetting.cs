/*
 * Runs the in-game pause, quit-confirmation and level-end buttons. Each public method toggles the
 * visible canvases and touch controls, sets the time scale, and swaps the banner ad between a
 * small top banner during play and a medium rectangle over menus. Pausing and Escape freeze time
 * to a tiny nonzero scale, and each route back to play or out of the scene restores scale 1 and
 * full volume. The static levelbool is shared with the menu scene; NextButton raises it so the
 * menu opens on level selection.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using ControlFreak2;

public class PauseSetting : MonoBehaviour {

    public Canvas RCCCanvas;
    public Canvas pauseCanvas;
    public Canvas QuitCanvas;
    public GameObject animBtn;
    public GameObject pauseBtn;
    public GameObject CFCanvas;
    /// <summary>
    /// PlayScreen.Start reads and clears this after the menu scene loads; being static, it survives
    /// the scene change.
    /// </summary>
    public static bool levelbool = false;

    void Update()
    {
        // GetKey is true on every frame the key stays down, so these calls repeat until it is
        // released; NoBtn restores the scale and hides the dialog again.
        if (CF2Input.GetKey(KeyCode.Escape))
        {
           
            Time.timeScale = 0.0000001f;
            QuitCanvas.enabled = true;
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
        }

    }

   
    // Use this for initialization
    void Start()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        AudioListener.volume = 1;
    }


    public void pause()
    {
       
        Time.timeScale = 0.000001f;
        RCCCanvas.enabled = false;
        pauseCanvas.enabled = true;
        CFCanvas.SetActive(false);
        // Tries each ad network in turn and shows only the first one that is ready; the last
        // branch loads and shows without any readiness check.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            // Requests the next interstitial right after showing one, so a later pause can find
            // one ready.
            admob.Admob.Instance().loadInterstitial();
        }
        else if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.fetch();
            HZInterstitialAd.show();
        }
        else
        {
            StartApp.StartAppWrapper.loadAd();
            StartApp.StartAppWrapper.showAd();
        }


        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
    }

    public void Restart()
    {
        AudioListener.volume = 1;
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
       


    }
    public void Resume()
    {
        
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        AudioListener.volume = 1;
        Time.timeScale = 1;
        RCCCanvas.enabled = true;
        pauseCanvas.enabled = false;
        CFCanvas.SetActive(true);
    }
    public void NextButton()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        levelbool = true;
        Bus_Selection.lvlp = true;
        Application.LoadLevel("PlayScreen1");
    }
    public void MainMenu()
    {
       
        Time.timeScale = 1;
       
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("Loading");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
      
        AudioListener.volume = 1;
    }
    public void YesBtn()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("PlayScreen1");
        AudioListener.volume = 1;
    }
    public void NoBtn()
    {
       
        AudioListener.volume = 1;
        Time.timeScale = 1;
        QuitCanvas.enabled = false;
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
    }
}
