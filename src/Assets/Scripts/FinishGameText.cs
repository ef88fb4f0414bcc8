/*
 * Shows the delivery message: each call finds the object named DeliveryGuyText2 and enables its
 * MeshRenderer.
 */
using UnityEngine;


public class FinishGameText : MonoBehaviour {

	public static MeshRenderer FinishText2;

	public static void enterTrigger() {
		FinishText2 = GameObject.Find("DeliveryGuyText2").GetComponent<MeshRenderer>();
		FinishText2.enabled = true;

	}

}
