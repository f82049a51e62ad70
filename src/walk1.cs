/*
 * Turns this object toward the dummy-tagged object every frame. When a dummy-tagged collider
 * enters its trigger, it only deactivates itself and, unlike walk, leaves LevelNumber unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class walk1 : MonoBehaviour {

    Transform player;
    int i;
    public GameObject rcccam;
    public GameObject rccanvas;
    public GameObject armycam;
    public GamePoint Player12;
    public GameObject[] dummyanimal;
    // Use this for initialization
    void Start () {
        // FindWithTag returns null if no active object is tagged dummy, and .transform then
        // throws.
        player = GameObject.FindWithTag("dummy").transform;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "dummy")
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update () {
	

        transform.LookAt(player.position);

    }
}
