/*
 * Lets the user draw freehand strokes on screen with a Vectrosity line once a pen color is chosen.
 * Update appends a point while the left button is held and then checks for release. Pointer
 * positions over layer 5 on either of the first two cameras are ignored. All strokes share one
 * static line of maxPoints points, and the color setters tint only segments not yet drawn. When
 * the buffer fills, ResetLine destroys and rebuilds the line, wiping every stroke.
 */
using UnityEngine;
using Vectrosity;

public class DrawLine : MonoBehaviour
{	
	public		Material	lineMaterial;
	private		Vector2[]	linePoints;
	public		int			maxPoints = 1000;
	public static VectorLine line;
	public		int			lineIndex;
	public		float		lineWidth = 4;
	public		int			minPixelMove = 2;
	private		Vector2		previousPosition;
	private		int			sqrMinPixelMove;
	private		bool		canDraw;
	private     bool        StopDraw;
	private		int			oldWidth;
	private		Color[]		lineColors;
	public GameObject PenBtn;
	private RaycastHit hit;

	public UISprite Red;
	public UISprite Blue;
	public UISprite Black;
	
	public bool DoNotRun = true;
	private Color penColor;

	void OnEnable()
	{
		DefaultDrawSetting();
	}

	private void DefaultDrawSetting()
    {
        linePoints = new Vector2[maxPoints];

        // A continuous line of n points has n - 1 segments, so there is one color per segment:
        // 1000 points give 999 colors.
        lineColors = new Color[(linePoints.Length - 1)];
        line = new VectorLine("DrawnLine", linePoints, lineColors, lineMaterial, lineWidth, LineType.Continuous, Joins.Weld);
        // Squared once so that move distances can be compared with sqrMagnitude without a square
        // root; a 2 pixel minimum becomes 4.
        sqrMinPixelMove = minPixelMove * minPixelMove;
        oldWidth = Screen.width;
        canDraw = true;
        line.maxDrawIndex = lineIndex;

    }

     private void GoDrawLine()
    {
        Vector2 positionStart = Input.mousePosition;

        Ray camToWorld = Camera.allCameras[0].ScreenPointToRay(positionStart);

        if (Physics.Raycast(camToWorld, out hit, Mathf.Infinity))
        {
            if (hit.transform.gameObject.layer == 5)
            {
                return;
            }
        }

        Ray camToWorld2 = Camera.allCameras[1].ScreenPointToRay(positionStart);

        if (Physics.Raycast(camToWorld2, out hit, Mathf.Infinity))
        {
            if (hit.transform.gameObject.layer == 5)
            {
                return;
            }
        }


        if (Input.GetMouseButton(0))
        {
   
            Vector2 vectorMoved = positionStart - previousPosition;
            // Check minimum pixel move and that line doesn't have too many points
            if (vectorMoved.sqrMagnitude > sqrMinPixelMove && canDraw)
            {
				previousPosition = positionStart;
                
                // After a release, the old stroke's last point is moved to the new press position.
                // The segment drawn next then has zero length, and the two strokes are not joined
                // on screen.
                if (StopDraw == true)
                {
                    linePoints[lineIndex] = positionStart;
                }
                
                StopDraw = false;
                
                linePoints[++lineIndex] = positionStart;
                // Only the newest segment is redrawn; earlier ones stay as already drawn.
                line.minDrawIndex = lineIndex - 1;
                line.maxDrawIndex = lineIndex;
                                
                // With 1000 points the reset happens when lineIndex reaches 999, the last slot,
                // before the index could run past the array.
                if (lineIndex >= (maxPoints - 1))
                {
                    ResetLine();
                }
                
                line.Draw();
            }
        }
    }
	
	void AllowDraw()
	{		
		TouchControl._LockSpeed = 0;
	}
	
	/// <summary>
	/// Turns drawing off and clears every stroke. It also sets TouchControl._LockSpeed to 1, which
	/// AllowDraw sets back to 0.
	/// </summary>
	void LimitDraw()
	{		
		DoNotRun = true;
		
		TouchControl._LockSpeed = 1f;
		
		ResetLine();
	}
			
	void DrawEndCheck()
	{
		Vector2 positionStart = Input.mousePosition;

		Ray camToWorld = Camera.allCameras[0].ScreenPointToRay( positionStart );

		// A release over the UI still ends the stroke.
		if (Physics.Raycast(camToWorld, out hit, Mathf.Infinity))
		{
			if (hit.transform.gameObject.layer == 5 && !Input.GetMouseButtonUp(0))
			{
				return;
			}
		}

		Ray camToWorld2 = Camera.allCameras[1].ScreenPointToRay(positionStart);

		if (Physics.Raycast(camToWorld2, out hit, Mathf.Infinity))
		{
			if (hit.transform.gameObject.layer == 5 && !Input.GetMouseButtonUp(0))
			{
				return;
			}
		}

		if (Input.GetMouseButtonUp(0))
		{
		    StopDraw = true;
			
			if (line.maxDrawIndex >= maxPoints)
			{
				ResetLine();
			}
		}
	}
		
	void Update()
	{	
		if (DoNotRun == false)
		{
			GoDrawLine();
		}
		
		DrawEndCheck();
		
		// Vectrosity is told to refresh its camera whenever the screen width changes.
		if (oldWidth != Screen.width)
		{
			oldWidth = Screen.width;
			VectorLine.SetCamera();
		}
	}

	/// <summary>
	/// Clears the segment colors, destroys the line and rebuilds it from index 0. It then recolors
	/// from segment 1 with the last chosen pen color, so the next stroke keeps that color.
	/// </summary>
	public void ResetLine()
	{
		for (int i = 0; i < (lineColors.Length - 1); i++)
		{
			line.SetColor(Color.clear, i);
		}
		
		lineIndex = 0;
		VectorLine.Destroy (ref line);
		DefaultDrawSetting();
        line.maxDrawIndex = 1;
		
		for (int i = line.maxDrawIndex; i < (lineColors.Length - 1); i++)
		{
			line.SetColor(penColor, i);
		}
	}

	/// <summary>
	/// Choosing a color enables drawing. Segments from maxDrawIndex on take the new color, so
	/// strokes already drawn keep theirs; on an empty line the start is forced to 1.
	/// </summary>
	public void LineColorSetRed()
	{
		DoNotRun = false;
		
		if (lineIndex == 0)
		{
			line.maxDrawIndex = 1;
		}	
		for (int i = line.maxDrawIndex; i < (lineColors.Length - 1); i++)
		{
			line.SetColor(Color.red, i);
		}
		penColor = Color.red;
	}
	
	public void LineColorSetBlue()
	{
		DoNotRun = false;

		if (lineIndex == 0)
		{
			line.maxDrawIndex = 1;
		}
		for (int i = line.maxDrawIndex; i < (lineColors.Length - 1); i++)
		{
			line.SetColor(Color.blue, i);
		}
		penColor = Color.blue;
	}
	
	public void LineColorSetBlack()
	{
		DoNotRun = false;
		
		if (lineIndex == 0)
		{
			line.maxDrawIndex = 1;
		}
		for (int i = line.maxDrawIndex; i < (lineColors.Length - 1); i++)
		{
			line.SetColor(Color.black, i);
		}
		penColor = Color.black;
	}

	void OnClick()
	{
		TouchControl.nextDragTime = Time.time + .25f; 
		TouchControl.nextTapTime = Time.time + .25f;
		TouchControl.nextTwoFingerDrag = Time.time + .25f;
	}

	void OnDrag()
	{
		TouchControl.nextDragTime = Time.time + .25f; 
		TouchControl.nextTapTime = Time.time + .25f;
		TouchControl.nextTwoFingerDrag = Time.time + .25f;
	}

	void OnHover()
	{
		TouchControl.PinchTime = Time.time + .5f;
	}

	/// <summary>
	/// The static line is destroyed here, so a new one is built on the next OnEnable.
	/// </summary>
	void OnDisable()
	{
		VectorLine.Destroy (ref line);
	}
}
