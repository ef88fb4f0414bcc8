// A stand-in of Unity for running the scripts here: the UI members that the scripts call, and Unity Ads, which shows no ad.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Color color;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public ColorBlock colors;
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor;

        public override string ToString() => normalColor.ToString();
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // No ad can be shown here: none is finished, unless a test sets another result.
        public static ShowResult result = ShowResult.Failed;

        /// <summary>
        /// Calls back inside Show; Unity Ads waits until the ad closes.
        /// </summary>
        public static void Show(string placementId, ShowOptions showOptions) => showOptions.resultCallback(result);
    }
}
