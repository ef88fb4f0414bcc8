/*
 * Confirm flow for wiping upgrades: the button opens a panel, No closes it, and Yes zeroes the
 * Drive upgrade levels and the cubes bought, saves, and shows a restart notice.
 */
using UnityEngine;


public class RemoveAllUpgrades : MonoBehaviour {

    public GameObject removeUpgradesPanel;

    public GameObject RestartNotify;

    public void RemoveAllUpgradesButton()
    {
        removeUpgradesPanel.SetActive(true);
    }

    public void RemoveAllUpgradesYes()
    {
        Drive.speedM = 0;
        Drive.susp = 0;
        Drive.wheelS = 0;
        Drive.pro = 0;

        ShopScript.BinaryCubesBought = 0;
        SaveInfo.SaveAll();

        RestartNotify.SetActive(true);

    }

    public void RemoveAllUpgradesNo()
    {
        removeUpgradesPanel.SetActive(false);
    }
}
