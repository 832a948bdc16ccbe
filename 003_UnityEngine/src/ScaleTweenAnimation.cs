/*
 * Scales a transform from its scale at construction to a target. With yoyo it goes there and back
 * within the same duration, each half taking halfDuration.
 */
using System;
using UnityEngine;

public class ScaleTweenAnimation : TweenAnimation
{
    Transform transform;
    Vector3 fromScale;
    Vector3 toScale;
    bool yoyo;
    float halfDuration;

    public ScaleTweenAnimation(Transform transform, Vector3 toScale, float duration, bool yoyo = false, float delay = 0, Action onComplete = null) : base(duration, delay, onComplete)
    {
        this.transform = transform;
        this.fromScale = transform.localScale;
        this.toScale = toScale;
        this.yoyo = yoyo;

        halfDuration = this.duration/2;
    }

    protected override void StepAnimation()
    {
        if (yoyo)
        {
            // For duration 1 at time 0.75, this lerps from toScale back to fromScale by 0.5. The
            // clamped lerp ends exactly on fromScale.
            if (animationTime >= halfDuration)
            {
                // second half of yoyo
                transform.localScale = Vector3.Lerp(toScale, fromScale, (animationTime-halfDuration) / halfDuration);
            }
            else
            {
                // first half of yoyo
                transform.localScale = Vector3.Lerp(fromScale, toScale, animationTime / halfDuration);
            }
        }
        else
        {
            // normal animation
            transform.localScale = Vector3.Lerp(fromScale, toScale, animationTime / duration);
        }
    }
}
