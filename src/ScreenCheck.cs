/*
 * Chooses the tall or normal layout of the top bar, input image and input field once in Awake,
 * based on the width-to-height ratio. It publishes the choice in the static Notch.
 */
using UnityEngine;

public class ScreenCheck : MonoBehaviour
{
    public GameObject NormalTop;
    public GameObject TallTop;
    public GameObject NormalInputImage;
    public GameObject TallInputImage;
    public GameObject NormalInputField;
    public GameObject TallInputField;
    public GameObject Help;
    public GameObject TallHelp;
    public static bool Notch;
    void Awake()
    {
        float ratio = (float)Screen.width / Screen.height;

        // A 1080×2340 screen gives about 0.46 and takes the tall layout. A 1080×1920 screen gives
        // 0.5625 and takes the normal one.
        if (ratio < 0.5f)
        {
            NormalTop.SetActive(false);
            NormalInputImage.SetActive(false);
            NormalInputField.SetActive(false);

            TallTop.SetActive(true);
            TallInputImage.SetActive(true);
            TallInputField.SetActive(true);

            Notch = true;
        }
       

        if (ratio >= 0.5f)
        {
            NormalTop.SetActive(true);
            NormalInputImage.SetActive(true);
            NormalInputField.SetActive(true);

            TallTop.SetActive(false);
            TallInputImage.SetActive(false);
            TallInputField.SetActive(false);

            Notch = false;
        }
    }
}
