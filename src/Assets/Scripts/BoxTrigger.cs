/*
 * Attached to each box: entering a "Finish" trigger counts a delivery, and entering or leaving the
 * "TruckBed" trigger keeps BoxAmount's bed count current.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoxTrigger : MonoBehaviour
{

    public GameObject LevelSwitch;
    public GameObject BoxCount;
    public Text FinishText;
    public GameObject LoserCanvas;

    public ParticleSystem partic;

    void OnTriggerEnter(Collider other)
    {
        // If the trigger is connected to an object tagged "Finish" and the box level finish collides
        if (other.CompareTag("Finish"))
        {
            BoxAmount.boxes = BoxAmount.boxes + 1;
            FinishGameText.enterTrigger();
            BoxAmount.CallNewLevel();
        }

        if (other.CompareTag("TruckBed")) {

            BoxAmount.AmountOfBoxesInBed += 1;


        }

    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("TruckBed"))
        {
            BoxAmount.AmountOfBoxesInBed -= 1;
            


            BoxAmount.BoxesInBedChange();

            // A box that leaves the bed is removed after the count is lowered and the lose check
            // has run.
            Destroy(gameObject);
            

        }

        

    }

    



}
