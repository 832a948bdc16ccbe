using System;
using System.Collections.Generic;

public class GroupAnimation : TweenAnimation
{
    List<TweenAnimation> animations;

    /// <summary>
    /// The added tweens run side by side, stepped by the group rather than by TweenAnimator, so
    /// removing the group stops them all. onComplete runs once the last of them has finished.
    /// </summary>
    public GroupAnimation(Action onComplete = null) : base(0, 0, onComplete)
    {
        animations = new List<TweenAnimation>();
    }

    public void AddAnimation(TweenAnimation anim)
    {
        animations.Add(anim);
    }

    public override bool RunAnimation(float deltaTime)
    {
        for (int i = 0; i < animations.Count; )
        {
            if (animations[i].RunAnimation(deltaTime))
            {
                animations.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
        if (animations.Count == 0)
        {
            FinishAnimation();
            return true;
        }
        return false;
    }

    protected override void StepAnimation()
    {
        // Unused: RunAnimation steps the children instead.
    }
}
