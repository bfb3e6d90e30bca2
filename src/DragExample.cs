/*
 * Draws a button that loads scene index 1 and a hint label, and while enabled moves this object in
 * the direction of each drag reported by EasyGesture.onDrag.
 */
using UnityEngine;

public class DragExample : MonoBehaviour
{
    void OnGUI()
    {
        if (GUI.Button(new Rect(10, 10, 200, 50), "Example"))
        {
            Application.LoadLevel(1);
        }
        GUI.Label(new Rect(10, 70, 250, 50), "Drag your finger on screen to move cube.");
    }

    void OnEnable()
    {
        EasyGesture.onDrag += OnDrag;
    }

    void OnDisable()
    {
        EasyGesture.onDrag -= OnDrag;
    }

    /// <summary>
    /// Each call moves speed times deltaTime in local space, e.g. speed 5 with a 0.02 s frame moves
    /// 0.1 units; gesture values not listed do nothing.
    /// </summary>
    void OnDrag(EasyGesture.Gesture type, float speed)
    {
        switch (type)
        {
            case EasyGesture.Gesture.DragDown:
                transform.Translate(Vector3.down * speed * Time.deltaTime);
                break;

            case EasyGesture.Gesture.DragUp:
                transform.Translate(Vector3.up * speed * Time.deltaTime);
                break;

            case EasyGesture.Gesture.DragLeft:
                transform.Translate(Vector3.left * speed * Time.deltaTime);
                break;

            case EasyGesture.Gesture.DragRight:
                transform.Translate(Vector3.right * speed * Time.deltaTime);
                break;
        }
    }

}
