// Stand-in for the EasyGesture touch plug-in: reads the mouse or first touch each frame and raises swipe, drag and tap events.
using UnityEngine;
using System.Collections;

public class EasyGesture : MonoBehaviour
{
    public enum Gesture { Up, Down, Left, Right, DragUp, DragDown, DragLeft, DragRight }
    public delegate void GestureHandler(Gesture type, float speed);
    public delegate void TapHandler(int tapCount);

    public static event GestureHandler onSwipe;
    public static event GestureHandler onDrag;
    public static event TapHandler onTap;

    // A press that moves 50 px or more from where it began is a swipe (raised once, at the frame
    // it gets there, or at release); a press released nearer is a tap. A tap released within 0.3 s
    // of the previous one counts up (2 for a double tap); a swipe ends the count. Speeds are in
    // pixels per second.
    const float swipeDistance = 50f, tapInterval = 0.3f;

    bool held, byTouch, swiped;
    Vector2 start, last;
    float startTime, lastTap = -1f;
    int taps;

    void Update()
    {
        Vector2 pos;
        bool down;
        bool touch = Input.touchCount > 0;
        if (touch)
        {
            Touch t = Input.GetTouch(0);
            pos = t.position;
            down = t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled;
        }
        else if (held && byTouch)
        {
            // The touch is gone without an Ended phase: released where it was last seen.
            pos = last;
            down = false;
        }
        else
        {
            pos = Input.mousePosition;
            down = Input.GetMouseButton(0);
        }

        if (down && !held)
        {
            held = true;
            byTouch = touch;
            swiped = false;
            start = last = pos;
            startTime = Time.time;
        }
        else if (held)
        {
            Vector2 move = pos - last, total = pos - start;
            if (down && move != Vector2.zero && onDrag != null)
                onDrag(Direction(move, Gesture.DragUp, Gesture.DragDown, Gesture.DragLeft, Gesture.DragRight), move.magnitude / Time.deltaTime);
            if (!swiped && total.magnitude >= swipeDistance)
            {
                swiped = true;
                taps = 0;
                if (onSwipe != null)
                    onSwipe(Direction(total, Gesture.Up, Gesture.Down, Gesture.Left, Gesture.Right), total.magnitude / (Time.time - startTime));
            }
            else if (!down && !swiped)
            {
                taps = Time.time - lastTap <= tapInterval ? taps + 1 : 1;
                lastTap = Time.time;
                if (onTap != null) onTap(taps);
            }
            held = down;
        }
        last = pos;
    }

    // The dominant axis gives the direction; screen y grows upwards.
    static Gesture Direction(Vector2 d, Gesture up, Gesture down, Gesture left, Gesture right)
    {
        if (Mathf.Abs(d.x) > Mathf.Abs(d.y)) return d.x > 0 ? right : left;
        return d.y > 0 ? up : down;
    }
}
