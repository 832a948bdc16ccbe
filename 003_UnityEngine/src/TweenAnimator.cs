/*
 * Steps every registered tween at the fixed timestep and drops each one once it reports finished.
 * The list is static and created in Awake, so AddAnimation needs a TweenAnimator to have woken
 * first.
 */
using System.Collections.Generic;
using UnityEngine;

public class TweenAnimator : MonoBehaviour
{
    static List<TweenAnimation> animations;

    public static void AddAnimation(TweenAnimation anim)
    {
        animations.Add(anim);
    }


    public static void RemoveAnimation(TweenAnimation anim)
    {
        if (animations.Contains(anim))
        {
            animations.Remove(anim);
        }
    }



    void Awake()
    {
        animations = new List<TweenAnimation>();
    }

    void FixedUpdate()
    {
        if (animations.Count == 0)
        {
            return;
        }
        for (int i = 0; i < animations.Count; )
        {
            TweenAnimation animation = animations[i];

            if (animation.RunAnimation(Time.fixedDeltaTime))
            {
                // The index only advances when nothing was removed, so the element that shifts
                // into this slot is not skipped.
                animations.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
    }
}
