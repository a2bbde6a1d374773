/*
 * Adapts FingerGestures to a mouse: each mouse button is treated as one finger, and every finger's
 * position is the cursor position.
 */
using UnityEngine;

public class MouseGestures : FingerGestures
{
    public int maxMouseButtons = 3;

    protected override void Start()
    {
        base.Start();
    }

    public override int MaxFingers
    {
        get { return maxMouseButtons; }
    }

    protected override FingerPhase GetPhase( Finger finger )
    {
        int button = finger.Index;

        if( Input.GetMouseButton( button ) )
        {
            if( Input.GetMouseButtonDown( button ) )
                return FingerPhase.Began;
            // A held button counts as stationary if the cursor moved less than one unit since the
            // last recorded position; for example, a move of (0.5, 0.5) gives sqrMagnitude 0.5,
            // which is Stationary.
            if( ( GetPosition( finger ) - finger.Position ).sqrMagnitude < 1.0f )
                return FingerPhase.Stationary;
            return FingerPhase.Moved;
        }

        if( Input.GetMouseButtonUp( button ) )
            return FingerPhase.Ended;

        return FingerPhase.None;
    }

    protected override Vector2 GetPosition( Finger finger )
    {
        return Input.mousePosition;
    }
}
