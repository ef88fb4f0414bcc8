/*
 * A static BinaryCubesBought count, starting at zero, that SaveInfo saves and loads.
 */
using UnityEngine;

public class ShopScript : MonoBehaviour
{

    public static int BinaryCubesBought = 0;

}
