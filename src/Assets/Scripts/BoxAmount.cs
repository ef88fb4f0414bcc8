/*
 * Keeps the delivery game's shared progress in static fields: credits, boxes delivered this level,
 * boxes in the truck bed, and the current and highest level. Start finds the credit label and the
 * lose canvas by tag, and the static methods rely on both. BoxTrigger drives it: each delivery
 * bumps boxes and calls CallNewLevel, and each bed exit lowers AmountOfBoxesInBed and calls
 * BoxesInBedChange.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoxAmount : MonoBehaviour
{

    public Canvas gameCanvas;
    public Canvas titleCanvas;
    public static GameObject LoserCanvas;
    public static Text uitext;
    /// <summary>
    /// Boxes delivered on the current level; CallNewLevel advances only once this passes 2, and
    /// then resets it to 0.
    /// </summary>
    public static int boxes = 0;
    public static bool checkpointLevel = false;

    public static int LevelToLoad = 1;
    public static int maxLev = 1;

    public static bool lvlMoved = false;

    public static Slider sizeSlider;

    public static int money = 0;

    public static int AmountOfBoxesInBed = 0;

    public void Start()
    {

        uitext = GameObject.FindWithTag("MoneyText").GetComponent<Text>();

        LoserCanvas = GameObject.FindWithTag("LoserCanvasTag");


        // The bonus suffix appears only when Drive.pro is positive; with pro 2 the label ends in "
        // (+6/delivery)".
        if (Drive.pro == 0) {
            uitext.text = "Credits: " + money;
        }
        else
        if (Drive.pro > 0) {

            uitext.text = "Credits: " + money + " (+" + (3 * Drive.pro) + "/delivery)";

        }

        if (money <= 0) {
            money = 0;
        }

    }

    public static void BoxesInBedChange()
    {
        // Zero or fewer boxes left in the bed ends the run: the lose canvas shows and
        // Time.timeScale 0 freezes physics and time-scaled motion.
        if (AmountOfBoxesInBed <= 0)
        {
            
            LoserCanvas.GetComponent<Canvas>().enabled = true;
            Time.timeScale = 0f;

        }
    }


   

    

    public static void CallNewLevel()
    {
        // Needs at least three deliveries, since each finish trigger adds one before calling here.
        if (boxes > 2)
        {
            sizeSlider = GameObject.FindWithTag("ScaleSlider").GetComponent<Slider>();

            GameObject Vehic = GameObject.FindGameObjectWithTag("PlayerVehicle");
            GameObject Bag = GameObject.FindGameObjectWithTag("Bags");



            if (Drive.pro == 0)
            {
                uitext.text = "Credits: " + money;
            }
            else
            if (Drive.pro > 0)
            {

                uitext.text = "Credits: " + money + " (+" + (3 * Drive.pro) + "/delivery)";

            }

            if (money <= 0)
            {
                money = 0;
            }

            // Payout is 5 per box plus 3 per pro level, e.g. money 10, boxes 3, pro 2 gives 10 +
            // 15 + 6 = 31.
            money = money + (5 * boxes) + (3 * Drive.pro);

            boxes = 0;

            GameObject fin = GameObject.FindWithTag("Level");

            Destroy(fin);

            LevelToLoad++;


            // maxLev holds the highest level reached, and the SaveAll right after stores the new
            // progress.
            if (LevelToLoad > maxLev) {

                maxLev = LevelToLoad;

            }
            SaveInfo.SaveAll();

            Debug.Log(LevelToLoad);

                Destroy(Bag);

                lvlMoved = true;

                sizeSlider.value = 1;

                Vehic.transform.rotation = new Quaternion(0, 0, 0, 0);
                
                Vehic.transform.localScale = new Vector3(1, 1, 1);


            Vehic.transform.position = new Vector3(12.5f,0, -11);
            Vehic.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);

            Object.Instantiate(Resources.Load("Bags"), SpawnVehicles.bagPosition, Quaternion.identity);
            Bag.transform.rotation = new Quaternion(0, 0, 0, 0);





            // The next level prefab is loaded by name from Resources, e.g. LevelToLoad 2 loads
            // "Level2".
            Object.Instantiate(Resources.Load("Level" + LevelToLoad), new Vector3(0, 0, 0), Quaternion.identity);


            boxes = 0;

            if (Drive.pro == 0)
            {
                uitext.text = "Credits: " + money;
            }
            else
            if (Drive.pro > 0)
            {

                uitext.text = "Credits: " + money + " (+" + (3 * Drive.pro) + "/delivery)";

            }

            if (money <= 0)
            {
                money = 0;
            }

            AmountOfBoxesInBed = 0;

        }

    }



}
