// Stand-in for Unity's UnityEngine.UI.Dropdown: the option list and the chosen index. Like Unity, setting
// value does nothing while there are no options, and otherwise clamps it to the options' range.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text { get; set; }
        }

        private readonly List<OptionData> optionList = new List<OptionData>();
        private int chosen;

        public List<OptionData> options
        {
            get { return optionList; }
        }

        public int value
        {
            get { return chosen; }
            set
            {
                if (optionList.Count == 0)
                {
                    return;
                }
                chosen = Mathf.Clamp(value, 0, optionList.Count - 1);
            }
        }
    }
}
