/*
 * Drives animator transitions from the A and D keys each frame by setting named bool parameters.
 * Holding one key selects that key's group of bools. Holding neither or both falls back to an idle
 * group.
 */
using UnityEngine;

class AnimationP : MonoBehaviour
{
    [SerializeField]
    private Animator animator;
    private void Update()
    {
        if (Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.D) || !Input.GetKey(KeyCode.A) && !Input.GetKey(KeyCode.D))
        {
            // Which idle group is used depends on whether the D branch left this flag set. This
            // branch clears it, while the A branch never does.
            if (animator.GetBool("P_R-G_R") == true)
            {
                animator.SetBool("P_R-G_R", false);
                animator.SetBool("G_L-G_R", false);
                animator.SetBool("P_L-G_R", false);
                animator.SetBool("G_R-P_R", true);
            }
            else
            {
                animator.SetBool("P_R-G_L", false);
                animator.SetBool("G_R-G_L", false);
                animator.SetBool("P_L-G_L", false);
                animator.SetBool("G_L-P_L", true);
            }
        }
        else if (Input.GetKey(KeyCode.D))
        {
            animator.SetBool("G_R-P_R", false);
            animator.SetBool("G_R-G_L", false);
            animator.SetBool("G_L-G_R", true);
            animator.SetBool("P_R-G_R", true);
            animator.SetBool("P_L-G_R", true);
        }
        else if (Input.GetKey(KeyCode.A))
        {
            animator.SetBool("G_L-P_L", false);
            animator.SetBool("G_L-G_R", false);
            animator.SetBool("G_R-G_L", true);
            animator.SetBool("P_R-G_L", true);
            animator.SetBool("P_L-G_L", true);
        }
    }
}
