// Stand-in for TextMesh Pro, which no registry serves: only the members that the scripts in src/
// call.
using UnityEngine;

namespace TMPro
{
    public abstract class TMP_InputValidator : ScriptableObject
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }

    public class TMP_Dropdown
    {
        public int value { get; set; }
    }

    public class TextMeshProUGUI
    {
        public string text { get; set; }
    }
}
