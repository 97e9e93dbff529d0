using System;
using System.Runtime.CompilerServices;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.Extensions;
using Plugin.Maui.Audio;
using Color = Microsoft.Maui.Graphics.Color;

#if WINDOWS
using Microsoft.UI.Xaml.Media.Animation;
#endif
using DorveMex.Resources.Lang;
using DorveMex.Services;



namespace DorveMex;

public partial class MainPage : ContentPage
{
    // => Encendido de niveles de pregunta o de la pantalla general visuales
    public void PeripheralAciton_Menu_incr()
    {
        Circle_of_Fourth.IsVisible = _EAbility;
        CopaDeQuintos.IsVisible = _EAbility;
        UpdateButtons();
        _start = true;
    }
    public void PeripheralAciton_Menu_Pausa()
    {
        Circle_of_Fourth.IsVisible = false;
        CopaDeQuintos.IsVisible = false;
    }
    public void PeripheralAciton_Menu_test()
    {
    }
    //  => Menu y Configuración visual

    private void PeripheralAction_Mode_changed(object sender, EventArgs e)
    { // Reset del circulo de quintos
        ExitSiganturesCircle();
    }

    // => Response value acquisition

    public void PeripheralAction_Disable_freq()
    {
        Senderservice.SendMessage(this, module_pchange_io, SenderService.DISABLE_FRQ, "");
        Senderservice.SendMessage(this, module_pchange_soundgenerator, SenderService.MARE_MAGNUM, (result, _A_).ToString());
        return;
    }

    // => Seleccion de Frecuencia

    private void PeripheralAction_hz440_clicked(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_pchange_soundgenerator, SenderService.FRQ_HZ_440);
        _A_ = 440; // 440hz
        Preferences.Set("Frecuency", "440");
    }

    private void PeripheralAction_hz438_clicked(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_pchange_soundgenerator, SenderService.FRQ_HZ_438);
        _A_ = 438; // 438 hz
        Preferences.Set("Frecuency", "438");
    }

    private void PeripheralAction_hz443_clicked(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_pchange_soundgenerator, SenderService.FRQ_HZ_443);
        _A_ = 443; // 443 hz
        Preferences.Set("Frecuency", "443");
    }

    // => Instrumentos

    private void PeripheralAction_Guitar_clicked(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_mode, SenderService.ENABLE_FRQ);
        PeripheralAction_Disable_freq();
        _A_ = 443;
        Preferences.Set("Frecuency", "443");
        Senderservice.SendMessage(this, module_pchange_soundgenerator, SenderService.MARE_MAGNUM, (result, _A_).ToString());
    }

    private void PeripheralAction_Carillon_clicked(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_mode, SenderService.ENABLE_FRQ);

        PeripheralAction_Disable_freq();
        _A_ = 440;
        Preferences.Set("Frecuency", "440");
        Senderservice.SendMessage(this, module_pchange_soundgenerator, SenderService.MARE_MAGNUM, (result, _A_).ToString());
    }

    private void PeripheralAction_Violin_clicked(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_mode, SenderService.ENABLE_FRQ);
        PeripheralAction_Disable_freq();
        _A_ = 440;
        Preferences.Set("Frecuency", "440");
        Senderservice.SendMessage(this, module_pchange_soundgenerator, SenderService.MARE_MAGNUM, (result, _A_).ToString());
    }

    // => Seleccion de Flats y Sharps
    private void PeripheralAction_Set_Sharps(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_pchange_alteracion, SenderService.ALTERACIONES, "#");
        Preferences.Set("Alternatives", "sharps");
    }

    private void PeripheralAction_Set_Flats(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_pchange_alteracion, SenderService.ALTERACIONES, "b");
        Preferences.Set("Alternatives", "flats");
    }

    // => Prints ON/OFF

    private void PeripheralAction_Hide_Prints(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_pchange_onofscreen, SenderService.TOUCH_ON_OFF, false);
        Preferences.Set("printing", "off");
    }

    private void PeripheralAction_Show_Prints(object sender, EventArgs e)
    {
        Senderservice.SendMessage(this, module_pchange_onofscreen, SenderService.TOUCH_ON_OFF, true);
        Preferences.Set("printing", "on");
    }

    // => Circle of Fifths Control
    public void PeripheralAction_Show_Fifths(object sender, EventArgs e)
    {
        Preferences.Set("CirclefifthsTouch", "on");
    }

    public void PeripheralAction_Hide_Fifths(object sender, EventArgs e)
    {
        Preferences.Set("CirclefifthsTouch", "off");
    }

    private void PeripheralAction_Set_Freedom(object sender, EventArgs e)
    {
        Preferences.Set("Copa/Círculo de Quintos", "copa");
        CambiarCirculosdeQuintosConCirculosdeQuintos();
    }

    private void PeripheralAction_Set_Circle(object sender, EventArgs e)
    {
        Preferences.Set("Copa/Círculo de Quintos", "círculo");
        CambiarCirculosdeQuintosConSonidos();
    }

    // => Circle Of 5ths Control
    public void PeripheralAction_HideCircleCharm(object sender, EventArgs e)
    {
        double _color1 = 255, _color2 = 0, _color3 = 0;
        _EAbility = false;
        Modo.Text = "";
        Preferences.Set("Mode", "solo");
        CircleCharm.IsEnabled = _EAbility;
        CircleCharm.IsVisible = _EAbility;
        Signatures.IsVisible = !_wasEnabled;
        Mode.IsEnabled = true;
        ExitSiganturesCircle();
        ClearBackground_UI(_color1, _color2, _color3);
        _color1 = 0; _color2 = 0; _color3 = 0;
        FretBoardBackground_UI(_color1, _color2, _color3);
        Circle_of_Fourth.IsVisible = _EAbility;
        CopaDeQuintos.IsVisible = _EAbility;
        QbuttonRow_1.IsVisible = !_EAbility;
        QbuttonRow_2.IsVisible = !_EAbility;
        QbuttonRow_3.IsVisible = !_EAbility;
        QbuttonRow_4.IsVisible = !_EAbility;
        QbuttonRow_5.IsVisible = !_EAbility;
        QbuttonRow_6.IsVisible = !_EAbility;
        QbuttonRow_7.IsVisible = !_EAbility;
        QbuttonRow_8.IsVisible = !_EAbility;
        QbuttonRow_9.IsVisible = !_EAbility;
        QbuttonRow_10.IsVisible = !_EAbility;
        QbuttonRow_11.IsVisible = !_EAbility;
        QbuttonRow_12.IsVisible = !_EAbility;
        CurrentDOisE = false;
        CurrentDOisEText = "";
        _A_ = 440;
        Preferences.Set("Frecuency", "440");
        ClearBackground_UI(_color1, _color2, _color3);
        ExitSiganturesCircle();
        return;
    }
    public void PeripheralAction_OpenCircleCharm(object sender, EventArgs e)
    {
        double _color1 = 255, _color2 = 0, _color3 = 0;
        _EAbility = true;
        Preferences.Set("Mode", "vivo");
        _A_ = 440;
        Preferences.Set("Frecuency", "440");
        Senderservice.SendMessage(this, module_pchange_soundgenerator, SenderService.MARE_MAGNUM, (result, _A_).ToString());
        Senderservice.SendMessage(this, module_pchange_io, SenderService.DISABLE_FRQ, "");
        CircleCharm.IsVisible = _EAbility;
        CircleCharm.IsEnabled = _EAbility;
        Signatures.IsVisible = !_wasEnabled;
        Mode.IsEnabled = true;
        ExitSiganturesCircle();
        ClearBackground_UI(_color1, _color2, _color3);
        _color1 = 0; _color2 = 0; _color3 = 0;
        FretBoardBackground_UI(_color1, _color2, _color3);
        Circle_of_Fourth.IsVisible = _EAbility;
        CopaDeQuintos.IsVisible = _EAbility;
        CurrentDOisE = false;
        CurrentDOisEText = "";
        ClearBackground_UI(_color1, _color2, _color3);
        ExitSiganturesCircle();
        return;
    }

    // => Seleccion de Modo Interno solo (K), de concierto (Eb) o vocal (Ab = UP)

    private void PeripheralAction_Concert(object sender, EventArgs e)
    {
        double _color1 = 255, _color2 = 0, _color3 = 0;
        _wasEnabled = false;
        CirclefifthsTouch.IsEnabled = _wasEnabled;
        CirclefifthsTouch.IsVisible = _wasEnabled;
        _EAbility = false;
        CircleCharm.IsEnabled = _EAbility;
        CircleCharm.IsVisible = _EAbility;
        Signatures.IsVisible = !_wasEnabled;
        Mode.IsEnabled = false;
        _color1 = 0; _color2 = 0; _color3 = 0;
        ClearBackground_UI(_color1, _color2, _color3);
        ExitSiganturesCircle();
        Preferences.Set("Mode", "solo");
        CambiarCirculosdeQuintosConCirculosdeQuintos();
        CambiarCirculosdeQuintosConSonidos();
        Senderservice.SendMessage(this, module_pchange_soundgenerator, SenderService.MARE_MAGNUM, (result, _A_).ToString());
        Mode.IsEnabled = true;
    }

    private async void PeripheralAction_Alive(object sender, EventArgs e)
    {
        double _color1 = 255, _color2 = 0, _color3 = 0;
        _wasEnabled = false;
        CirclefifthsTouch.IsEnabled = _wasEnabled;
        CirclefifthsTouch.IsVisible = _wasEnabled;
        _EAbility = false;
        CircleCharm.IsEnabled = _EAbility;
        CircleCharm.IsVisible = _EAbility;
        Sirkuelo_Gravedad.IsEnabled = true;
        Mode.IsEnabled = false;
        _color1 = 0; _color2 = 0; _color3 = 0;
        ClearBackground_UI(_color1, _color2, _color3);
        ExitSiganturesCircle();
        Preferences.Set("Mode", "vivo");
        CambiarCirculosdeQuintosConCirculosdeQuintos();
        CambiarCirculosdeQuintosConSonidos();
        Mode.IsEnabled = true;
        if (!_otriggered)
        {
            Senderservice.SendMessage(this, module_pchange_io, SenderService.DISABLE_FRQ, "");
        }
        Sirkuelo_Gravedad_isrun = true;
        await Sirkuelo_sensor();
    }

    // => Ventana de Circulo de Quintos

    public void PeripheralAction_ShowCirclefifthsTouch()
    {
        _wasEnabled = true;
        CirclefifthsTouch.IsEnabled = _wasEnabled;
        CirclefifthsTouch.IsVisible = _wasEnabled;
        Signatures.IsVisible = !_wasEnabled;
        FifhsCircleArc1.IsEnabled = false;
        FifhsCircleArc1.IsVisible = false;
        FifhsCircleArc2.IsEnabled = false;
        FifhsCircleArc2.IsVisible = false;
        FifhsCircleArc3.IsEnabled = false;
        FifhsCircleArc3.IsVisible = false;
        FifhsCircleArc4.IsEnabled = false;
        FifhsCircleArc4.IsVisible = false;
        FifhsCircleArc5.IsEnabled = false;
        FifhsCircleArc5.IsVisible = false;
        FifhsCircleArc6.IsEnabled = false;
        FifhsCircleArc6.IsVisible = false;
        FifhsCircleArc7.IsEnabled = false;
        FifhsCircleArc7.IsVisible = false;
        FifhsCircleArc8.IsEnabled = false;
        FifhsCircleArc8.IsVisible = false;
        FifhsCircleArc9.IsEnabled = false;
        FifhsCircleArc9.IsVisible = false;
        FifhsCircleArc10.IsEnabled = false;
        FifhsCircleArc10.IsVisible = false;
        FifhsCircleArc11.IsEnabled = false;
        FifhsCircleArc11.IsVisible = false;
        FifhsCircleArc12.IsEnabled = false;
        FifhsCircleArc12.IsVisible = false;
        FifhsCircleArc13.IsEnabled = false;
        FifhsCircleArc13.IsVisible = false;
        FifhsCircleArc14.IsEnabled = false;
        FifhsCircleArc14.IsVisible = false;
        CurrentDOisE = false;
        CurrentDOisEText = "";
        switch (NotetoOfset(SelectedQButton))
        {
            case "C":
                {
                    FifhsCircleArc1.IsEnabled = true;
                    FifhsCircleArc1.IsVisible = true;
                    break;
                }
            case "G":
                {
                    FifhsCircleArc2.IsEnabled = true;
                    FifhsCircleArc2.IsVisible = true;
                    break;
                }
            case "D":
                {
                    FifhsCircleArc3.IsEnabled = true;
                    FifhsCircleArc3.IsVisible = true;
                    break;
                }
            case "A":
                {
                    FifhsCircleArc4.IsEnabled = true;
                    FifhsCircleArc4.IsVisible = true;
                    break;
                }
            case "E":
                {
                    FifhsCircleArc5.IsEnabled = true;
                    FifhsCircleArc5.IsVisible = true;
                    break;
                }
            case "B":
                {
                    FifhsCircleArc6.IsEnabled = true;
                    FifhsCircleArc6.IsVisible = true;
                    break;
                }
            case "F#":
                {
                    FifhsCircleArc7.IsEnabled = true;
                    FifhsCircleArc7.IsVisible = true;
                    break;
                }
            case "D♭":
                {
                    FifhsCircleArc8.IsEnabled = true;
                    FifhsCircleArc8.IsVisible = true;
                    break;
                }
            case "A♭":
                {
                    FifhsCircleArc9.IsEnabled = true;
                    FifhsCircleArc9.IsVisible = true;
                    break;
                }
            case "E♭":
                {
                    FifhsCircleArc10.IsEnabled = true;
                    FifhsCircleArc10.IsVisible = true;
                    break;
                }
            case "B♭":
                {
                    FifhsCircleArc11.IsEnabled = true;
                    FifhsCircleArc11.IsVisible = true;
                    break;
                }
            case "F":
                {
                    FifhsCircleArc12.IsEnabled = true;
                    FifhsCircleArc12.IsVisible = true;
                    break;
                }
            case "Gα":
                {
                    FifhsCircleArc13.IsEnabled = true;
                    FifhsCircleArc13.IsVisible = true;
                    break;
                }
            case "Cα":
                {
                    FifhsCircleArc14.IsEnabled = true;
                    FifhsCircleArc14.IsVisible = true;
                    break;
                }
            default:
                {
                    break;
                }
        }

    }
}
