/*
 * Lets the player pick one of three quality levels and marks the active one by colouring its
 * button green and the other two white. Start reads the current level and paints the buttons, and
 * each click handler sets a level and repaints. ColorBlock is a struct, so the three fields are
 * copies taken in Start and must be written back to each button's colors to take effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class GraphicsSetter : MonoBehaviour
{

    public Button LowGFXButton;
    public Button MedGFXButton;
    public Button HighGFXButton;

    private ColorBlock lowColour;
    private ColorBlock medColour;
    private ColorBlock highColour;

    public int currentGfx;
    void Start()
    {
        // Only quality indices 0, 1 and 4 map to buttons; any other level leaves all three with
        // their Inspector colours.
        currentGfx = QualitySettings.GetQualityLevel();

        lowColour = LowGFXButton.colors;
        medColour = MedGFXButton.colors;
        highColour = HighGFXButton.colors;
        if (currentGfx == 0) {

            // Both normal and highlighted colours are set so the green marker stays visible while
            // the pointer hovers.
            lowColour.normalColor = Color.green;
            medColour.normalColor = Color.white;
            highColour.normalColor = Color.white;

            lowColour.highlightedColor = Color.green;
            medColour.highlightedColor = Color.white;
            highColour.highlightedColor = Color.white;

            LowGFXButton.colors = lowColour;
            MedGFXButton.colors = medColour;
            HighGFXButton.colors = highColour;
        }
        else
        if (currentGfx == 1) {

            lowColour.normalColor = Color.white;
            medColour.normalColor = Color.green;
            highColour.normalColor = Color.white;

            lowColour.highlightedColor = Color.white;
            medColour.highlightedColor = Color.green;
            highColour.highlightedColor = Color.white;

            LowGFXButton.colors = lowColour;
            MedGFXButton.colors = medColour;
            HighGFXButton.colors = highColour;
        }
        else
        if (currentGfx == 4)
        {

            lowColour.normalColor = Color.white;
            medColour.normalColor = Color.white;
            highColour.normalColor = Color.green;

            lowColour.highlightedColor = Color.white;
            medColour.highlightedColor = Color.white;
            highColour.highlightedColor = Color.green;

            LowGFXButton.colors = lowColour;
            MedGFXButton.colors = medColour;
            HighGFXButton.colors = highColour;
        }
    }

    /// <summary>
    /// Uses the ColorBlock copies made in Start; before Start runs they hold default values.
    /// </summary>
    public void OnClickLowGFX() {

        // The second argument applies expensive changes, such as anti-aliasing, immediately.
        QualitySettings.SetQualityLevel(0, true);

        lowColour.normalColor = Color.green;
        medColour.normalColor = Color.white;
        highColour.normalColor = Color.white;

        lowColour.highlightedColor = Color.green;
        medColour.highlightedColor = Color.white;
        highColour.highlightedColor = Color.white;

        LowGFXButton.colors = lowColour;
        MedGFXButton.colors = medColour;
        HighGFXButton.colors = highColour;
    }

    public void OnClickMedGFX() {

        QualitySettings.SetQualityLevel(1, true);

        lowColour.normalColor = Color.white;
        medColour.normalColor = Color.green;
        highColour.normalColor = Color.white;

        lowColour.highlightedColor = Color.white;
        medColour.highlightedColor = Color.green;
        highColour.highlightedColor = Color.white;

        LowGFXButton.colors = lowColour;
        MedGFXButton.colors = medColour;
        HighGFXButton.colors = highColour;
    }

    public void OnClickHighGFX() {

        // High maps to quality index 4, the same value Start checks for.
        QualitySettings.SetQualityLevel(4, true);

        lowColour.normalColor = Color.white;
        medColour.normalColor = Color.white;
        highColour.normalColor = Color.green;

        lowColour.highlightedColor = Color.white;
        medColour.highlightedColor = Color.white;
        highColour.highlightedColor = Color.green;

        LowGFXButton.colors = lowColour;
        MedGFXButton.colors = medColour;
        HighGFXButton.colors = highColour;
    }
}
