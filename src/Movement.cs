/*
 * While the animator's walk flag is set, turns this object every frame to face the target, with
 * Vector3.up kept as its up direction.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    public Animator myAnimator;
    public Transform target;
    private bool canProceed = true;

    void Update()
    {
        if (myAnimator.GetBool("walk"))
        {
            Vector3 _direction = target.position - transform.position;
            transform.rotation = Quaternion.LookRotation(_direction, Vector3.up);
        }
    }
}
