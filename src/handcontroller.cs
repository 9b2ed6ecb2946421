using UnityEngine;

/// <summary>
/// Needs an Animator with IK Pass on its layer on this GameObject, and LefthandTarget assigned.
/// </summary>
public class handcontroller : MonoBehaviour
{
    Animator anim;
    public Transform LefthandTarget;

    void Start()
    {
        anim = GetComponent<Animator>();

    }

    void OnAnimatorIK(int layerIndex)
    {
        // Position and rotation both copied from the target every frame, at full weight.
        anim.SetIKPositionWeight(AvatarIKGoal.LeftHand, 1);
        anim.SetIKRotationWeight(AvatarIKGoal.LeftHand, 1);
        anim.SetIKPosition(AvatarIKGoal.LeftHand, LefthandTarget.position);
        anim.SetIKRotation(AvatarIKGoal.LeftHand, LefthandTarget.rotation);
    }


    
}
