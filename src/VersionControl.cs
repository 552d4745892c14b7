/*
 * Holds only serialized scene references and has no methods: icons, two-letter buttons, paired
 * Jms/Jss line, point and tag roots, popup and quit UI, and a DragRecognizer array.
 */
using UnityEngine;

public class VersionControl : MonoBehaviour
{
    public GameObject LiteIcon;
    public GameObject CartIcon;

    public GameObject LIBtn;
    public GameObject SPBtn;
    public GameObject HTBtn;
    public GameObject SIBtn;
    public GameObject BLBtn;
    public GameObject KIBtn;
    public GameObject PCBtn;
    public GameObject TEBtn;
    public GameObject GBBtn;
    public GameObject LRBtn;
    public GameObject GVBtn;
    public GameObject combi;
    public GameObject LUBtn;
    public GameObject STBtn;
    public GameObject CVBtn;
    public GameObject JmsLineRoot;
    public GameObject JssLineRoot;
    public GameObject JmsPointRoot;
    public GameObject JssPointRoot;
    public GameObject[] JmsFullTags;
    public GameObject[] JssFullTags;
    public GameObject[] JmsLiteTags;
    public GameObject[] JssLiteTags;
    public UISprite Popup;
    public GameObject UIroot;
    public UIAnchor ScrollMenus;
    public GameObject TC;
    public GameObject QuitBack;
    public GameObject QuitBtn;
    public GameObject Logo;
    /// <summary>
    /// Inside this class the name TouchControl resolves to this GameObject field, so the static
    /// TouchControl members used elsewhere cannot be reached by that name here.
    /// </summary>
    public GameObject TouchControl;
    public GameObject LinkBack;
    public DragRecognizer[] DR;
}
