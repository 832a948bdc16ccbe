/*
 * Moves a transform's world position in a straight line between two points. The start is either
 * its position at construction or an explicit point; with an explicit point, the first step jumps
 * the object to near that start.
 */
using System;
using UnityEngine;

public class PositionTweenAnimation : TweenAnimation
{
    Transform transform;
    Vector3 fromPosition;
    Vector3 toPosition;

    public PositionTweenAnimation(Transform transform, Vector3 toPosition, float duration, float delay = 0, Action onComplete = null) : base(duration, delay, onComplete)
    {
        this.transform = transform;
        fromPosition = transform.position;
        this.toPosition = toPosition;
    }

    public PositionTweenAnimation(Transform transform, Vector3 fromPosition, Vector3 toPosition, float duration, float delay = 0, Action onComplete = null) : base(duration, delay, onComplete)
    {
        this.transform = transform;
        this.fromPosition = fromPosition;
        this.toPosition = toPosition;
    }

    protected override void StepAnimation()
    {
        // Lerp clamps its fraction, so the final step, where animationTime passes duration, lands
        // exactly on toPosition.
        transform.position = Vector3.Lerp(fromPosition, toPosition, animationTime / duration);
    }
}
