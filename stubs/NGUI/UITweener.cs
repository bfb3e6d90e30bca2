// Stand-in for NGUI's UITweener: plays a segment from 0 to 1 over duration while enabled, once or looping.
using UnityEngine;
using System.Collections;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop }

    public Style style = Style.Once;
    public float duration = 1f;
    // As NGUI's finished event: when a Once segment ends, callWhenFinished is sent to eventReceiver.
    public GameObject eventReceiver;
    public string callWhenFinished;

    float factor;

    void Update()
    {
        factor += Time.deltaTime / duration;
        if (style == Style.Loop && factor > 1f) factor -= Mathf.Floor(factor);
        Sample(Mathf.Clamp01(factor));
        if (style == Style.Once && factor >= 1f)
        {
            factor = 1f;
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished);
            // As NGUI: stays enabled when the receiver started the segment again (ResetToBeginning).
            if (factor == 1f) enabled = false;
        }
    }

    public void ResetToBeginning()
    {
        factor = 0f;
        Sample(0f);
    }

    protected abstract void Sample(float f);
}
