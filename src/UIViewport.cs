/*
 * Each LateUpdate projects the corners through the source camera into pixels and turns them into a
 * normalized viewport rect. It writes that rect to this camera with an orthographic size scaled by
 * the rect's height. ExecuteInEditMode makes this run in the editor too.
 */
using UnityEngine;

/// <summary>
/// Restricts the attached camera's rendering to the screen area between two corner transforms,
/// as seen by the source camera. The camera is disabled while the top-left corner is inactive.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;

    Camera mCam;

    void Start()
    {
        mCam = GetComponent<Camera>();

        if (sourceCamera == null)
        {
            sourceCamera = Camera.main;
        }
    }

    void LateUpdate()
    {
        if (topLeft != null && bottomRight != null)
        {
            if (topLeft.gameObject.activeInHierarchy)
            {
                Vector3 sTopLeft = sourceCamera.WorldToScreenPoint(topLeft.position);
                Vector3 sBottomRight = sourceCamera.WorldToScreenPoint(bottomRight.position);
                // Screen y grows upward, so bottomRight gives the bottom edge. On a 1000×800
                // screen with corners at (100,600) and (500,200), the rect is (0.1, 0.25, 0.4,
                // 0.5).
                Rect rect = new Rect(sTopLeft.x / Screen.width, sBottomRight.y / Screen.height,
                (sBottomRight.x - sTopLeft.x) / Screen.width, (sTopLeft.y - sBottomRight.y) / Screen.height);

                // Scaling by the height fraction keeps world units per pixel the same as a
                // full-screen camera of fullSize. The 0.5 above gives half of fullSize.
                float size = fullSize * rect.height;

                if (rect != mCam.rect)
                {
                    mCam.rect = rect;
                }
                if (mCam.orthographicSize != size)
                {
                    mCam.orthographicSize = size;
                }
                mCam.enabled = true;
            }
            else if (topLeft.gameObject.activeInHierarchy == false)
            {
                mCam.enabled = false;
            }
        }
    }
}
