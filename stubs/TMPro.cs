// A plain stand-in for TextMeshPro, not TextMeshPro: a text that holds a string and nothing more.
using System.Globalization;
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Object
    {
        public string text = "";

        public void SetText(string sourceText) => text = sourceText;

        /// <summary>
        /// Puts the number where "{0}" stands: "- {0} HEALTH -" with 3 gives "- 3 HEALTH -".
        /// </summary>
        public void SetText(string sourceText, float arg0) =>
            text = sourceText.Replace("{0}", arg0.ToString(CultureInfo.InvariantCulture));
    }
}
