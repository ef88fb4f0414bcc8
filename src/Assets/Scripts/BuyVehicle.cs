/*
 * Runs the vehicle shop: the RV and Limo buttons unlock vehicles for credits, and The Wing button
 * starts a separate flow. Ownership lives in static int flags, where 1 means owned, that SaveInfo
 * loads and saves. Each handler reloads the save, changes the flags and BoxAmount.money, then
 * saves again.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyVehicle : MonoBehaviour {
    public Button RVButton;
    public Text BuyRVButtonText;

    public Button LimoButton;
    public Text BuyLimoButtonText;

    public Button TheWingButton;
    public Text WatchTheWingButtonText;

    /// <summary>
    /// Start treats any value other than 1 as not owned and resets it to 0.
    /// </summary>
    static public int hasBoughtRV;
    static public int hasBoughtLimo;
    static public int hasBoughtTheWing;

    public Text VSelectCredits;

    public void Start()
    {
        SaveInfo.LoadAll();

        // Owned items keep their button but get a new label, so a second click falls into the
        // "already has" branch.
        if (hasBoughtRV == 1) {
            RVButton.interactable = true;
            BuyRVButtonText.text = "Already bought!";
            hasBoughtRV = 1;
        }
        else {
            hasBoughtRV = 0;
        }

        if (hasBoughtLimo == 1)
        {
            LimoButton.interactable = true;
            BuyLimoButtonText.text = "Already bought!";
            hasBoughtLimo = 1;
        }
        else {
            hasBoughtLimo = 0;
        }

        if (hasBoughtTheWing == 1)
        {
            TheWingButton.interactable = true;
            WatchTheWingButtonText.text = "Already watched!";
            hasBoughtTheWing = 1;
        }
        else {
            hasBoughtTheWing = 0;
        }

    }

    public void OnClickBuyRV()
    {
        
        SaveInfo.LoadAll();
        // Costs 150 credits, e.g. 200 leaves 50. A failed check only logs, and SaveAll still runs.
        if (BoxAmount.money >= 150 && hasBoughtRV != 1)
        {
            
            if (hasBoughtRV == 0)
            {
                hasBoughtRV = 1;
                BoxAmount.money = BoxAmount.money - 150;
                RVButton.interactable = true;
                BuyRVButtonText.text = "Already bought!";
                // The vehicle-select label never shows the bonus suffix; the in-game label below
                // follows the same Drive.pro rule as BoxAmount.
                VSelectCredits.text = "Credits: " + BoxAmount.money;
                if (BoxAmount.money <= 0)
                {
                    BoxAmount.money = 0;
                }

                if (Drive.pro == 0)
                {
                    BoxAmount.uitext.text = "Credits: " + BoxAmount.money;
                }
                else
                if (Drive.pro > 0)
                {

                    BoxAmount.uitext.text = "Credits: " + BoxAmount.money + " (+" + (3 * Drive.pro) + "/delivery)";

                }
            }
        }
        else
        {
            
                        
                Debug.Log("Cant buy RV or already has");
            
        }
        SaveInfo.SaveAll();
    }

    public void OnClickBuyLimo()
    {
        
        SaveInfo.LoadAll();
        // Same flow as the RV, at 170 credits.
        if (BoxAmount.money >= 170 && hasBoughtLimo != 1)
        {

            if (hasBoughtLimo == 0)
            {
                hasBoughtLimo = 1;
                BoxAmount.money = BoxAmount.money - 170;
                LimoButton.interactable = true;
                BuyLimoButtonText.text = "Already bought!";
                VSelectCredits.text = "Credits: " + BoxAmount.money;
                if (BoxAmount.money <= 0)
                {
                    BoxAmount.money = 0;
                }

                if (Drive.pro == 0)
                {
                    BoxAmount.uitext.text = "Credits: " + BoxAmount.money;
                }
                else
                if (Drive.pro > 0)
                {

                    BoxAmount.uitext.text = "Credits: " + BoxAmount.money + " (+" + (3 * Drive.pro) + "/delivery)";

                }
            }
        }
        else
        {
            Debug.Log("Cant buy Limo or already has");
        }
        SaveInfo.SaveAll();
    }

    public void OnClickBuyTheWing()
    {

        SaveInfo.LoadAll();
        // No credit check or deduction here: it only sets UnityAdsButton.isBuyingTheWing, and this
        // method leaves hasBoughtTheWing unchanged.
        if (hasBoughtTheWing != 1)
        {

            if (hasBoughtTheWing == 0)
            {

                UnityAdsButton.isBuyingTheWing = true;

            }
        }
        else
        {
            Debug.Log("Cant buy The Wing or already has");
        }
        SaveInfo.SaveAll();

    }

}
