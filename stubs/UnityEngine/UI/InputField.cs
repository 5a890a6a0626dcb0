// Stand-in for Unity's UnityEngine.UI.InputField: the text, its limit and content type, and the change and
// end-of-edit listeners. Text set from code or typed goes through the content type's character check and the
// character limit, as in Unity; a change raises onValueChanged. Tests type with TypeText and finish with EndEdit.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : Selectable
    {
        public enum ContentType
        {
            IntegerNumber = 2,
            Alphanumeric = 4,
        }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        private readonly OnChangeEvent changed = new OnChangeEvent();
        private readonly SubmitEvent endEdit = new SubmitEvent();
        private string value = string.Empty;
        private int limit;

        public OnChangeEvent onValueChanged
        {
            get { return changed; }
        }

        public SubmitEvent onEndEdit
        {
            get { return endEdit; }
        }

        public ContentType contentType { get; set; }

        /// <summary>Most characters the text may hold; 0 for no limit.</summary>
        public int characterLimit
        {
            get { return limit; }
            set { limit = Math.Max(0, value); }
        }

        /// <summary>True between ActivateInputField and EndEdit (the keyboard is up).</summary>
        internal bool isEditing { get; private set; }

        public string text
        {
            get { return value; }
            set { SetText(TypedText.Filter(string.Empty, value, limit, Validate)); }
        }

        public void ActivateInputField()
        {
            isEditing = true;
        }

        /// <summary>Test entry: types each character at the end of the text as the player would.</summary>
        internal void TypeText(string typed)
        {
            foreach (char c in typed)
            {
                SetText(TypedText.Filter(value, c.ToString(), limit, Validate));
            }
        }

        /// <summary>Test entry: the player closes the keyboard; onEndEdit gets the text.</summary>
        internal void EndEdit()
        {
            isEditing = false;
            endEdit.Invoke(value);
        }

        private void SetText(string newText)
        {
            if (newText == value)
            {
                return;
            }
            value = newText;
            changed.Invoke(value);
        }

        private char Validate(string current, int index, char c)
        {
            switch (contentType)
            {
                case ContentType.IntegerNumber:
                    bool digit = c >= '0' && c <= '9';
                    bool leadingMinus = c == '-' && index == 0 && !current.Contains('-');
                    return digit || leadingMinus ? c : '\0';
                case ContentType.Alphanumeric:
                    bool letter = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
                    return letter || (c >= '0' && c <= '9') ? c : '\0';
                default:
                    return c;
            }
        }
    }

    /// <summary>How an input field takes characters: one by one at the end, none past the limit, each passed
    /// to the validator, whose '\0' answer drops it.</summary>
    internal static class TypedText
    {
        internal static string Filter(string current, string added, int characterLimit, Func<string, int, char, char> validate)
        {
            string result = current ?? string.Empty;
            if (added == null)
            {
                return result;
            }
            foreach (char c in added)
            {
                if (characterLimit > 0 && result.Length >= characterLimit)
                {
                    break;
                }
                char accepted = validate == null ? c : validate(result, result.Length, c);
                if (accepted != '\0')
                {
                    result += accepted;
                }
            }
            return result;
        }
    }
}
