// Stand-in for FingerGestures, the touch-input plug-in (a device, not rebuilt): the static events
// the store's preview subscribes to, and a way for the host to feed a finger drag that raises them.
using UnityEngine;

public static class FingerGestures
{
    public enum SwipeDirection { Right, Left, Up, Down }

    public delegate void FingerDownEventHandler(int fingerIndex, Vector2 fingerPos);
    public delegate void FingerUpEventHandler(int fingerIndex, Vector2 fingerPos, float timeHeldDown);
    public delegate void FingerDragBeginEventHandler(int fingerIndex, Vector2 fingerPos, Vector2 startPos);
    public delegate void FingerDragMoveEventHandler(int fingerIndex, Vector2 fingerPos, Vector2 delta);
    public delegate void FingerDragEndEventHandler(int fingerIndex, Vector2 fingerPos);
    public delegate void FingerSwipeEventHandler(int fingerIndex, Vector2 startPos, SwipeDirection direction, float velocity);
    public delegate void FingerTapEventHandler(int fingerIndex, Vector2 fingerPos, int tapCount);
    public delegate void FingerStationaryBeginEventHandler(int fingerIndex, Vector2 fingerPos);
    public delegate void FingerStationaryEventHandler(int fingerIndex, Vector2 fingerPos, float elapsedTime);
    public delegate void FingerLongPressEventHandler(int fingerIndex, Vector2 fingerPos);

    /// <summary>
    /// Only OnFingerDown, OnFingerDragBegin and OnFingerDragMove are ever raised here, through
    /// BeginDrag and MoveDrag. The plug-in raises all of these events from real touches, but in
    /// this stub no up, drag-end, swipe, tap, stationary or long-press handler ever runs.
    /// </summary>
    public static event FingerDownEventHandler OnFingerDown;
    public static event FingerUpEventHandler OnFingerUp;
    public static event FingerDragBeginEventHandler OnFingerDragBegin;
    public static event FingerDragMoveEventHandler OnFingerDragMove;
    public static event FingerDragEndEventHandler OnFingerDragEnd;
    public static event FingerSwipeEventHandler OnFingerSwipe;
    public static event FingerTapEventHandler OnFingerTap;
    public static event FingerStationaryBeginEventHandler OnFingerStationaryBegin;
    public static event FingerStationaryEventHandler OnFingerStationary;
    public static event FingerStationaryEventHandler OnFingerStationaryEnd;
    public static event FingerLongPressEventHandler OnFingerLongPress;

    static Vector2 lastPos;

    /// <summary>A finger touches down and starts dragging at pos.</summary>
    public static void BeginDrag(int fingerIndex, Vector2 pos)
    {
        lastPos = pos;
        if (OnFingerDown != null) OnFingerDown(fingerIndex, pos);
        if (OnFingerDragBegin != null) OnFingerDragBegin(fingerIndex, pos, pos);
    }

    /// <summary>The dragging finger moves to pos.</summary>
    public static void MoveDrag(int fingerIndex, Vector2 pos)
    {
        Vector2 delta = pos - lastPos;
        lastPos = pos;
        if (OnFingerDragMove != null) OnFingerDragMove(fingerIndex, pos, delta);
    }
}
