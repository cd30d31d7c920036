/*
 * Drives the animator's left hand toward the target object's position during each IK pass.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class IK : MonoBehaviour {
    public Animator anim;
    public GameObject target;

    void Start () {
        anim = GetComponent<Animator>();
    }
    /// <summary>
    /// Unity calls this only for animator layers with IK Pass enabled.
    /// </summary>
    private void OnAnimatorIK() {
        Debug.Log("ik");
        anim.SetIKPositionWeight(AvatarIKGoal.LeftHand, 1);
        anim.SetIKRotationWeight(AvatarIKGoal.LeftHand, 1);

        anim.SetIKPosition(AvatarIKGoal.LeftHand, target.transform.position);

    }
    void Update () {
    }
}
