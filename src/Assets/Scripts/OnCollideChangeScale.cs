/*
 * When the player vehicle hits this object, it grows along y at 3 units per second until its y
 * scale reaches targetScale; e.g. growing from 1 to 151 takes 50 seconds.
 */
using UnityEngine;

public class OnCollideChangeScale : MonoBehaviour {

    private bool scaling = false;
    private float scaleSpeed = 3f;
    public float targetScale = 151f;

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.CompareTag("PlayerVehicle"))
        {
            scaling = true;
        }
    }
    private void Update()
    {
        if (scaling)
        {
            transform.localScale += new Vector3(0, 1, 0) * Time.deltaTime * scaleSpeed;
            if (transform.localScale.y >= targetScale)
            {
                scaling = false;
            }
        }
        else
        {
            scaling = false;
        }
    }



}
