/*
 * Turns semitone numbers into note spellings, paints a note button in a fixed colour for some
 * spellings, respells notes of the chromatic scale and builds sound resource paths for the modal
 * scales. ArmPref(int, string) first spells the note from the semitone, alterations and alternos.
 * It then switches on that spelling to recolour one of TButton, EButton, RButton, OButton, YButton
 * or UButton, keeping the RGB values in the shared _color1 to _color3 fields.
 * Set_cromatic_scale_first_semitone and ArmPref_Cromatic_Scale_note hold the rules for the first
 * semitone and for respelling names in the chromatic scale. ArmPref_17 maps a scale constant, a
 * number and a string position to a path such as Solo3/<scale>_..._<s>.
 */
using System;
using System.Reflection.Emit;
using System.Security.Cryptography;
using Color = Microsoft.Maui.Graphics.Color;

namespace DorveMex;
public partial class MainPage : ContentPage
{
    /// <summary>
    /// Works in two steps: spell the note, then colour a button from the spelling. When alterations
    /// is on, the accidental comes from the alternos field; otherwise it comes from preferencia.
    /// Trace: semiton E with alterations off and preferencia ♭ spells E♭, so OButton gets the E♭
    /// colour while Background is on. Side effects: every recolour overwrites the _color fields,
    /// and alternos is reset to # for Ds, Gs and As, which are always spelled E♭, A♭ and B♭.
    /// </summary>
    public void ArmPref(int semiton, string preferencia)
    {
        string prefe = "";
        switch (semiton)
        {
            // C and Cs both spell as C plus the suffix, so they reach the same colour case; with
            // alternos # the name is C#, which recolours TButton.
            case C:
                {
                    if (alterations)
                    {
                        prefe = "C" + alternos;
                    }
                    else
                    {
                        prefe = "C" + preferencia;
                    }
                    break;
                }
            // Same spelling as C: for C and Cs the result depends only on the suffix.
            case Cs:
                {
                    if (alterations)
                    {
                        prefe = "C" + alternos;
                    }
                    else
                    {
                        prefe = "C" + preferencia;
                    }
                    break;
                }
            case D:
                {
                    if (alterations)
                    {
                        prefe = "D" + alternos;
                    }
                    else
                    {
                        prefe = "D" + preferencia;
                    }
                    break;
                }
            // Ds is always spelled E♭, whatever the flags. With alterations on, it also sets the
            // shared alternos to #, which every later reader of alternos sees.
            case Ds:
                {
                    if (alterations)
                    {
                        prefe = "E" + "♭";
                        alternos = "#";
                    }
                    else
                    {
                        prefe = "E" + "♭";
                    }
                    break;
                }
            case E:
                {
                    if (alterations)
                    {
                        prefe = "E" + alternos;
                    }
                    else
                    {
                        prefe = "E" + preferencia;
                    }
                    break;
                }
            case F:
                {
                    if (alterations)
                    {
                        prefe = "F" + alternos;
                    }
                    else
                    {
                        prefe = "F" + preferencia;
                    }
                    break;
                }
            // Fs spells like F, as F plus the suffix.
            case Fs:
                {
                    if (alterations)
                    {
                        prefe = "F" + alternos;
                    }
                    else
                    {
                        prefe = "F" + preferencia;
                    }
                    break;
                }
            case G:
                {
                    if (alterations)
                    {
                        prefe = "G" + alternos;
                    }
                    else
                    {
                        prefe = "G" + preferencia;
                    }
                    break;
                }
            // Gs is always spelled A♭; like Ds, with alterations on it resets alternos to #.
            case Gs:
                {
                    if (alterations)
                    {
                        prefe = "A" + "♭";
                        alternos = "#";
                    }
                    else
                    {
                        prefe = "A" + "♭";
                    }
                    break;
                }
            case A:
                {
                    if (alterations)
                    {
                        prefe = "A" + alternos;
                    }
                    else
                    {
                        prefe = "A" + preferencia;
                    }
                    break;
                }
            // As is always spelled B♭ and, with alterations on, resets alternos to #.
            case As:
                {
                    if (alterations)
                    {
                        prefe = "B" + "♭";
                        alternos = "#";
                    }
                    else
                    {
                        prefe = "B" + "♭";
                    }
                    break;
                }
            case B:
                {
                    if (alterations)
                    {
                        prefe = "B" + alternos;
                    }
                    else
                    {
                        prefe = "B" + preferencia;
                    }
                    break;
                }
            // An unknown semitone leaves the spelling empty, which falls to the default colour
            // case below.
            default:
                {
                    break;
                }
        }
        // Recolours a button for the listed spellings while Background is on; B# is applied
        // whether or not it is on. Several spellings share a button (OButton for E♭, A♭, B♭ and
        // the default; YButton for F♭, F# and A#), so the last call decides that button's colour.
        switch (prefe)
        {
            case "C♭":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0xFF;
                        _color2 = 0x14;
                        _color3 = 0;
                        TButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                    }
                    break;
                }
            // The break inside the if and the one after it end the same case; either way the
            // switch is left.
            case "C#":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0xFF;
                        _color2 = 94;
                        _color3 = 0;
                        TButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "D♭":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0x54;
                        _color2 = 0xFF;
                        _color3 = 0x38;
                        EButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "D#":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0x39;
                        _color2 = 0xB4;
                        _color3 = 0xFF;
                        RButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "E♭":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0x3B;
                        _color2 = 0xFF;
                        _color3 = 0x19;
                        OButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "F♭":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0xFF;
                        _color2 = 0xD6;
                        _color3 = 0;
                        YButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "F#":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0xFF;
                        _color2 = 0x29;
                        _color3 = 0;
                        YButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "G♭":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0x20;
                        _color2 = 0xff;
                        _color3 = 0x29;
                        UButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "G#":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0x6f;
                        _color2 = 0x2F;
                        _color3 = 0xff;
                        UButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "A♭":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0x20;
                        _color2 = 0xff;
                        _color3 = 0xC3;
                        OButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "A#":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0x5D;
                        _color2 = 0x22;
                        _color3 = 0xFF;
                        YButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            case "B♭":
                {
                    if (Background.isOn())
                    {
                        _color1 = 0x1f;
                        _color2 = 0xbe;
                        _color3 = 0xff;
                        OButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                        break;
                    }
                    break;
                }
            // B# is the one case not gated by Background.isOn(), and its colour follows
            // Background.B4f1 to B4f3. Red is 255 minus B4f1, green is (int)(255 × 0.66) = 168
            // minus B4f3, and blue is B4f2.
            case "B#":
                {
                    TButton.BackgroundColor = Color.FromRgb(255 - Background.B4f1, (int)(255 * 0.66) - Background.B4f3, 0 + Background.B4f2);
                    break;
                }

            // Any spelling not listed, such as C or E with an empty suffix, recolours OButton with
            // the default values while Background is on.
            default:
                {
                    if (Background.isOn())
                    {
                        _color1 = 0xff;
                        _color2 = 0;
                        _color3 = 0;
                        OButton.BackgroundColor = Color.FromRgb(_color1, _color2, _color3);
                    }
                    break;
                }

        }
    }

    /// <summary>
    /// Returns preferencia for each of the twelve semitone constants, whatever alter holds; C with
    /// alter FIXED and an empty preferencia also returns the empty string. Any other semitone
    /// returns an empty string.
    /// </summary>
    public string ArmPref(int semiton, string preferencia, string alter)
    {
        string tonos = "";
        switch (semiton)
        {
            case C:
                {
                    if (alter == FIXED)
                    {
                        if (preferencia == "")
                        {
                            tonos = "";
                        }
                        else
                        {
                            tonos = preferencia;
                        }
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case Cs:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case D:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case Ds:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case E:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case F:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case Fs:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case G:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case Gs:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case A:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case As:
                {

                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            case B:
                {
                    if (alter == FIXED)
                    {
                        tonos = preferencia;
                    }
                    else
                    {
                        tonos = preferencia;
                    }
                    break;
                }
            default:
                {
                    break;
                }
        }
        return tonos;
    }

    /// <summary>
    /// Sets _firstsemitone from the root name and alternos; every path assigns it and returns.
    /// Outside the chromatic scale, DOs gives true only with alternos b, SIs gives true unless
    /// alternos is #, and any other root gives false. In the chromatic scale, DOs gives true and
    /// every other root gives false.
    /// </summary>
    void Set_cromatic_scale_first_semitone(String root, String ActiveScale)
    {
        if (ActiveScale != CHROMATIC_SCALE)
        {
            switch (root)
            {
                case "DOs":
                    {
                        // Only the plain letter b counts here; any other alternos value, #
                        // included, gives false.
                        switch (alternos)
                        {
                            case "b":
                                {
                                    _firstsemitone = true;
                                    return;
                                }
                            default:
                                {
                                    _firstsemitone = false;
                                    return;
                                }
                        }
                    }
                case "SIs":
                    {
                        // For SIs the test is reversed: only # gives false, so b or an empty
                        // alternos gives true.
                        switch (alternos)
                        {
                            case "#":
                                {
                                    _firstsemitone = false;
                                    return;
                                }
                            default:
                                {
                                    _firstsemitone = true;
                                    return;
                                }
                        }
                    }

                default:
                    {
                        _firstsemitone = false;
                        return;
                    }
            }
        }
        else
        {
            // In the chromatic scale alternos is ignored.
            switch (root)
            {
                case "DOs":
                    {
                        _firstsemitone = true;
                        return;
                    }
                case "SIs":
                    {
                        _firstsemitone = false;
                        return;
                    }

                default:
                    {
                        _firstsemitone = false;
                        return;
                    }
            }
        }
    }

    /// <summary>
    /// >> Ajustador de cromatismo, <<
    /// Ajusta el nombre de una nota de la escala cromática según la 
    /// preferencia, las alteraciones y la escala activa.
    /// </summary>

    String ArmPref_Cromatic_Scale_note(int note_in_interval, String preferencia, String alternos, String scale)
    {
        // The rules below run in order, and none of their outputs matches a later rule, so each
        // input is rewritten at most once before the position switch. The parameter alternos hides
        // the field of the same name. In the switch, only the values ♭ and # change the result; b
        // or ♯ leave the earlier result in place.
        String local_note_acum_pref = preferencia;
        // Implementado con el fin de evitar un sharp no resuelto en la escala decatónica

        if (DOsSemitone && preferencia == "")
        {       // Last note of the diatonic scale was DO# with no choice B# for Cromatic Scale
            // With DOsSemitone set and no preference, the name becomes B♯; for example, note 3,
            // preferencia empty and scale major returns B♯, because position 3 has no override
            // below.
            local_note_acum_pref = "B♯";
        }
        if (DOsSemitone && preferencia == "B#")
        {       // Last note of the diatonic scale was DO# before and after to refer in the Cromatic Scale
            // With B# as the preference, the name becomes A✘. The ✘ rule further down tests only
            // the lone symbol, so A✘ is kept.
            local_note_acum_pref = "A✘";
        }
        // A lone sharp sign, either the ASCII # or ♯, becomes B♯.
        if (local_note_acum_pref == "#" || local_note_acum_pref == "♯")
        {  // No more #
            local_note_acum_pref = "B♯";
        }
        // A lone ✘ becomes an empty name; both operands test the same character.
        if (local_note_acum_pref == "✘" || local_note_acum_pref == "✘")
        {  // No B✘ but A✘, etc
            local_note_acum_pref = "";
        }
        // A lone ♭ or E♭ becomes D♯; the next rule turns a lone b or B♭ into A♯.
        if (local_note_acum_pref == "♭" || local_note_acum_pref == "E" + "♭")
        {  // No more bemol
            local_note_acum_pref = "D♯";
        }
        if (local_note_acum_pref == "b" || local_note_acum_pref == "B" + "♭")
        {     // No more bemol
            local_note_acum_pref = "A♯";
        }
        // C♭ here, and C𝄫 in the next rule, are both respelled B♯.
        if (local_note_acum_pref == "C♭")
        {   // No such C♭ and other absurdities as C𝄫
            local_note_acum_pref = "B♯";
        }
        if (local_note_acum_pref == "C𝄫")
        {
            local_note_acum_pref = "B♯";
        }
        // When alternos is ♭ or #, positions 6 and 11 override everything above. Position 6 gives
        // G♯ for ♭ and F♭ for # in either scale. Position 11 gives D♯ or E♭ in minor, and A♯ or B♭
        // otherwise. Example: position 11, alternos ♭ and scale minor return D♯, whatever
        // preferencia was.
        switch (scale)
        {
            case "minor":
                {
                    switch (note_in_interval)
                    {
                        case 6:
                            {
                                if (alternos == "♭")
                                {
                                    local_note_acum_pref = "G♯";
                                }
                                if (alternos == "#") 
                                {
                                    local_note_acum_pref = "F♭"; 
                                }
                                break;
                            }
                        case 11:    // Nuevo semitono
                            {
                                if (alternos == "♭") 
                                { 
                                    local_note_acum_pref = "D♯"; 
                                }
                                if (alternos == "#") 
                                { 
                                    local_note_acum_pref = "E♭"; 
                                }
                                break;
                            }
                    }
                    break;
                }
            default:
                {
                    switch (note_in_interval)
                    {
                        case 6:
                            {
                                if (alternos == "♭") 
                                { 
                                    local_note_acum_pref = "G♯"; 
                                }
                                if (alternos == "#") 
                                { 
                                    local_note_acum_pref = "F♭"; 
                                }
                                break;
                            }
                        case 11:    // Nuevo semitono
                            {
                                if (alternos == "♭") 
                                { 
                                    local_note_acum_pref = "A♯"; 
                                }
                                if (alternos == "#") 
                                { 
                                    local_note_acum_pref = "B♭"; 
                                }
                                break;
                            }
                    }
                    break;
                }
        }
        return local_note_acum_pref;
    }
    /// <summary>
    /// Builds a sound path from a scale constant, a number s and a string position p. Positions n1
    /// to n6 give the folders Solo1 to Solo6, followed by the scale, inputBool(true) and s, and the
    /// _17 scales add _A at the end. For any other p, most scales fall back to Solo0 with _all_ in
    /// place of the inputBool part. Example: DORIAN_17 with p = n2 and s = 4 gives Solo2/ + the
    /// scale + _ + inputBool(true) + _4_A.
    /// </summary>
    String ArmPref_17(int s, String escala, e_type p)
    {
        switch (escala)
        {
            case DORIAN_17:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        default:
                            {
                                // Solo0 fallback for the _17 scales: _all_ replaces the inputBool
                                // part, and _A stays.
                                return "Solo0/" + escala + "_all_" + s.ToString() + "_A";
                            }
                    }
                }
            // The _16 variant uses the same folders but adds no _A suffix.
            case DORIAN_16:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        default:
                            {
                                // DORIAN_16 keeps the inputBool part in its Solo0 fallback instead
                                // of using _all_.
                                return "Solo0/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                    }
                }
            case PHRYGIAN_17:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        default:
                            {
                                return "Solo0/" + escala + "_all_" + s.ToString() + "_A";
                            }
                    }
                }
            case PHRYGIAN_16:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        default:
                            {
                                // The PHRYGIAN_16 fallback also keeps the inputBool part.
                                return "Solo0/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                    }
                }
            case LYDIAN_17:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        default:
                            {
                                return "Solo0/" + escala + "_all_" + s.ToString() + "_A";
                            }
                    }
                }
            case LYDIAN_16:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        default:
                            {
                                // Like some other _16 defaults, this one uses "_all_" without
                                // "_A".
                                return "Solo0/" + escala + "_all_" + s.ToString();
                            }
                    }
                }
            case MIXOLYDIAN_17:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        default:
                            {
                                return "Solo0/" + escala + "_all_" + s.ToString() + "_A";
                            }
                    }
                }
            case MIXOLYDIAN_16:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        default:
                            {
                                return "Solo0/" + escala + "_all_" + s.ToString();
                            }
                    }
                }
            case AEOLIAN_17:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        default:
                            {
                                return "Solo0/" + escala + "_all_" + s.ToString() + "_A";
                            }
                    }
                }
            case AEOLIAN_16:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        default:
                            {
                                return "Solo0/" + escala + "_all_" + s.ToString();
                            }
                    }
                }
            // For n1 to n6, ULTFRYGIAN_17 writes the literal text Ultfrygian into the path instead
            // of the escala value, while its Solo0 fallback uses escala.
            case ULTFRYGIAN_17:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/Ultfrygian_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n2:
                            {
                                return "Solo2/Ultfrygian_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n3:
                            {
                                return "Solo3/Ultfrygian_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n4:
                            {
                                return "Solo4/Ultfrygian_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n5:
                            {
                                return "Solo5/Ultfrygian_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n6:
                            {
                                return "Solo6/Ultfrygian_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        default:
                            {
                                return "Solo0/" + escala + "_all_" + s.ToString() + "_A";
                            }
                    }
                }
            case ULTFRYGIAN_16:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        default:
                            {
                                // The ULTFRYGIAN_16 fallback keeps inputBool, like DORIAN_16 and
                                // PHRYGIAN_16.
                                return "Solo0/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                    }
                }
            case ALTERED_17:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString() + "_A";
                            }
                        default:
                            {
                                return "Solo0/" + escala + "_all_" + s.ToString() + "_A";
                            }
                    }
                }
            case ALTERED_16:
                {
                    switch (p)
                    {
                        case n1:
                            {
                                return "Solo1/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n2:
                            {
                                return "Solo2/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n3:
                            {
                                return "Solo3/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n4:
                            {
                                return "Solo4/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n5:
                            {
                                return "Solo5/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        case n6:
                            {
                                return "Solo6/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                        default:
                            {
                                // The ALTERED_16 fallback keeps inputBool too.
                                return "Solo0/" + escala + "_" + inputBool(true) + "_" + s.ToString();
                            }
                    }
                }
        }
        // A scale with no case above gets only the scale and s joined by an underscore, with no
        // Solo folder.
        return escala + "_" + s.ToString();
    }
}
