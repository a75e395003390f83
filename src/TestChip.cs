/*
 * Takes a series of screenshots, one per localisation language, by stepping through eighteen
 * languages on a timer. Start applies the first language and schedules Snap one second later. Each
 * Snap re-applies the language for language_index through Lambchobs, captures the screen to a file
 * named from sasa, the language code and say, then advances the index and schedules itself again
 * two seconds later. Click is a separate manual capture that numbers its files from an
 * incrementing counter. Lambchobs needs an I2 Localization SetLanguage component on the same
 * GameObject.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using I2.Loc;

public class TestChip : MonoBehaviour
{

    /// <summary>
    /// Prefix placed at the front of each file name built by Snap.
    /// </summary>
    public string sasa;
    /// <summary>
    /// Set in the inspector or by Saying; it forms the start of Click's file names and the end of
    /// Snap's, just before the extension.
    /// </summary>
    public string say;
    /// <summary>
    /// Counter for Click's file numbers; Saying also reads and resets it.
    /// </summary>
    private int picnum;
    private string picn;
    private string file_name;
    private string end;
    /// <summary>
    /// Five objects, of which Saying shows exactly one at a time.
    /// </summary>
    public GameObject s, ss, sss, ssss, sssss;
    /// <summary>
    /// Position in the language sequence, from 0 to 17; Snap stops capturing once it reaches 18.
    /// </summary>
    private int language_index;
    /// <summary>
    /// Short language code from Lambchobs, placed in the middle of Snap's file names.
    /// </summary>
    private string languagetype;

    // Start is called before the first frame update
    void Start()
    {
        picnum = 0;
        language_index = 0;
        // Applies language 0 at once, so the scene has a second to refresh its text before the
        // first capture.
        Lambchobs();
        Invoke("Snap",1f);
    }

    void Lackk()
    {
        
    }
    
    /// <summary>
    /// Each call writes the next numbered file; with say "S", the first two calls write "S1.png"
    /// and "S2.png".
    /// </summary>
    public void Click()
    {
        picnum++;
        // Concatenating with an empty string turns the counter into text.
        picn = string.Empty + picnum;
        end = ".png";
        file_name = say + picn + end;
        
        ScreenCapture.CaptureScreenshot(file_name);
    }

    void Clacking()
    {
        Snap();
    }

    /// <summary>
    /// Re-applying the language here is safe on the first call, because Start already applied index
    /// 0. Example: index 3 gives sasa + "DUT" + say + ".png". The index only increases after a
    /// capture, so the file name and the applied language always match.
    /// </summary>
    void Snap()
    {
        end = ".png";
        Lambchobs();
        file_name = sasa + languagetype + say + end;
        // Captures for indices 0 to 17, one per language. At 18 nothing is captured or
        // rescheduled, which ends the chain.
        if (language_index < 18)
        {
            ScreenCapture.CaptureScreenshot(file_name);
            language_index++;
            // The two-second gap gives the next language time to show before its capture.
            Invoke("Snap",2f);
        }
    }

    /// <summary>
    /// Values 1 to 5 of picnum each select one of the five objects and a matching say prefix.
    /// Values 3 and 5 set picnum back to 0, and 5 also moves on to the next language.
    /// </summary>
    void Saying()
    {
        if (picnum == 1)
        {
            say = "S";
            s.SetActive(true);
            ss.SetActive(false);
            sss.SetActive(false);
            ssss.SetActive(false);
            sssss.SetActive(false);
        }
        if (picnum == 2)
        {
            say = "SS";
            s.SetActive(false);
            ss.SetActive(true);
            sss.SetActive(false);
            ssss.SetActive(false);
            sssss.SetActive(false);
        }
        if (picnum == 3)
        {
            say = "SSS";
            s.SetActive(false);
            ss.SetActive(false);
            sss.SetActive(true);
            ssss.SetActive(false);
            sssss.SetActive(false);
            picnum = 0;
        }
        if (picnum == 4)
        {
            say = "SSSS";
            s.SetActive(false);
            ss.SetActive(false);
            sss.SetActive(false);
            ssss.SetActive(true);
            sssss.SetActive(false);
        }
        if (picnum == 5)
        {
            say = "SSSSS";
            s.SetActive(false);
            ss.SetActive(false);
            sss.SetActive(false);
            ssss.SetActive(false);
            sssss.SetActive(true);
            language_index++;
            picnum = 0;
        }
    }

    /// <summary>
    /// Maps language_index to a short code and an I2 language name, then applies it through the
    /// SetLanguage component. An index outside 0 to 17 matches no branch, so the previous language
    /// and code stay in place.
    /// </summary>
    void Lambchobs()
    {
        if (language_index == 0)
        {
            languagetype = "AR";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Arabic";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 1)
        {
            languagetype = "CHS";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Chinese (Simplified)";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 2)
        {
            languagetype = "CHT";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Chinese (Traditional)";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 3)
        {
            languagetype = "DUT";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Dutch";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 4)
        {
            languagetype = "TUR";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Turkish";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 5)
        {
            languagetype = "FIL";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Filipino";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 6)
        {
            languagetype = "FRE";
            GetComponent<I2.Loc.SetLanguage>()._Language = "French";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 7)
        {
            languagetype = "GER";
            GetComponent<I2.Loc.SetLanguage>()._Language = "German";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 8)
        {
            languagetype = "HIN";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Hindi";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 9)
        {
            languagetype = "ITA";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Italian";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 10)
        {
            languagetype = "JAP";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Japanese";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 11)
        {
            languagetype = "KOR";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Korean";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 12)
        {
            languagetype = "MAL";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Malay";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 13)
        {
            languagetype = "POL";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Polish";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 14)
        {
            languagetype = "POR";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Portuguese";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 15)
        {
            languagetype = "RUS";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Russian";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 16)
        {
            languagetype = "SPA";
            GetComponent<I2.Loc.SetLanguage>()._Language = "Spanish";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
        
        if (language_index == 17)
        {
            languagetype = "ENG";
            GetComponent<I2.Loc.SetLanguage>()._Language = "English";
            GetComponent<I2.Loc.SetLanguage>().ApplyLanguage();
        }
    }
}
