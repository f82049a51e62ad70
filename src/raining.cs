/*
 * Toggles rain: each rain call reads rain1's emission flag, flips it, and sets bounce1 to the same
 * new value, so bounce1 follows rain1 even if the two started out of step.
 */
using UnityEngine;

public class raining : MonoBehaviour {

    public ParticleSystem rain1;
    public   ParticleSystem bounce1;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void rain()
    {
        if (rain1.enableEmission == true)
        {
            rain1.enableEmission = false;
            bounce1.enableEmission = false;

        }
        else if (rain1.enableEmission == false)
        {
            rain1.enableEmission = true;
            bounce1.enableEmission = true;

        }

    }
    }
