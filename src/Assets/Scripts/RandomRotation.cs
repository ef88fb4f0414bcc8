/*
 * On start, sets a rotation built from four random integers, each from 0 to 359.
 */
using UnityEngine;

public class RandomRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {

        transform.localRotation = new Quaternion(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));

    }
	
	
}
