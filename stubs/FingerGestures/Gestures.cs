// Stand-in for the FingerGestures plug-in: the gesture events that TouchControl receives.
// Recognising gestures from fingers is the plug-in's part; here the example hands them in.
using UnityEngine;

public class TapGesture
{
	public GameObject Selection { get; set; }
}

public class DragGesture
{
	public Vector2 DeltaMove { get; set; }
}

public class PinchGesture
{
	public float Delta { get; set; }
}

public class DragRecognizer : MonoBehaviour { }
