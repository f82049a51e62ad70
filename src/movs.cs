/*
 * Each frame, reads the ControlFreak2 vertical axis and sets the Animator's "move" bool from its
 * sign.
 */
using UnityEngine;

public class movs : MonoBehaviour
{
    Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    public void walk()
    {

    }
    public void idle()
    { 
    }

    void Update()
    {
        // Only a strictly positive axis value sets move false; zero (no input) and negative values
        // set it true.
        if (ControlFreak2.CF2Input.GetAxis("Vertical") > 0)
        {
            animator.SetBool("move", false);
        }
        else
        {
            animator.SetBool("move", true);
        }

        
    }
}
