// Stand-in for TextMesh Pro's TMP_InputField and TMP_InputValidator: the text and its character limit, with
// every character, set from code or typed, passed through onValidateInput ('\0' drops it) as TextMesh Pro does.
// Tests type with TypeText.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        private string value = string.Empty;
        private int limit;

        public OnValidateInput onValidateInput { get; set; }

        /// <summary>Most characters the text may hold; 0 for no limit.</summary>
        public int characterLimit
        {
            get { return limit; }
            set { limit = Math.Max(0, value); }
        }

        public string text
        {
            get { return value; }
            set { this.value = TypedText.Filter(string.Empty, value, limit, Validator()); }
        }

        /// <summary>Test entry: types each character at the end of the text as the player would.</summary>
        internal void TypeText(string typed)
        {
            value = TypedText.Filter(value, typed, limit, Validator());
        }

        private Func<string, int, char, char> Validator()
        {
            OnValidateInput check = onValidateInput;
            return check == null ? null : new Func<string, int, char, char>(check);
        }
    }

    /// <summary>A custom character check an input field can use (the type only; the game never calls it).</summary>
    public abstract class TMP_InputValidator : UnityEngine.Object
    {
    }
}
