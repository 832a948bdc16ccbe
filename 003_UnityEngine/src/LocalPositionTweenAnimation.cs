/*
 * Moves a transform's local position in a straight line to a target. It starts from the local
 * position the transform had when the animation was constructed, not when any delay ends.
 */
using System;
using UnityEngine;

public class LocalPositionTweenAnimation : TweenAnimation
{
    Transform transform;
    Vector3 fromLocalPosition;
    Vector3 toLocalPosition;

    public LocalPositionTweenAnimation(Transform transform, Vector3 toLocalPosition, float duration, float delay = 0, Action onComplete = null) : base(duration, delay, onComplete)
    {
        this.transform = transform;
        fromLocalPosition = transform.localPosition;
        this.toLocalPosition = toLocalPosition;
    }

    protected override void StepAnimation()
    {
        float inter = animationTime / duration;
        transform.localPosition = Vector3.Lerp(fromLocalPosition, toLocalPosition, inter);
    }
}
