/*
 * Button hook that activates this script's own GameObject.
 */
using UnityEngine;

public class EnableThis : MonoBehaviour {

	public void OnClickPlay() {
        gameObject.SetActive(true);
    }
}
