// Stand-in for NGUI's NGUITools: only SetActive, which shows or hides the object.
using UnityEngine;
using System.Collections;

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }
}
