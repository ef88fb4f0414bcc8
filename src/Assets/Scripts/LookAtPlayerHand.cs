using UnityEngine;


public class LookAtPlayerHand : MonoBehaviour {

    public GameObject PlayerCar;

    public static int handHp = 50;

    public Transform PlayerCarTransform;

    // Use this for initialization
    void Start () {
        // The vehicle is found by tag only once, at start.
        PlayerCar = GameObject.FindWithTag("PlayerVehicle");

        PlayerCarTransform = PlayerCar.GetComponent<Transform>();

    }
	
	// Update is called once per frame
	void Update () {

        // Turns to face the car every frame.
        transform.LookAt(PlayerCarTransform);

    }

    
}
