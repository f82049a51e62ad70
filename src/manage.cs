/*
 * Sets up the scene for the level and bus stored in PlayerPrefs, then waits for instremove to
 * start play. Awake reads LevelNumber and, for a value n from 1 to 20, activates levels[n-1] and
 * one of two instruction objects. For even n it also activates a matching pair of animals, and in
 * every level it moves both buses to that level's spawn pose. BusNumber then picks which bus and
 * camera are switched on. walk.EndCanWin raises LevelNumber, so the next load of this scene builds
 * the next level.
 */
using UnityEngine;
using UnityEngine.UI;


public class manage : MonoBehaviour {

    /// <summary>
    /// Indexed by LevelNumber minus one, so it needs 20 entries; level 7 activates levels[6]. This
    /// class only switches entries on, never off.
    /// </summary>
    public GameObject[] levels;

    /// <summary>
    /// Both buses are moved to the level's spawn in every level branch, whether or not they end up
    /// active; BusNumber decides which one is shown.
    /// </summary>
    public GameObject prado1;
    public GameObject prado2;

    /// <summary>
    /// Used only by even levels, at index LevelNumber/2 - 1, so each array needs 10 entries: level
    /// 2 uses index 0 and level 20 uses index 9. The two arrays are always switched on in pairs at
    /// the same index.
    /// </summary>
    public GameObject[] animal;
    public GameObject[] animal1;

    public GameObject oop1;
    public GameObject oop2;

    public GameObject spotlight;
    /// <summary>
    /// Odd levels show instruction1 and even levels show instruction2; instremove hides both,
    /// whichever one was shown.
    /// </summary>
    public GameObject instruction1;
    public GameObject instruction2;

    /// <summary>
    /// cam1 goes with prado1 and cam2 with prado2, and each is switched on together with its bus by
    /// BusNumber.
    /// </summary>
    public GameObject cam1;
    public GameObject cam2;

    /// <summary>
    /// Within this class, timeon is set on these only in instremove, never during Awake.
    /// </summary>
    public GamePoint a;
    public GamePoint b;

    

    public Canvas rcc;

    public Canvas extra;
    // Use this for initialization
    void Awake()
    {

        rcc.enabled = false;
            // Each level branch is a separate if that rereads LevelNumber; because the key holds
            // one integer, at most one branch runs. A missing key reads as 0, which matches no
            // branch, so nothing level-specific is enabled and the buses keep the positions the
            // scene gave them.
            if (PlayerPrefs.GetInt("LevelNumber") == 1) {
            instruction1.SetActive(true);
            levels[0].SetActive(true);

            // Level 1 is the only level whose two buses differ in x and z as well as height. In
            // most other levels prado2 sits 2 units straight above prado1, as in level 3 at y
            // -26.8 and -24.8.
            prado1.transform.position = new Vector3(98.5f, -22.104f, 257.5f);
            prado1.transform.localEulerAngles = new Vector3(0f, 350.64f, 0f);

            prado2.transform.position = new Vector3(98.33f, -19.96f, 258.2f);
            prado2.transform.localEulerAngles = new Vector3(0f, 350.64f, 0f);

    }
        // Even levels follow one pattern: instruction2, levels[n-1], and animal plus animal1 at
        // index n/2 - 1; here n = 2 gives levels[1] and animal[0].
        if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            instruction2.SetActive(true);
            levels[1].SetActive(true);
            prado1.transform.position = new Vector3(145.6f, -23.02f, 390.65f);
            // -204.64 degrees is the same turn as 155.36 (-204.64 + 360), so reading
            // localEulerAngles back returns the latter.
            prado1.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);
            animal[0].SetActive(true);
            animal1[0].SetActive(true);

            prado2.transform.position = new Vector3(145.6f, -21.02f, 390.65f);
            prado2.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            instruction1.SetActive(true);
            levels[2].SetActive(true);

            // This exact spawn pose is repeated in levels 3, 5, 10, 13 and 17, so changing it
            // means editing each copy.
            prado1.transform.position = new Vector3(-484.8f, -26.8f, 765.4f);
            prado1.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);

            prado2.transform.position = new Vector3(-484.8f, -24.8f, 765.4f);
            prado2.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            instruction2.SetActive(true);
            levels[3].SetActive(true);
            animal[1].SetActive(true);
            animal1[1].SetActive(true);

            // Level 14 reuses this prado1 pose.
            prado1.transform.position = new Vector3(94.55f, -23.3f, 199.3f);
            prado1.transform.localEulerAngles = new Vector3(0f, 270.93f, 0f);

            prado2.transform.position = new Vector3(94.55f, -21.38f, 199.3f);
            prado2.transform.localEulerAngles = new Vector3(0f, 270.93f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            instruction1.SetActive(true);
            levels[4].SetActive(true);

            prado1.transform.position = new Vector3(-484.8f, -26.8f, 765.4f);
            prado1.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);

            prado2.transform.position = new Vector3(-484.8f, -24.8f, 765.4f);
            prado2.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            instruction2.SetActive(true);
            levels[5].SetActive(true);
            animal[2].SetActive(true);
            animal1[2].SetActive(true);

            // Same pose as levels 2 and 18.
            prado1.transform.position = new Vector3(145.6f, -23.02f, 390.65f);
            prado1.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);

            prado2.transform.position = new Vector3(145.6f, -21.02f, 390.65f);
            prado2.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            instruction1.SetActive(true);
            levels[6].SetActive(true);

            // Shared by levels 7, 12, 15 and 19, including the small x and z tilts.
            prado1.transform.position = new Vector3(598.99f, -23.23f, 453.6f);
            prado1.transform.localEulerAngles = new Vector3(0.27f, 200f, -0.8198f);

            prado2.transform.position = new Vector3(598.99f, -21.23f, 453.6f);
            prado2.transform.localEulerAngles = new Vector3(0.27f, 200f, -0.8198f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            instruction2.SetActive(true);
            levels[7].SetActive(true);
            animal[3].SetActive(true);
            animal1[3].SetActive(true);

            // This prado1 pose is repeated in levels 16 and 20; a pitch of 354.84 degrees equals
            // -5.16.
            prado1.transform.position = new Vector3(632.83f, -27.83f, 663.4f);
            prado1.transform.localEulerAngles = new Vector3(354.84f, 190.02f, 0.05f);

            prado2.transform.position = new Vector3(632.83f, -25.5f, 663.4f);
            prado2.transform.localEulerAngles = new Vector3(354.84f, 190.02f, 0.05f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            instruction1.SetActive(true);
            levels[8].SetActive(true);

            prado1.transform.position = new Vector3(145.599f, -23.21f, 390.64f);
            prado1.transform.localEulerAngles = new Vector3(0f, 335.9f, 0);

            prado2.transform.position = new Vector3(145.599f, -21.21f, 390.64f);
            prado2.transform.localEulerAngles = new Vector3(0f, 335.9f, 0);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            instruction2.SetActive(true);
            levels[9].SetActive(true);
            animal[4].SetActive(true);
            animal1[4].SetActive(true);

            prado1.transform.position = new Vector3(-484.8f, -26.8f, 765.4f);
            prado1.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);

            prado2.transform.position = new Vector3(-484.8f, -24.8f, 765.4f);
            prado2.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            instruction1.SetActive(true);
            levels[10].SetActive(true);

            prado1.transform.position = new Vector3(308.3f, -23.2f, 335.5f);
            prado1.transform.localEulerAngles = new Vector3(0f, 331.5f, 0f);

            prado2.transform.position = new Vector3(308.3f, -21.2f, 335.5f);
            prado2.transform.localEulerAngles = new Vector3(0f, 331.5f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            instruction2.SetActive(true);
            levels[11].SetActive(true);
            animal[5].SetActive(true);
            animal1[5].SetActive(true);

            prado1.transform.position = new Vector3(598.99f, -23.23f, 453.6f);
            prado1.transform.localEulerAngles = new Vector3(0.27f, 200f, -0.8198f);

            prado2.transform.position = new Vector3(598.99f, -21.23f, 453.6f);
            prado2.transform.localEulerAngles = new Vector3(0.27f, 200f, -0.8198f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            instruction1.SetActive(true);
            levels[12].SetActive(true);

            prado1.transform.position = new Vector3(-484.8f, -26.8f, 765.4f);
            prado1.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);

            prado2.transform.position = new Vector3(-484.8f, -24.8f, 765.4f);
            prado2.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            instruction2.SetActive(true);
            levels[13].SetActive(true);
            animal[6].SetActive(true);
            animal1[6].SetActive(true);

            prado1.transform.position = new Vector3(94.55f, -23.3f, 199.3f);
            prado1.transform.localEulerAngles = new Vector3(0f, 270.93f, 0f);

            prado2.transform.position = new Vector3(94.55f, -21.3f, 199.3f);
            prado2.transform.localEulerAngles = new Vector3(0f, 270.93f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            instruction1.SetActive(true);
            levels[14].SetActive(true);

            prado1.transform.position = new Vector3(598.99f, -23.23f, 453.6f);
            prado1.transform.localEulerAngles = new Vector3(0.27f, 200f, -0.8198f);

            prado2.transform.position = new Vector3(598.99f, -21.23f, 453.6f);
            prado2.transform.localEulerAngles = new Vector3(0.27f, 200f, -0.8198f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            instruction2.SetActive(true);
            levels[15].SetActive(true);
            animal[7].SetActive(true);
            animal1[7].SetActive(true);

            prado1.transform.position = new Vector3(632.83f, -27.83f, 663.4f);
            prado1.transform.localEulerAngles = new Vector3(354.84f, 190.02f, 0.05f);

            prado2.transform.position = new Vector3(632.83f, -25.83f, 663.4f);
            prado2.transform.localEulerAngles = new Vector3(354.84f, 190.02f, 0.05f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            instruction1.SetActive(true);
            levels[16].SetActive(true);

            prado1.transform.position = new Vector3(-484.8f, -26.8f, 765.4f);
            prado1.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);

            prado2.transform.position = new Vector3(-484.8f, -24.8f, 765.4f);
            prado2.transform.localEulerAngles = new Vector3(0f, 177.74f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            instruction2.SetActive(true);
            levels[17].SetActive(true);
            animal[8].SetActive(true);
            animal1[8].SetActive(true);

            prado1.transform.position = new Vector3(145.6f, -23.02f, 390.65f);
            prado1.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);

            prado2.transform.position = new Vector3(145.6f, -21.02f, 390.65f);
            prado2.transform.localEulerAngles = new Vector3(0f, -204.64f, 0f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            instruction1.SetActive(true);
            levels[18].SetActive(true);

            prado1.transform.position = new Vector3(598.99f, -23.23f, 453.6f);
            prado1.transform.localEulerAngles = new Vector3(0.27f, 200f, -0.8198f);

            prado2.transform.position = new Vector3(598.99f, -21.23f, 453.6f);
            prado2.transform.localEulerAngles = new Vector3(0.27f, 200f, -0.8198f);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            instruction2.SetActive(true);
            levels[19].SetActive(true);
            animal[9].SetActive(true);
            animal1[9].SetActive(true);

            prado1.transform.position = new Vector3(632.83f, -27.83f, 663.4f);
            prado1.transform.localEulerAngles = new Vector3(354.84f, 190.02f, 0.05f);

            prado2.transform.position = new Vector3(632.83f, -25.83f, 663.4f);
            prado2.transform.localEulerAngles = new Vector3(354.84f, 190.02f, 0.05f);
        }
        // BusNumber 0 and 2 both pick prado1 with cam1, while 1 and 3 pick prado2 with cam2. A
        // missing key reads as 0 and so picks prado1. Any other value activates no bus and no
        // camera.
        if (PlayerPrefs.GetInt("BusNumber") == 0)
        {
            prado1.SetActive(true);
            cam1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("BusNumber") == 1)
        {
            prado2.SetActive(true);
            cam2.SetActive(true);
        }
        // This chain is separate from the one above, but because BusNumber holds one value, at
        // most one of the four branches runs.
        if (PlayerPrefs.GetInt("BusNumber") == 2){
            prado1.SetActive(true);
            cam1.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("BusNumber") == 3)
        {
            prado2.SetActive(true);
            cam2.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
  

    /// <summary>
    /// Public and not called in this class. It has to run after Awake, because it undoes what Awake
    /// sets up: the shown instruction and the disabled rcc.
    /// </summary>
    public void instremove()
    {
        instruction1.SetActive(false);
        instruction2.SetActive(false);      
        a.timeon = true;
        b.timeon = true;
        // rcc, which Awake disabled first, is shown here, and extra, which Awake leaves alone, is
        // hidden only here.
        rcc.enabled = true;
        extra.enabled = false;
    }
   
}
