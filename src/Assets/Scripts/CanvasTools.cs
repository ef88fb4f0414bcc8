/*
 * Title-screen button handlers: Back hides the canvas on this same object, and Play resumes time
 * and refreshes both credit labels from the save.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class CanvasTools : MonoBehaviour {
    public Text uitext;
    public Text titleCreditsText;

    public GameObject VSelectPanel;

    public void OnClickBack()
    {
        GetComponent<Canvas>().enabled = false;

    }

    public void OnClickPlay()
    {
        // Restores normal time, which BoxesInBedChange sets to 0 on a loss.
        Time.timeScale = 1f;

       
        SaveInfo.LoadAll();
        if (BoxAmount.money <= 0)
        {
            BoxAmount.money = 0;
        }

        if (Drive.pro == 0)
        {
            uitext.text = "Credits: " + BoxAmount.money;
        }
        else
        if (Drive.pro > 0)
        {

            uitext.text = "Credits: " + BoxAmount.money + " (+" + (3 * Drive.pro) + "/delivery)";

        }

        // The title label shows plain credits, without the per-delivery bonus.
        titleCreditsText.text = "Credits: " + BoxAmount.money;



    }
}
