/*
 * Builds two flag strings and stores them on the page. URImaster is "prices" followed by ! or *
 * for the first flag and then _ or ! for each of the seven others, so all-false flags give
 * prices!_______. URIdevice starts with alwaysleave_ and ! or *, followed by underscore slots and
 * the stored user name in double quotes.
 */
using DorveMex.Resources.Lang;
using System.Dynamic;

namespace DorveMex.Services;

public partial class SenderService
{
    public void Organize_URIimage_change(MainPage pagina)
    {
        pagina.URImaster = Contructor_URImaster(Giveawayfree, mainpageprintSilenceConditioner, mainpageprintOnScree, mainpagealterations,
        mainpagealternosbool, mainpagealterationsOnScreeLeave, mainpagealternosbool, mainpagealternosbool);
        pagina.URIdevice = Constructor_URIDevice(mainpageprintOnScreeLeave);
    }

    String Contructor_URImaster(bool a, bool b, bool c, bool d, bool e, bool f, bool g, bool h)
    {
        string cadena = "prices";
        if (a == false) { cadena += "!"; } else { cadena += "*"; }

        if (b == false) { cadena += "_"; } else { cadena += "!"; }
        if (c == false) { cadena += "_"; } else { cadena += "!"; }
        if (d == false) { cadena += "_"; } else { cadena += "!"; }
        if (e == false) { cadena += "_"; } else { cadena += "!"; }
        if (f == false) { cadena += "_"; } else { cadena += "!"; }
        if (g == false) { cadena += "_"; } else { cadena += "!"; }
        if (h == false) { cadena += "_"; } else { cadena += "!"; }

        return cadena;
    }

    String Constructor_URIDevice(bool a)
    {
        string cadena;
        if (a == false)
        {
            cadena = "alwaysleave_!";
        }
        else
        {
            cadena = "alwaysleave_*";
        }

        cadena += "_"; // always_
        cadena += "_"; // colorpref_
        cadena += "_"; // freq_
        cadena += "_"; // intro_circle_
        cadena += "_"; // master_bool_
        cadena += "_"; // ok_color_
        // The name comes from Preferences under USER_COMPOSITE_NAME, with Musician as the default,
        // and is wrapped in double quotes.
        cadena += "_\"" +
            Preferences.Default.Get(USER_COMPOSITE_NAME,
            "Musician") + "\""; // user_name_
        cadena += "_"; // intro_preferences_
        cadena += "_"; // password_
        cadena += "_"; // scale_
        cadena += "_"; // adjust_
        return cadena;
    }
}
