/*
 * Every physics step it follows the player car's y and z and holds x at 92.8.
 */
using UnityEngine;

public class FogBGUpdate : MonoBehaviour {

    public GameObject PlayerCar;

    void FixedUpdate()
    {
        transform.position = new Vector3(92.8f, PlayerCar.transform.position.y, PlayerCar.transform.position.z);
    }
}
