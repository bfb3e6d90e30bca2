// Stand-in for NGUI's UIWidget and UILabel: a label is a widget holding its text.
using UnityEngine;
using System.Collections;

public class UIWidget : MonoBehaviour { }

public class UILabel : UIWidget
{
    public string text;
}
