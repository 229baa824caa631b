// Stand-in for Unity's UI package (UnityEngine.UI): the widgets' state, with no drawing.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public FontStyle fontStyle;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Outline : Behaviour
    {
        public Color effectColor;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        public float value;
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class InputField : Selectable
    {
        public string text = "";
    }

    public class ScrollRect : Behaviour { }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
            public OptionData(string text) { this.text = text; }
        }

        int escolha;
        public List<OptionData> options = new List<OptionData>();
        public Text captionText;

        /// <summary>Picking an option shows its text in the caption; adding options does not.</summary>
        public int value
        {
            get { return escolha; }
            set
            {
                // The value is stored without clamping or notifying listeners. Unity's Dropdown
                // clamps it to the options and raises onValueChanged.
                escolha = value;
                if (captionText != null && value >= 0 && value < options.Count) captionText.text = options[value].text;
            }
        }
    }
}
