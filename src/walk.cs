/*
 * Keeps this object turned toward the object tagged dummy. When a dummy-tagged collider enters its
 * trigger, it deactivates itself and raises LevelNumber by one, which manage.Awake reads on the
 * next scene load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class walk : MonoBehaviour {

    Transform player;
    int i;
    public GameObject rcccam;
    public GameObject rccanvas;
    public GameObject armycam;
    public GamePoint Player12;
    public GameObject[] dummyanimal;
    // Use this for initialization
    void Start () {
        player = GameObject.FindWithTag("dummy").transform;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "dummy")
        {
            gameObject.SetActive(false);
            EndCanWin();
        }
    }
    void EndCanWin()
    {
        // Stops at 20, manage's last level branch; a missing key reads as 0 and becomes 1.
        if (PlayerPrefs.GetInt("LevelNumber") < 20)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
        }


    }

    // Update is called once per frame
    void Update () {
	

        transform.LookAt(player.position);

    }
}
