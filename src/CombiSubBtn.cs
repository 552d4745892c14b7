/*
 * Runs one combination button in a scrolling menu: ActiveCB marks it active, scrolls the list and
 * loads its three-language text. It puts a twinkle marker on each object it owns and hides other
 * scene aids. The CBOn flag and instance are static, so the last button enabled or started
 * overrides the others. OnClick, OnDrag and OnHover move TouchControl's timing and limit fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class CombiSubBtn : MonoBehaviour {
    /// <summary>
    /// Assigned in Start, so it holds whichever button started last.
    /// </summary>
    public static CombiSubBtn instance;
	public GameObject[] CombiObjs;
	public UILabel TitleKorUl, TitleEngUl, TitleChnUl, CBKor, CBEng, CBChn;
	public GameObject KorUl,EngUl, ChnUl;
	public int No;
    TextAsset ttasset;
    public Shader Twinkle, Normal;
    public Transform TwinkleRoot;
    public static bool CBOn;
    float tempNo;
    string[] TextParts;
    GameObject[] StrapLines;
    /// <summary>
    /// Disabling any button clears the shared CBOn flag, even if another button set it.
    /// </summary>
    void OnDisable()
    {
        CBOn = false;
        transform.GetComponent<UISprite>().spriteName = "MenuSub_Off";
        
    }
    void Start()
    {
        instance = this;
        
    }
    /// <summary>
    /// Moves every twinkle marker to a far-off point so markers from an earlier selection do not
    /// stay in place.
    /// </summary>
    public void CombiReset() {
        for (int i = 0; i < TwinkleRoot.childCount; i++)
        {
            TwinkleRoot.GetChild(i).transform.position = new Vector3(9999, -9999, -9999);
        }
	}

	/// <summary>
	/// Builds the full selection: popup, labels, markers, menu sprites, text, rulers and waypoints,
	/// then TouchControl repositioning.
	/// </summary>
	public void ActiveCB () 
	{
        CBOn = true;
        if (GameObject.Find("FullLink"))
        {
            GameObject.Find("FullLink").transform.Find("Popup").gameObject.SetActive(true);
        }
        GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().enabled = true;
        GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().enabled = true;
        GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().enabled = true;
        // Clearing markers before placing new ones matters when this button owns fewer objects
        // than the last one did.
        CombiReset();
        BtnReset();
		// TwinkleRoot needs at least as many children as CombiObjs, because GetChild(i) is indexed
		// by the CombiObjs index.
		for (int i=0; i < CombiObjs.Length; i++) {
            TwinkleRoot.GetChild(i).transform.position = CombiObjs[i].transform.position;
            TwinkleRoot.GetChild(i).GetComponent<Renderer>().material.SetColor("_ColorTint", CombiObjs[i].GetComponent<Renderer>().material.color);
		}
		
		// Every sibling, this button included, is set to off first, so only this one ends up with
		// the on sprite.
		for (int i = 0; i < transform.parent.childCount; i++) {
			transform.parent.GetChild(i).gameObject.GetComponent<UISprite>().spriteName = "MenuSub_Off";
		}
		gameObject.GetComponent<UISprite>().spriteName = "MenuSub_On";
		TextLoad ();
        GameObject[] Rulers = GameObject.FindGameObjectsWithTag("Ruler");
        foreach (GameObject Ruler in Rulers)
        {
            Ruler.SetActive(false);
        }
        GameObject.Find("Waypoints1").GetComponent<WayPointEnable>().WayPointOff(string.Empty);
        GameObject.Find("Waypoints2").GetComponent<WayPointEnable>().WayPointOff(string.Empty);
		TouchControl.oneThis.RePosition ();
	}

	/// <summary>
	/// Scrolls the menu only when it has more than 20 buttons; No sets the target.
	/// </summary>
	void BtnReset () {
		if (transform.parent.childCount > 20) {
			// The first ten buttons use the base offset.
			if (No < 10) {
				SpringPanel.Begin (transform.parent.parent.GetComponent<UIPanel> ().cachedGameObject,
					new Vector3 (90.1f, -33.31502f, 0), 4f);
			} else if (No >= 10 && No < transform.parent.childCount - 10) {
                transform.parent.GetComponent<UIGrid>().keepWithinPanel = true;
                SpringPanel.Begin (transform.parent.parent.GetComponent<UIPanel> ().cachedGameObject,
					new Vector3 (90.1f, -33.31502f + 41 * (No - 9), 0), 4f);
			} else if (No >= transform.parent.childCount - 10) {
				SpringPanel.Begin (transform.parent.parent.GetComponent<UIPanel> ().cachedGameObject,
					new Vector3 (90.1f, -33.31502f + 41 * (transform.parent.childCount-20), 0), 4f);
			}
		}
	}

	/// <summary>
	/// The split text must have at least six '$'-separated parts: the title and body for Korean,
	/// English and Chinese, in that order.
	/// </summary>
	public void TextLoad () {
		TitleKorUl = GameObject.FindGameObjectWithTag ("TitleKorUl").GetComponent<UILabel> ();
		TitleEngUl = GameObject.FindGameObjectWithTag ("TitleEngUl").GetComponent<UILabel> ();
        TitleChnUl = GameObject.FindGameObjectWithTag("TitleChnUl").GetComponent<UILabel>();
		CBKor = GameObject.FindGameObjectWithTag ("CBKor").GetComponent<UILabel> ();
		CBEng = GameObject.FindGameObjectWithTag ("CBEng").GetComponent<UILabel> ();
		CBChn = GameObject.FindGameObjectWithTag ("CBChn").GetComponent<UILabel> ();
        // Loops over KorUl's child structure, so EngUl and ChnUl need at least the same shape.
        for (int i=0; i<KorUl.transform.GetChild(0).childCount; i++)
        {
            for (int j=0; j<KorUl.transform.GetChild(0).GetChild(i).childCount;j++)
            {
                KorUl.transform.GetChild(0).GetChild(i).GetChild(j).GetComponent<UILabel>().color = Color.clear;
                EngUl.transform.GetChild(0).GetChild(i).GetChild(j).GetComponent<UILabel>().color = Color.clear;
                ChnUl.transform.GetChild(0).GetChild(i).GetChild(j).GetComponent<UILabel>().color = Color.clear;
            }
        }
        // The resource path uses the object's name, e.g. a button named 3 loads Combi/combi3.
        ttasset = (TextAsset)Resources.Load("Combi/combi" + gameObject.name);
        
        TextParts = ttasset.text.Split('$');
        TitleKorUl.text = TextParts[0];
        CBKor.text = TextParts[1];
        // Drag amount 0,0 returns each body's scroll view to its start.
        CBKor.parent.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
        TitleEngUl.text = TextParts[2];
        CBEng.text = TextParts[3];
        CBEng.parent.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
        TitleChnUl.text = TextParts[4];
        CBChn.text = TextParts[5];
        CBChn.parent.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
    }

	void Update () {
        // PingPong gives a value from 0 to 4 and back, a full cycle every 8/6 ≈ 1.33 seconds.
        float Emit = Mathf.PingPong(Time.time * 6.0f, 4.0f);
        foreach (GameObject O in CombiObjs)
        {
            O.GetComponent<Renderer>().material.SetFloat("_RimPower", Emit);
        }
    }

    /// <summary>
    /// Sets TouchControl's next drag, tap and two-finger drag times to 0.25 seconds from now.
    /// </summary>
    void OnClick()
    {
        TouchControl.nextDragTime = Time.time + 0.25f;
        TouchControl.nextTapTime = Time.time + 0.25f;
        TouchControl.nextTwoFingerDrag = Time.time + 0.25f;
    }
    void OnDrag()
    {
        TouchControl.nextDragTime = Time.time + 0.25f;
        TouchControl.nextTapTime = Time.time + 0.25f;
        TouchControl.nextTwoFingerDrag = Time.time + 0.25f;
    }
    void OnHover(bool isOver)
    {
        // LimitControl follows the hover state, and pinch is held off for half a second.
        TouchControl.LimitControl = isOver;
        TouchControl.PinchTime = Time.time + 0.5f;
    }
}
