/*
 * Four static upgrade levels, each starting at zero, that SaveInfo saves and loads.
 */
using UnityEngine;

public class Drive : MonoBehaviour
{

    public static int speedM = 0;
    public static int susp = 0;
    public static int wheelS = 0;
    public static int pro = 0;

}
