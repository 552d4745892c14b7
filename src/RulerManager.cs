/*
 * Backs a pair of ruler buttons. Pressing one shows or hides the rulers of the currently selected
 * collider and stores the choice in the static RulerSet. It then hides itself and shows the other
 * button, so the pair works as a toggle. Its NGUI input handlers push the shared TouchControl
 * timestamps ahead in the same way PenToolActive does.
 */
using UnityEngine;

public class RulerManager : MonoBehaviour
{
    public GameObject OtherBtn;
    public static bool RulerSet = true;
    public void RulerOff()
    {
        // Colliders named James or Jessi are skipped. Any other selected collider must carry a
        // KyungHyulPointB for its ActiveRulers to change. RulerSet is updated in either case.
        if (TouchControl.oneThis.tCollider.name != "James" && TouchControl.oneThis.tCollider.name != "Jessi")
        {
            GameObject[] Rulers = TouchControl.oneThis.tCollider.GetComponent<KyungHyulPointB>().ActiveRulers;

            for (int i = 0; i < Rulers.Length; i++)
            {
                Rulers[i].SetActive(false);
            }
        }
        RulerSet = false;
        OtherBtn.SetActive(true);
        this.gameObject.SetActive(false);
    }
    public void RulerOn()
    {
        if (TouchControl.oneThis.tCollider.name != "James" && TouchControl.oneThis.tCollider.name != "Jessi")
        {
            GameObject[] Rulers = TouchControl.oneThis.tCollider.GetComponent<KyungHyulPointB>().ActiveRulers;

            for (int i = 0; i < Rulers.Length; i++)
            {
                Rulers[i].SetActive(true);
            }
        }
        RulerSet = true;

        OtherBtn.SetActive(true);
        this.gameObject.SetActive(false);
    }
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

    void OnHover()
    {
        TouchControl.PinchTime = Time.time + 0.5f;
    }
}
