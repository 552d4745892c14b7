/*
 * Drives an orbit camera from gesture handlers for tap, drag, two-finger or right-click drag, and
 * pinch. The handlers only change the static angles oX and oY, the pan offset MovePosition, and
 * the distance, which also serves as the field of view. LateUpdate turns these values into the
 * rotation and position of OrbitObj and CameraOrbit every frame. Shared time gates stop one
 * gesture from starting another right after it. The SmoothMove coroutine animates the camera to a
 * new framing and sets isSmoothMoving so that LateUpdate stops rebuilding the rotation from the
 * angles during the move.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TouchControl : MonoBehaviour {
	public static TouchControl oneThis;
	public Transform model;
	public float xSpeed = 2.5f;
	public float ySpeed = 1.2f;
	public float yMinLimit = -100f;
	public float yMaxLimit = 100f;
	private float camera_distance = 42f;
	public float MaxZoom = 5f;
	public Transform CameraTarget;
	public Transform OrbitObj;
	public Transform CameraOrbit;
	public static Vector3 distance;
	public static float oX;
	public static float oY;
	public float oZ;
	private Quaternion oRotation;
	private Vector3 oPosition;
	internal Vector3 MovePosition;
	private bool EscapesCamera;
	public GameObject TwinkleR;
	public GameObject TwinkleL;
	private bool MoveAllow;
	private RaycastHit hit;
	public static bool Jessi;
	public UILabel TempLabel;
	public bool Lite;
	public static float nextTapTime;
	public static string SelectKRName;
	public static int SelectKHNum;
	public static bool LimitControl;
	public GameObject tCollider;
	public GameObject tCollider2;
	public static float nextDragTime;
	private Vector3 Move;
	public static float nextTwoFingerDrag;
	private float Pinch;
	public static float PinchTime;
	public static float _LockSpeed = 1f;

	private bool DontLeftClick;
	private bool DontRightClick;
    private Vector3 ResetPositionValue;
    public static string KHDirection = "R";
    public static string KHOtherDir = "L";


    private bool isSmoothMoving;

	/// <summary>
	/// Clamps between MaxZoom and 45: with MaxZoom 5, a value of 60 becomes 45 and a value of 2
	/// becomes 5. Reset and SmoothMove write the field directly and skip this clamp.
	/// </summary>
	private float Camera_distance{
		get{
			return camera_distance;
		}
		set{
			camera_distance = Mathf.Clamp (value, MaxZoom, 45);
		}
	}
	void Awake() {
		Reset ();
	}
	/// <summary>
	/// Restores the defaults: distance and field of view 20, target at (0,140,0), and yaw 180. It
	/// sets oneThis, and it makes tCollider fall back to model so that FocusOn has an object to
	/// read.
	/// </summary>
	public void Reset(){
		oneThis = this;

        camera_distance = 20;
        Camera.main.fieldOfView = 20;
        CameraTarget.position = new Vector3(0f, 140f, 0f);
        if (GetComponent<Rigidbody>())
        {
            GetComponent<Rigidbody>().freezeRotation = true;
        }
        MovePosition = Vector3.zero;
        oX = 180;
        oY = 0;
        oZ = 0;
        oRotation = Quaternion.Euler(oY, oX, oZ);
        tCollider = model.gameObject;
    }

    public void RePosition()
    {
        Vector3 newPosition = new Vector3(0f, 140f, 0f);

        // The angles are set before the move so that LateUpdate rebuilds the same yaw-180 rotation
        // once isSmoothMoving clears, instead of snapping back to the old angles.
        oX = 180;
        oY = 0;

        StartCoroutine(SmoothMove(newPosition, Quaternion.Euler(0.0f, 180f, 0.0f), Vector3.zero, 20f));
        TwinkleL.transform.position = new Vector3(999f, 999f, 999f);
        TwinkleR.transform.position = new Vector3(999f, 999f, 999f);
    }

	/// <summary>
	/// Each guard returns silently, so the tap is ignored while the gate time has not passed, while
	/// speed is locked at 0, or when the hit object is tagged Body.
	/// </summary>
	void OnTap(TapGesture gesture){
		if (Time.time < nextTapTime) return;
		if (!gesture.Selection) return;
		if (_LockSpeed == 0) return;
		if (gesture.Selection.tag == "Body") return;
		if (LimitControl) return;

		tCollider = gesture.Selection;
		// Parent names other than GV and CV must contain '_' with the side second: for "X_R",
		// KHDirection becomes R and KHOtherDir becomes L. For GV and CV, KHDirection is empty and
		// KHOtherDir keeps its previous value.
		if (tCollider.transform.parent.name != "GV" && tCollider.transform.parent.name != "CV")
		{
			string[] nameParts = tCollider.transform.parent.name.Split('_');
			SelectKHNum = tCollider.GetComponent<KyungHyulPointB> ().No;
			SelectKRName = tCollider.GetComponent<KyungHyulPointB> ().KRName;
			KHDirection = nameParts [1];
			if (KHDirection == "R") {
				KHOtherDir = "L";
			}else if (KHDirection == "L") {
				KHOtherDir = "R";
			}
		}  else {
			SelectKHNum = tCollider.GetComponent<KyungHyulPointB> ().No;
			SelectKRName = tCollider.GetComponent<KyungHyulPointB> ().KRName;
			KHDirection = "";
		}
				// SelectKRName must match a child of TabMenu, and SelectKHNum is used as the child
				// index inside KHUIGrid.
				Transform _click = GameObject.Find ("TabMenu").transform.Find (SelectKRName);
				_click.GetComponent <btnControl>().CountChildKR ();
				Transform _uiGrid =_click.GetComponent <btnControl> ().ScrollObject.transform.Find ("Scroll View");
				_uiGrid .Find ("KHUIGrid").transform.GetChild (SelectKHNum).GetComponent <khClick> ().KHPointSet ();
				_uiGrid .Find ("KHUIGrid").transform.GetChild (SelectKHNum).GetComponent <khClick> ().KHHistory ();

		// Blocks taps and one-finger drags for 0.25 s so that the same touch does not also rotate
		// the camera.
		nextTapTime = Time.time + 0.25f;
		nextDragTime = Time.time + 0.25f;
	}
	/// <summary>
	/// Flies to the selected point. The point's eulerAngles.y becomes yaw and .x becomes pitch,
	/// pOffset becomes the pan offset, and FOV becomes both the field of view and the distance.
	/// TwinkleL goes to tCollider2 but still takes its tint from tCollider.
	/// </summary>
	public void FocusOn(){
		KyungHyulPointB kh = tCollider.GetComponent<KyungHyulPointB> ();
		if (kh == null) return;
		oX = kh.eulerAngles.y;
		oY = kh.eulerAngles.x;
		StartCoroutine(SmoothMove(tCollider.transform.position,Quaternion.Euler (oY, oX, oZ),kh.pOffset,kh.FOV));

		foreach(GameObject R in kh.ActiveRulers)
			if (RulerManager.RulerSet) R.SetActive (true);

		if (!TwinkleR)return;

		TwinkleR.transform.position = tCollider.transform.position;
		TwinkleR.transform.localScale = new Vector3(2,2,2);
		TwinkleR.GetComponent<Renderer>().material.SetColor("_ColorTint",tCollider.GetComponent<Renderer>().material.color); 

		if (!TwinkleL)return;

		TwinkleL.transform.position = tCollider2.transform.position;
		TwinkleL.transform.localScale = new Vector3(2,2,2);
		TwinkleL.GetComponent<Renderer>().material.SetColor("_ColorTint",tCollider.GetComponent<Renderer>().material.color);
	}
	/// <summary>
	/// Only the dominant axis is applied, and equal magnitudes change nothing. For example,
	/// DeltaMove (100,20) with xSpeed 2.5 and _LockSpeed 1 adds 0.25 to oX. Pitch is wrapped into
	/// (-180,180) and then clamped to yMinLimit..yMaxLimit.
	/// </summary>
	void OnDrag(DragGesture gesture){
		if (LimitControl) return;
		if (Time.time < nextDragTime) return;
		if (DontLeftClick) return;
		if(Mathf.Abs(gesture.DeltaMove.x) > Mathf.Abs(gesture.DeltaMove.y))
		       {
			oX += xSpeed * 0.001f * gesture.DeltaMove.x * _LockSpeed;
		}
		if(Mathf.Abs(gesture.DeltaMove.y) > Mathf.Abs(gesture.DeltaMove.x)) {
			oY -= ySpeed * 0.001f * gesture.DeltaMove.y * _LockSpeed; 
		}
		if (oY >= 180) oY -= 360;
		if (oY <= -180) oY += 360;
		oY = ClampAngle(oY, yMinLimit, yMaxLimit); 
	}
    /// <summary>
    /// Pauses every gesture for 0.25 s and pinch for 0.5 s.
    /// </summary>
    public void LimitTouchCon()
    {
        nextTapTime = Time.time + 0.25f;
        nextDragTime = Time.time + 0.25f;
        nextTwoFingerDrag = Time.time + 0.25f;
        PinchTime = Time.time + 0.5f;
    }
	void OnTwoFingerDrag(DragGesture gesture){
		if (LimitControl) return;
		if (Time.time < nextTwoFingerDrag) return;
		// The pan scales with distance/20. At distance 40, DeltaMove (10,0) gives Move (4,0,0), so
		// MovePosition.x drops by 4. Max(1, …) keeps the factor at least 1/20.
		Move = (Vector3.right * gesture.DeltaMove.x + Vector3.up * gesture.DeltaMove.y) * 0.2f * _LockSpeed * (Mathf.Max(1,Camera_distance) / 20);
		MovePosition -= Move;
		nextTapTime = Time.time + 0.25f;
		nextDragTime = Time.time + 0.25f;

		if (Mathf.Abs(gesture.DeltaMove.x) > Mathf.Abs(gesture.DeltaMove.y)) Pinch = gesture.DeltaMove.x;
		else if (Mathf.Abs(gesture.DeltaMove.y) > Mathf.Abs(gesture.DeltaMove.x)) Pinch = gesture.DeltaMove.y;
	}
	void OnRightClickDrag(DragGesture gesture){
		if (LimitControl) return;
		if (Time.time < nextTwoFingerDrag) return;
		if (DontRightClick) return;
		Move = (Vector3.right * gesture.DeltaMove.x + Vector3.up * gesture.DeltaMove.y) * 0.2f * _LockSpeed * (Mathf.Max(1,Camera_distance) / 20);
		MovePosition -= Move;
		nextTapTime = Time.time + 0.25f;
		nextDragTime = Time.time + 0.25f;

		if (Mathf.Abs(gesture.DeltaMove.x) > Mathf.Abs(gesture.DeltaMove.y)) Pinch = gesture.DeltaMove.x;
		else if (Mathf.Abs(gesture.DeltaMove.y) > Mathf.Abs(gesture.DeltaMove.x)) Pinch = gesture.DeltaMove.y;
	}
	/// <summary>
	/// Delta is scaled by fixedDeltaTime. With Delta 100 and 0.02, the distance falls by 0.42. The
	/// clamped value is then copied to the field of view, so the zoom is a field-of-view change.
	/// </summary>
	void OnPinch(PinchGesture gesture){
		if (LimitControl) return;
		if (Time.time < PinchTime) return;
		Camera_distance -= gesture.Delta * Time.fixedDeltaTime * 0.21f * _LockSpeed;
		Camera.main.fieldOfView = Camera_distance;
		nextDragTime = Time.time + 0.25f;
		nextTapTime = Time.time + 0.25f;
		nextTwoFingerDrag = Time.time + 0.25f;
	}
	public void CameraReset(){
		Camera_distance = 15;
		Camera.main.fieldOfView = Camera_distance;
	}
	
	void Update() {

	}
	void LateUpdate () {
		if (!CameraTarget) return;
        // Compares positions from the previous frame, so the test runs before this frame's
        // rebuild.
        ResetPositionValue = OrbitObj.transform.position - CameraOrbit.transform.position;
        if (Input.touchCount < 1)
        {
            // The limits grow with the field of view and the pitch. At field of view 20 and oY 0,
            // the limit is 110 sideways and ±190 vertically. The flag only updates while nothing
            // is touched.
            if (Mathf.Abs(ResetPositionValue.x) > 70 + Camera.main.fieldOfView * 2 + Mathf.Abs(oY) || ResetPositionValue.y > 150 + Camera.main.fieldOfView * 2 || Mathf.Abs(ResetPositionValue.z) > 70 + Camera.main.fieldOfView * 2 + Mathf.Abs(oY) || ResetPositionValue.y < -(150 + Camera.main.fieldOfView * 2)) EscapesCamera = true;
            else if (Mathf.Abs(ResetPositionValue.x) < 70 + Camera.main.fieldOfView * 2 + Mathf.Abs(oY) || ResetPositionValue.y < 150 + Camera.main.fieldOfView * 2 || Mathf.Abs(ResetPositionValue.z) < 70 + Camera.main.fieldOfView * 2 + Mathf.Abs(oY) || ResetPositionValue.y > -(150 + Camera.main.fieldOfView * 2)) EscapesCamera = false;
        }
        if (EscapesCamera && !isSmoothMoving)
        {
            // While out of range, the pan offset shrinks 5% per frame back toward the orbit
            // centre.
            MovePosition = MovePosition * 0.95f;
            CameraOrbit.transform.position = oPosition + oRotation * MovePosition;
        }

        if (!isSmoothMoving)
            {
                oRotation = Quaternion.Euler(oY, oX, oZ);
            }
        OrbitObj.transform.rotation = oRotation;
        CameraOrbit.transform.rotation = oRotation;
        // Must follow the rotation assignment above, because it reads CameraOrbit.forward to place
        // the orbit 300 units behind the target.
        oPosition = CameraTarget.position - CameraOrbit.forward * 300;
        OrbitObj.transform.position = oPosition;
        // MovePosition is rotated by oRotation, so the pan is applied in the camera's own axes.
        CameraOrbit.transform.position = oPosition + oRotation * MovePosition;

        // Oscillates between 0 and 4 for the rim power of both markers. At 1 s the raw value is 6,
        // which maps back to 2.
        float t = Mathf.PingPong (Time.time * 6, 4);
		TwinkleR.transform.GetComponent<Renderer>().material.SetFloat ("_RimPower",t);
		TwinkleL.transform.GetComponent<Renderer>().material.SetFloat ("_RimPower",t);

	}
	
	/// <summary>
	/// Wraps at most one turn and then clamps. For example, 370 becomes 10 before clamping.
	/// </summary>
	static float ClampAngle (float angle, float min, float max) {
		if(angle < -360){ angle += 360;  }
		if(angle > 360){ angle -= 360; }
		return Mathf.Clamp (angle, min, max); 
	}
	/// <summary>
	/// Folds angles above 270 to their distance from 360. For example, 350 becomes 10.
	/// </summary>
	static float GetYAngle (float angle) {
		if(angle > 270) angle = Mathf.Abs(angle - 360);
		return angle; 
	}

	IEnumerator SmoothMove(Vector3 toPosition,Quaternion toRotation,Vector3 toMovePosition,float toFOV){
		isSmoothMoving = true;
		Vector3 fromPosition = CameraTarget.position;
		Quaternion fromRotation = oRotation;
		Vector3 fromMovePosition = MovePosition;
		float duration = 0.6f;
		for(float f = 0; f < duration; f += Time.deltaTime){
			// Square-root easing: at f = 0.15 of 0.6, fd is 0.5, so half the move happens in the
			// first quarter of the time.
			float fd = Mathf.Pow(f,0.5f) / Mathf.Pow(duration,0.5f);
			CameraTarget.position = Vector3.Lerp(fromPosition, toPosition, fd);
			oRotation = Quaternion.Lerp(fromRotation,toRotation,fd);
			MovePosition = Vector3.Lerp(fromMovePosition,toMovePosition,fd);
			// These lerp from the current value each frame rather than from a saved start, so they
			// close in faster than fd alone. The final assignments below do not snap them.
			Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, toFOV, fd);
			camera_distance = Mathf.Lerp(camera_distance,toFOV,fd);
			yield return null;
		}
		CameraTarget.position = toPosition;
		oRotation = toRotation;
		MovePosition = toMovePosition;
		isSmoothMoving = false;
	}
}
