/*
 * Tints the six vehicle preview images and the shared vehicle material with one colour built from
 * the red, green and blue sliders. Start applies the sliders' initial values, and SliderChange
 * repeats the same work each time it is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColourSliders : MonoBehaviour {

    //change vehicle options colour
    public Image splatImg;
    public Image semiImg;
    public Image miniImg;
    public Image rvImg;
    public Image limoImg;
    public Image thewingImg;

    //all
    public Slider SliderRed;
    public Slider SliderGreen;
    public Slider SliderBlue;

    public Material VehicleMaterial;

    public void Start()
    {
        // Slider values become the 0 to 1 colour channels directly, with full alpha; e.g. 1, 0.5,
        // 0 gives orange.
        splatImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        semiImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        miniImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        rvImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        limoImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        thewingImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);

        // Changing the material recolours every renderer that shares it, not just the preview.
        VehicleMaterial.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
    }
    public void SliderChange()
    {
        splatImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        semiImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        miniImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        rvImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        limoImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
        thewingImg.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);

        VehicleMaterial.color = new Color(SliderRed.value, SliderGreen.value, SliderBlue.value);
    }
}
