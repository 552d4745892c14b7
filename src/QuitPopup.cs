/*
 * Escape opens the quit popup and hides an object named FullLink if one exists. The popup's
 * buttons either quit or close it and clear TouchControl.LimitControl.
 */
using UnityEngine;

public class QuitPopup : MonoBehaviour
{
    public GameObject QuitPopupObj;



    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            QuitPopupObj.SetActive(true);

            if (GameObject.Find("FullLink"))
            { GameObject.Find("FullLink").gameObject.SetActive(false); }
        }



    }

    public void QuitAppOn()
    {
        Application.Quit();
    }


    public void QuitPopipOff()
    {
        TouchControl.LimitControl = false;

        QuitPopupObj.SetActive(false);
    }
}
