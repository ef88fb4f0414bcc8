/*
 * Copies ten progress values between PlayerPrefs and the static fields of BoxAmount, BuyVehicle,
 * Drive and ShopScript, one key per field. SaveAll sets every key and then calls Save; LoadAll
 * reads the same keys back, so a field added to one method needs the same key in the other.
 */
using UnityEngine;

public class SaveInfo : MonoBehaviour
{

    public static void SaveAll()
    {
        PlayerPrefs.SetInt("money", BoxAmount.money);
        PlayerPrefs.SetInt("maxLev", BoxAmount.maxLev);
        PlayerPrefs.SetInt("hasBoughtRV", BuyVehicle.hasBoughtRV);
        PlayerPrefs.SetInt("hasBoughtLimo", BuyVehicle.hasBoughtLimo);
        PlayerPrefs.SetInt("hasBoughtTheWing", BuyVehicle.hasBoughtTheWing);
        PlayerPrefs.SetInt("speedM", Drive.speedM);
        PlayerPrefs.SetInt("susp", Drive.susp);
        PlayerPrefs.SetInt("wheelS", Drive.wheelS);
        PlayerPrefs.SetInt("pro", Drive.pro);
        PlayerPrefs.SetInt("BinaryCubesBought", ShopScript.BinaryCubesBought);
        PlayerPrefs.Save();
    }

    public static void LoadAll()
    {
        BoxAmount.money = PlayerPrefs.GetInt("money");
        // With no stored key, maxLev comes back as 1 and every other value as 0, so progress with
        // nothing saved starts at level 1.
        BoxAmount.maxLev = PlayerPrefs.GetInt("maxLev", 1);
        BuyVehicle.hasBoughtRV = PlayerPrefs.GetInt("hasBoughtRV");
        BuyVehicle.hasBoughtLimo = PlayerPrefs.GetInt("hasBoughtLimo");
        BuyVehicle.hasBoughtTheWing = PlayerPrefs.GetInt("hasBoughtTheWing");
        Drive.speedM = PlayerPrefs.GetInt("speedM");
        Drive.susp = PlayerPrefs.GetInt("susp");
        Drive.wheelS = PlayerPrefs.GetInt("wheelS");
        Drive.pro = PlayerPrefs.GetInt("pro");
        ShopScript.BinaryCubesBought = PlayerPrefs.GetInt("BinaryCubesBought");
    }

}
