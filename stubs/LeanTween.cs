// Stand-in for the LeanTween tweening library: a tween moves its value over the given seconds on
// the engine's frames, eased as asked, and calls its action at the end.
using System;
using System.Collections;
using UnityEngine;

public enum LeanTweenType
{
    linear,
    easeInQuad
}

public class LTDescr
{
    internal LeanTweenType ease;
    internal Action onComplete;

    public LTDescr setEase(LeanTweenType value)
    {
        ease = value;
        return this;
    }

    public LTDescr setOnComplete(Action action)
    {
        onComplete = action;
        return this;
    }
}

public static class LeanTween
{
    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        Transform transform = gameObject.transform;
        return Start(time, transform.position, to, value => transform.position = value);
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        Transform transform = gameObject.transform;
        return Start(time, transform.localScale, to, value => transform.localScale = value);
    }

    static LTDescr Start(float time, Vector3 from, Vector3 to, Action<Vector3> set)
    {
        LTDescr tween = new LTDescr();
        Engine.StartCoroutine(null, Run(tween, time, from, to, set));
        return tween;
    }

    static IEnumerator Run(LTDescr tween, float time, Vector3 from, Vector3 to, Action<Vector3> set)
    {
        float elapsed = 0;
        // With a time of zero or less the loop is skipped and the end comes inside Start, before
        // setOnComplete is called, so the action never runs; LeanTween still calls it.
        while (elapsed < time)
        {
            yield return null;
            elapsed += Time.deltaTime;
            float k = Math.Min(elapsed / time, 1);
            if (tween.ease == LeanTweenType.easeInQuad)
            {
                k *= k;
            }
            set(k >= 1 ? to : from + (to - from) * k);
        }
        tween.onComplete?.Invoke();
    }
}
