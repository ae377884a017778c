// Stand-in for the EasyTouch touch input library (HedgehogTeam.EasyTouch), a touch device's
// input: the static gesture events and Gesture. The caller (a test or the example) raises a
// gesture with Raise.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
        /// <summary>The object under the finger.</summary>
        public GameObject pickedObject;
        /// <summary>The finger's screen position.</summary>
        public Vector2 position;
        /// <summary>The swipe's direction, normalised.</summary>
        public Vector2 swipeVector;
        /// <summary>The finger's movement since the last event, in pixels.</summary>
        public Vector2 deltaPositionVector2;
        /// <summary>The change of the distance between two fingers, in pixels.</summary>
        public float deltaPinch;
    }

    public class EasyTouch
    {
        public enum EvtType { On_Swipe, On_Drag, On_SimpleTap, On_Pinch }

        public delegate void SwipeHandler(Gesture gesture);
        public delegate void DragHandler(Gesture gesture);
        public delegate void SimpleTapHandler(Gesture gesture);
        public delegate void PinchHandler(Gesture gesture);

        public static event SwipeHandler On_Swipe;
        public static event DragHandler On_Drag;
        public static event SimpleTapHandler On_SimpleTap;
        public static event PinchHandler On_Pinch;

        /// <summary>Raised by the caller: the touch device reports a gesture.</summary>
        public static void Raise(EvtType type, Gesture gesture)
        {
            switch (type)
            {
                case EvtType.On_Swipe: if (On_Swipe != null) On_Swipe(gesture); break;
                case EvtType.On_Drag: if (On_Drag != null) On_Drag(gesture); break;
                case EvtType.On_SimpleTap: if (On_SimpleTap != null) On_SimpleTap(gesture); break;
                case EvtType.On_Pinch: if (On_Pinch != null) On_Pinch(gesture); break;
            }
        }
    }
}
