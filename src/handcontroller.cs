using UnityEngine;

/// <summary>
/// Needs an Animator on this GameObject and LefthandTarget assigned.
/// </summary>
public class handcontroller : MonoBehaviour
{
    Animator anim;
    public Transform LefthandTarget;

    void Start()
    {
        anim = GetComponent<Animator>();

    }

    void Update()
    {
        // Position and rotation both copied from the target every frame.
        anim.SetIKPosition(AvatarIKGoal.LeftHand, LefthandTarget.position);
        anim.SetIKRotation(AvatarIKGoal.LeftHand, LefthandTarget.rotation);
    }


    
}
