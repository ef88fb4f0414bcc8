/*
 * UI button hooks that hide or show the assigned canvas through its enabled flag, and deactivate
 * the vehicle-select panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasDisable : MonoBehaviour {
    public Canvas canvas;

    public GameObject VSelectPanel;

    public void Disable()
    {
        canvas.enabled = false;
    }
    public void PanelDisable()
    {
        VSelectPanel.SetActive(false);
    }

    public void Enable()
    {
        canvas.enabled = true;
    }
}
