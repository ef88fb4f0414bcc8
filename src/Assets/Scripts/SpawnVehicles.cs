/*
 * Start keeps the position of an active object tagged Bags in a static field.
 */
using UnityEngine;

public class SpawnVehicles : MonoBehaviour
{

    public static Vector3 bagPosition;

    void Start()
    {
        bagPosition = GameObject.FindWithTag("Bags").transform.position;
    }

}
