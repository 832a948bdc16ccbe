/*
 * Moves a Transform's local position in a straight line while turning its local z angle. Both
 * start values are captured at construction, and each step writes both from the fraction
 * animationTime / duration.
 */
using System;
using UnityEngine;

public class LocalPositionRotationTweenAnimation : TweenAnimation
{
    Transform transform;
    Vector3 fromLocalPosition;
    Vector3 toLocalPosition;
    float fromAngle;
    float toAngle;

    public LocalPositionRotationTweenAnimation(Transform transform, Vector3 toLocalPosition, float toAngle, float duration, float delay = 0, Action onComplete = null) : base(duration, delay, onComplete)
    {
        this.transform = transform;
        this.fromLocalPosition = transform.localPosition;
        this.toLocalPosition = toLocalPosition;
        // Only the local z angle is tweened; each step writes x and y rotation as zero.
        this.fromAngle = transform.localEulerAngles.z;
        this.toAngle = toAngle;
    }

    protected override void StepAnimation()
    {
        float inter = animationTime / duration;
        transform.localPosition = Vector3.Lerp(fromLocalPosition, toLocalPosition, inter);
        // LerpAngle takes the shorter way round: from 350 to 10 at fraction 0.5 it gives 360, not
        // 180.
        transform.localEulerAngles = new Vector3(0, 0, Mathf.LerpAngle(fromAngle, toAngle, inter));
    }
}
