using System.Reflection.Metadata.Ecma335;
using System.Runtime.CompilerServices;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Extensions;
#if WINDOWS
using DorveMex.Platforms.Windows;
using Microsoft.UI.Xaml.Media.Animation;
#endif
using DorveMex.Resources.Lang;
using DorveMex.Services;
using static Microsoft.Maui.Controls.Button;

namespace DorveMex;

public partial class MainPage : ContentPage
{
    SenderService Senderservice;
    public MainPage()
	{
        Senderservice = new SenderService();
        Senderservice.Subscribe(this);
        InitializeComponent();
        QButton.Handler = Senderservice;
        BButton.Handler = Senderservice;
        Circle_of_Fourth.IsVisible = false;
        RButton.Handler = Senderservice;
        CopaDeQuintos.IsVisible = false;
        WButton.Handler = Senderservice;
        ScaleCentricity.IsVisible = false;
        EButton.Handler = Senderservice;
        ReverseScaleCentricity.IsVisible = false;
        TButton.Handler = Senderservice;
        CopaCromatica.IsVisible = false;
        YButton.Handler = Senderservice;
        SignaturesPage.IsVisible = false;
        IButton.Handler = Senderservice;
        FretBoard.IsVisible = false;
        OKButton.Handler = Senderservice;
        ColorSquares.IsVisible = false;

        InAppBilling_Free(this);
        Senderservice.SendMessage(this, module_main, SenderService.INICIO, "");
    }

    // => Comprobar precio
    private async void InAppBilling_Free(ContentPage pagina)
    {
        promote.IsVisible = false;
        Senderservice.SendMessage(this, module_store, SenderService.CHECK_FREE, "");
    }

    public void onBillingActive(Boolean mibool)
    {
        if (mibool)
        {
            promote.IsVisible = true;
        }
        else
        {
            promote.IsVisible = false;
        }
    }


    public void onSetMode()
    {
        if (_wasEnabled) { ShowCirclefifthsTouch(); }
        if (_EAbility) { ShowCircleCharm(); }
    }

    public async Task<Boolean> onDisplayAlert(string message)
    {
        return await DisplayAlert("Warning!", message, "Ok", "Cancel");
    }

    public void onDisplayAlertProcess(string message)
    {
        DisplayAlert("Warning!", message, "Ok");
    }

    public void onPromote(Boolean isfree)
    {
         if (isfree == false)
            {    // paid
            promote.IsEnabled = false;
            promote.IsVisible = false;
            no_ad.IsVisible = false;
        }
        else if (isfree == true)
        {
             // free
             promote.IsVisible = true;
        }
    }

    public void onURImaster(string new_cadena)
    {
        if (new_cadena != "")
        {
            URImaster = new_cadena;
        }
    }

    public void onURIdevice(string new_cadena)
    {
        if (new_cadena != "")
        {
            URIdevice = new_cadena;
        }
    }

    // => Botones y otros componentes de la User Interface

    public void MenuBar_clicked(object sender, EventArgs e)
    {
        this.MenuBar.IsEnabled = false;
        Menu.IsEnabled = true;
        Menu.IsVisible = true;
        MenuBar.IsVisible = false;
    }

    public void MenuBar_clicked_close(object sender, EventArgs e)
    {
        this.MenuBar.IsEnabled = false;
        Menu.IsEnabled = false;
        Menu.IsVisible = false;
        MenuBar.IsVisible = true;
        this.MenuBar.IsEnabled = true;
    }

    public void QButton_clicked(object sender, EventArgs e)
    {
        ExitSiganturesCircle();
        if (_wasEnabled)
        {
            string Ofset = SetOfsetUI(NotetoOfset(sender), _wheeladjust, 4);
            _QButton_press(Ofset);
        }
        if (_EAbility)
        {
            ShowCircleCharm();
        }
    }

    public void OKButton_clicked(object sender, EventArgs e)
    {
        OK_color();
        Background.CloseFretboard(this);
    }

    // => Encendido de niveles de pregunta o de la pantalla general visuales

    public void Menu_incr()
    {
        lives--;
        QButton.IsEnabled = _QButton_isenabled;
        if (!LevelSelection)
        {
            CircleQuestions.IsVisible = true;
            FretBoard.IsVisible = true;
            FretBoard.IsEnabled = true;
            ColorSquares.IsVisible = true;
        }
        else
        {
            // Espera de trigger para abrir circulo de intervalo
            _QButton_isenabled = false;
            QButton.IsEnabled = _QButton_isenabled;
            testmode = true;
        }
    }
    public void Menu_Pausa()
    {
        NoteInDisplay = "";
        lives = 0;
        QuestionOf.Text = "";
        QuestionOf.TextColor = Color.FromRgb(255, 255, 255);
        QButton.IsEnabled = false;
        CircleQuestions.IsVisible = false;
        ColorSquares.IsVisible = false;
        FretBoard.IsVisible = false;
        testmode = false;
        result.Text = "";
        result.IsVisible = false;
    }
    public void Menu_Pausa_Black()
    {
        NoteInDisplay = "";
        lives = 0;
        QuestionOf.Text = "";
        QuestionOf.BackgroundColor = Color.FromRgb(0, 0, 0);
        QuestionOf.TextColor = Color.FromRgb(255, 255, 255);
        QButton.IsEnabled = false;
        CircleQuestions.IsVisible = false;
        ColorSquares.IsVisible = false;
        FretBoard.IsVisible = false;
        testmode = false;
        result.Text = "";
        result.IsVisible = false;
    }
    public void Menu_test()
    {
        lives = _maxvidas;
        QButton.IsEnabled = true;
        CircleQuestions.IsVisible = true;
        FretBoard.IsVisible = true;
        FretBoard.IsEnabled = true;
        ColorSquares.IsVisible = true;
        Senderservice.SendMessage(this, module_ssbutton, SenderService.SHOW_QUESTIONS, "");
    }

    //  => Menu y Configuración visual

    private void Mode_changed(object sender, EventArgs e)
    {
        String MODE;
        _wasEnabled = false;
        CirclefifthsTouch.IsEnabled = _wasEnabled;
        CirclefifthsTouch.IsVisible = _wasEnabled;
        Signatures.IsVisible = !_wasEnabled;
        _EAbility = false;
        CircleCharm.IsEnabled = _EAbility;
        CircleCharm.IsVisible = _EAbility;
        Sirkuelo_Gravedad.IsEnabled = false;
        Mode.IsEnabled = false;
        Modo.Text = "";
        CambiarCirculosdeQuintosConCirculosdeQuintos();
        InternalMode = mSOLO;

        MODE = Preferences.Get("Mode", "solo");
        if (MODE == "solo")
        {
            Modo.Text = "";
            CambiarCirculosdeQuintosConSonidos();
            _wasEnabled = false;
            CirclefifthsTouch.IsEnabled = _wasEnabled;
            CirclefifthsTouch.IsVisible = _wasEnabled;
            CircleCharm.IsEnabled = _EAbility;
            CircleCharm.IsVisible = _EAbility;
            Signatures.IsVisible = !_wasEnabled;
            Mode.IsEnabled = true;
            return;
        }
        if (MODE == "vivo")
        {
            Modo.Text = "";
            CambiarCirculosdeQuintosConSonidos();
            _wasEnabled = false;
            CirclefifthsTouch.IsEnabled = _wasEnabled;
            CirclefifthsTouch.IsVisible = _wasEnabled;
            Sirkuelo_Gravedad.IsEnabled = true;
            CircleCharm.IsEnabled = _EAbility;
            CircleCharm.IsVisible = _EAbility;
            Signatures.IsVisible = !_wasEnabled;
            Mode.IsEnabled = true;
            InternalMode = mVIVO;
            Sirkuelo_Gravedad_isrun = true;
            _ = Sirkuelo_sensor();
            return;
        }
    }

    // => Response value acquisition

    public void Disable_freq()
    {
        EnableFreqSelection = false;
        Freq_440.IsEnabled = EnableFreqSelection;
        Freq_443.IsEnabled = EnableFreqSelection;
        Freq_438.IsEnabled = EnableFreqSelection;

        string freq;
        freq = Preferences.Get("Frecuency", "440");
        if (freq == "440")
        {
            _A_ = 440;
            return;
        }
        else if (freq == "443")
        {
            _A_ = 443;
            return;
        }
        else if (freq == "438")
        {
            _A_ = 438;
            return;
        }
        return;
    }

    public void Enable_freq()
    {
        EnableFreqSelection = true;
        Freq_440.IsEnabled = EnableFreqSelection;
        Freq_443.IsEnabled = EnableFreqSelection;
        Freq_438.IsEnabled = EnableFreqSelection;
        return;
    }

    private void Set_color_pref()
    {
        Background.vocalmodef = Preferences.Get("Color_pref", "always");
    }

    private void Set_notation_pref()
    {
        Background.intervalmodef = Preferences.Get("Notation", "classic");
    }

    // =>  Seleccion de Frecuencia

    private void hz440_clicked(object sender, EventArgs e)
    {
        _A_ = 440; // 440hz
        Preferences.Set("Frecuency", "440");
        Background.hz = _A_;
    }

    private void hz438_clicked(object sender, EventArgs e)
    {
        _A_ = 438; // 438 hz
        Preferences.Set("Frecuency", "438");
        Background.hz = _A_;
    }

    private void hz443_clicked(object sender, EventArgs e)
    {
        _A_ = 443; // 443 hz
        Preferences.Set("Frecuency", "443");
        Background.hz = _A_;
    }

    // => Instrumentos

    private void Guitar_clicked(object sender, EventArgs e)
    {
        EnableFreqSelection = true;
        EnableFreqSelection = false;
        Disable_freq();
        _A_ = 443;
        Preferences.Set("Frecuency", "443");
        Background.hz = _A_;
    }

    private void Carillon_clicked(object sender, EventArgs e)
    {
        EnableFreqSelection = true;
        EnableFreqSelection = true;
        Enable_freq();
        _A_ = 440;
        Preferences.Set("Frecuency", "440");
        Background.hz = _A_;
    }

    private void Violin_clicked(object sender, EventArgs e)
    {
        EnableFreqSelection = true;
        EnableFreqSelection = false;
        Disable_freq();
        _A_ = 440;
        Preferences.Set("Frecuency", "440");
        Background.hz = _A_;
    }

    // => Seleccion de modo de preguntas

    private void Notes_clicked(object sender, EventArgs e)
    {
        shape = mNOTES;
        Preferences.Set("Shape", "notes");
    }

    private void All_clicked(object sender, EventArgs e)
    {
        shape = mBOTH;
        Preferences.Set("Shape", "both");
    }

    private void Solfeggio_clicked(object sender, EventArgs e)
    {
        shape = mSOLFEGGIO;
        Preferences.Set("Shape", "solfeggio");
    }

    // => Seleccion de Flats y Sharps
    private void Set_Sharps(object sender, EventArgs e)
    {
        alternos = "#";
        Preferences.Set("Alternatives", "sharps");
    }

    private void Set_Flats(object sender, EventArgs e)
    {
        alternos = "b";
        Preferences.Set("Alternatives", "flats");
    }

    // => Prints ON/OFF

    private void Hide_Prints(object sender, EventArgs e)
    {
        silenceConditioner = muted;
        Preferences.Set("printing", "off");
    }

    private void Show_Prints(object sender, EventArgs e)
    {
        silenceConditioner = unmuted;
        Preferences.Set("printing", "on");
    }

    // => Circle of Fifths Control
    public void Show_Fifths(object sender, EventArgs e)
    {
        Preferences.Set("CirclefifthsTouch", "on");
        if (InternalMode == mSOLO)
        {
            CirclefifthsTouch.IsEnabled = false;
            CircleCharm.IsEnabled = false;
            return;
        }
        _wasEnabled = true;
        CirclefifthsTouch.IsEnabled = _wasEnabled;
        CirclefifthsTouch.IsVisible = _wasEnabled;
        Signatures.IsVisible = !_wasEnabled;
    }

    public void Hide_Fifths(object sender, EventArgs e)
    {
        Preferences.Set("CirclefifthsTouch", "off");
        _wasEnabled = false;
        CirclefifthsTouch.IsEnabled = _wasEnabled;
        CirclefifthsTouch.IsVisible = _wasEnabled;
        Signatures.IsVisible = !_wasEnabled;
    }

    private void Set_Freedom(object sender, EventArgs e)
    {
        Preferences.Set("Copa/Círculo de Quintos", "copa");
        CambiarCirculosdeQuintosConCirculosdeQuintos();
    }

    private void Set_Circle(object sender, EventArgs e)
    {
        Preferences.Set("Copa/Círculo de Quintos", "círculo");
        CambiarCirculosdeQuintosConSonidos();
    }

    // => Circle Of 5ths Control
    public void HideCircleCharm(object sender, EventArgs e)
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
        Enable_freq();
        Preferences.Set("Frecuency", "440");
        _A_ = 440;
        Background.hz = _A_;
        ClearBackground_UI(_color1, _color2, _color3);
        ExitSiganturesCircle();
        return;
    }
    public void OpenCircleCharm(object sender, EventArgs e)
    {
        double _color1 = 255, _color2 = 0, _color3 = 0;
        _EAbility = true;
        Preferences.Set("Mode", "vivo");
        _A_ = 440;
        Preferences.Set("Frecuency", "440");
        Background.hz = _A_;
        Disable_freq();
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
        ShowCircleCharm();
        ClearBackground_UI(_color1, _color2, _color3);
        ExitSiganturesCircle();
        return;
    }

    // => Seleccion de Modo Interno solo (K), de concierto (Eb) o vocal (Ab = UP)

    private void Concert(object sender, EventArgs e)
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
        InternalMode = mSOLO;
        Enable_freq();
        Mode.IsEnabled = true;
    }

    private async void Alive(object sender, EventArgs e)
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
        InternalMode = mVIVO;
        Mode.IsEnabled = true;
        if (!_otriggered)
        {
            Disable_freq();
        }
        Sirkuelo_Gravedad_isrun = true;
        await Sirkuelo_sensor();
    }

    // => Ventana de Circulo de Quintos

    public void ShowCirclefifthsTouch()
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

    // => OK de selección de esquema de sonidos

    public void OK_color()
    {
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
        _wasEnabled = false;
        EnableFreqSelection = true;
        Enable_freq();
        CirclefifthsTouch.IsEnabled = _wasEnabled;
        CirclefifthsTouch.IsVisible = _wasEnabled;
        Signatures.IsVisible = !_wasEnabled;

        Senderservice.SendMessage(this, module_CirclefifthsTouch, SenderService.COLOR_OK, "");
    }

    // Comunicacion dedicada de envio de eventos al UI 
    public void CambiarCirculosdeQuintosConCirculosdeQuintos()
    {
        Circle_of_Fourth.IsVisible = false;
        Circle_of_Fourth.IsEnabled = false;
        CopaDeQuintos.IsVisible = false;
        CopaDeQuintos.IsEnabled = false;
        ReverseScaleCentricity.IsVisible = false;
        ReverseScaleCentricity.IsEnabled = false;
        ScaleCentricity.IsVisible = false;
        ScaleCentricity.IsEnabled = false;
        CopaCromatica.IsVisible = false;
        CopaCromatica.IsEnabled = false;
        CirclefifthsTouch.IsVisible = _wasEnabled;
        CirclefifthsTouch.IsEnabled = _wasEnabled;
        Signatures.IsVisible = !_wasEnabled;
        Senderservice.SendMessage(this, module_mode, SenderService.COPA_DE_QUINTOS, "");
    }
    public void CambiarCirculosdeQuintosConSonidos()
    {
        CirclefifthsTouch.IsVisible = false;
        CirclefifthsTouch.IsEnabled = false;
        ReverseScaleCentricity.IsVisible = false;
        ReverseScaleCentricity.IsEnabled = false;
        ScaleCentricity.IsVisible = false;
        ScaleCentricity.IsEnabled = false;
        CopaDeQuintos.IsVisible = false;
        CopaDeQuintos.IsEnabled = false;
        Circle_of_Fourth.IsVisible = false;
        Circle_of_Fourth.IsEnabled = false;
        CopaCromatica.IsVisible = false;
        CopaCromatica.IsEnabled = false;
        Senderservice.SendMessage(this, module_mode, SenderService.CIRCULO_DE_QUINTOS, "");
    }

    public void ExitSiganturesCircle()
    {       // Signature UI reset
        Senderservice.SendMessage(this, module_SignaturesPage, SenderService.RESET, ""); // Reset to Main Window
            SignaturesPage.IsVisible = false;
        SignaturesPage.IsEnabled = false;
    }
 }
