// Stand-in for the I2 Localization plug-in (not rebuilt): no translation table is shipped, so a term shows as
// itself in the Text beside it; applying a language keeps its name and sets every live term again.
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        // The kept value: the language last applied.
        public static string CurrentLanguage { get; set; } = "English";
    }

    public class Localize : MonoBehaviour
    {
        public string Term { get; private set; }

        public void SetTerm(string term)
        {
            Term = term;
            Text text = GetComponent<Text>();
            if (text != null) text.text = term;
        }
    }

    public class SetLanguage : MonoBehaviour
    {
        public string _Language;

        public void ApplyLanguage()
        {
            LocalizationManager.CurrentLanguage = _Language;
            foreach (GameObject go in Engine.Objects)
            {
                Localize localize = go.GetComponent<Localize>();
                if (localize != null && localize.Term != null) localize.SetTerm(localize.Term);
            }
        }
    }
}
