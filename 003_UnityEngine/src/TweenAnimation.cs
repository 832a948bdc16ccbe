/*
 * Base for time-driven tweens: RunAnimation first uses up the delay, then adds up time and has the
 * subclass's StepAnimation apply animationTime/duration. On the step that reaches duration it
 * calls onComplete and returns true.
 */
using System;
using UnityEngine;

public abstract class TweenAnimation
{
    protected float duration;
    float delay;
    protected float animationTime;
    Action onComplete;

    public TweenAnimation(float duration, float delay = 0f, Action onComplete = null)
    {
        this.duration = duration;
        this.delay = delay;
        animationTime = 0;
        this.onComplete = onComplete;
    }

    protected abstract void StepAnimation();

    /// <summary>
    /// Run the animation
    /// </summary>
    /// <returns><c>true</c>, if the animation has finished on this step, <c>false</c> otherwise.</returns>
    public virtual bool RunAnimation(float deltaTime)
    {
        if (delay > 0)
        {
            // The step on which the delay runs out adds nothing to animationTime. With delay 0.05
            // and steps of 0.02, the third step leaves -0.01, and the animation starts on the
            // fourth.
            delay -= deltaTime;
            return false;
        }

        animationTime += deltaTime;
        if (animationTime >= duration)
        {
            StepAnimation();
            FinishAnimation();
            return true;
        }
        else
        {
            StepAnimation();
            return false;
        }
    }

    protected void FinishAnimation()
    {
        if (onComplete != null)
        {
            onComplete();
        }
    }
}
