/*
 * Tweens a transform's world position and its z rotation together, starting from the values it
 * held at construction.
 */
using System;
using UnityEngine;

public class PositionRotationTweenAnimation : TweenAnimation
{
    Transform transform;
    Vector3 fromPosition;
    Vector3 toPosition;
    float fromAngle;
    float toAngle;

    public PositionRotationTweenAnimation(Transform transform, Vector3 toPosition, float toAngle, float duration, float delay = 0, Action onComplete = null) : base(duration, delay, onComplete)
    {
        this.transform = transform;
        this.fromPosition = transform.position;
        this.toPosition = toPosition;
        this.fromAngle = transform.eulerAngles.z;
        this.toAngle = toAngle;
    }

    protected override void StepAnimation()
    {
        float inter = animationTime / duration;
        transform.position = Vector3.Lerp(fromPosition, toPosition, inter);
        // Setting the whole euler vector zeroes any x and y rotation; LerpAngle takes the short
        // way, so going from 350 to 10 degrees passes through 0.
        transform.eulerAngles = new Vector3(0, 0, Mathf.LerpAngle(fromAngle, toAngle, inter));
    }
}
