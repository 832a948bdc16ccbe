using System;
using UnityEngine;

public class AlphaTweenAnimation : TweenAnimation
{
    CanvasGroup group;
    float fromAlpha;
    float toAlpha;

    public AlphaTweenAnimation(CanvasGroup group, float toAlpha, float duration, float delay = 0, Action onComplete = null) : base(duration, delay, onComplete)
    {
        this.group = group;
        // The start is read when the tween is built, as in the other tweens.
        fromAlpha = group.alpha;
        this.toAlpha = toAlpha;
    }

    protected override void StepAnimation()
    {
        // The ratio passes 1 on the final step; Lerp clamps it.
        group.alpha = Mathf.Lerp(fromAlpha, toAlpha, animationTime / duration);
    }
}
