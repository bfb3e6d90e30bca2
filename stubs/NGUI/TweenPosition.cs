// Stand-in for NGUI's TweenPosition: moves its object's localPosition from `from` to `to`.
using UnityEngine;
using System.Collections;

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float f)
    {
        transform.localPosition = from + (to - from) * f;
    }
}
