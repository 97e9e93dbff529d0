using DorveMex.Controls;

namespace DorveMex.Collections;

// Klammern.xaml kommt NACHDEM Mode.xaml. Dadurch wird QButtonGroup.fd mit URS_MODE überschrieben mit dem Wert 0.

public partial class Klammern : ContentPage
{
    public Klammern()
	{
		InitializeComponent();

        // Both values are read as strings; only "1" to "9" in startIt select a button.
        string state   = StartSetting.GetSetting(URS.MODE ); // das ist, was im Modus übrig geblieben ist
        string startIt = StartSetting.GetSetting(URS.KLAMMERN); // der Modus kommt vorher und hier darf mode entweder 0 oder i sein

        // Nothing is preselected unless the stored mode value is "1".
        if(state == "1") // aber das steht in Semi oder in Mode, nicht in Klammern
        {
            // A matching line runs the click handler as if that button had been tapped, setting fd
            // and the highlight; later lines are skipped, and if no line matches, fd is set to 9.
            if(startIt == "1") QButton_clicked(KlIn, EventArgs.Empty!); else
            if(startIt == "2") QButton_clicked(KlEx, EventArgs.Empty!); else
            if(startIt == "3") QButton_clicked(MuIn, EventArgs.Empty!); else
            if(startIt == "4") QButton_clicked(MuEx, EventArgs.Empty!); else
            if(startIt == "5") QButton_clicked(ZK  , EventArgs.Empty!); else
            if(startIt == "6") QButton_clicked(EK  , EventArgs.Empty!); else
            if(startIt == "7") QButton_clicked(AK  , EventArgs.Empty!); else
            if(startIt == "8") QButton_clicked(TK  , EventArgs.Empty!); else
            if(startIt == "9") QButton_clicked(MnD , EventArgs.Empty!); else QButtonGroup.fd = 9; 
        }
    }

    /// <summary>
    /// Shared by all nine buttons; CommandParameter tells them apart.
    /// </summary>
    async void QButton_clicked(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        // An empty CommandParameter marks a placeholder button, and then nothing is changed.
        if(button.CommandParameter.ToString().Length==0)
            return; // es ist ein Dummy-Button
        

        // für Anzeige und für Pickit -------------------
        #region Anzeige
        QButtonGroup.buttonName = button.CommandParameter.ToString() ?? string.Empty;


        // These strings must match the CommandParameter values in the XAML exactly, special
        // characters included; text matching none of them leaves fd as it was.
        if (QButtonGroup.buttonName=="In") QButtonGroup.fd = 1;
        if (QButtonGroup.buttonName=="Ex") QButtonGroup.fd = 2;
        if (QButtonGroup.buttonName=="Mi") QButtonGroup.fd = 3;
        if (QButtonGroup.buttonName=="Me") QButtonGroup.fd = 4;
        if (QButtonGroup.buttonName=="∼ ∼") QButtonGroup.fd = 5;
        if (QButtonGroup.buttonName=="( )") QButtonGroup.fd = 6;
        if (QButtonGroup.buttonName=="[ ]") QButtonGroup.fd = 7;
        if (QButtonGroup.buttonName=="⌉ ⌉") QButtonGroup.fd = 8;
        if (QButtonGroup.buttonName=="⋮ ⋮") QButtonGroup.fd = 9;

        // All buttons are reset first so that only the tapped one stays highlighted.
        KlIn.BackgroundColor = Colors.White;
        KlEx.BackgroundColor = Colors.White;
        MuIn.BackgroundColor = Colors.White;
        MuEx.BackgroundColor = Colors.White;
        ZK.BackgroundColor   = Colors.White;
        EK.BackgroundColor   = Colors.White;
        AK.BackgroundColor   = Colors.White;
        TK.BackgroundColor   = Colors.White;
        MnD.BackgroundColor  = Colors.White;

        // The highlight is chosen by comparing the button itself, not its parameter text.
        if(button == KlIn) KlIn.BackgroundColor = Colors.Gainsboro; 
        if(button == KlEx) KlEx.BackgroundColor = Colors.Gainsboro; 
        if(button == MuIn) MuIn.BackgroundColor = Colors.Gainsboro; 
        if(button == MuEx) MuEx.BackgroundColor = Colors.Gainsboro;
        if(button == ZK)     ZK.BackgroundColor = Colors.Gainsboro;                                
        if(button == EK)     EK.BackgroundColor = Colors.Gainsboro;                                
        if(button == AK)     AK.BackgroundColor = Colors.Gainsboro;                                
        if(button == TK)     TK.BackgroundColor = Colors.Gainsboro;                                
        if(button == MnD)   MnD.BackgroundColor = Colors.Gainsboro;                                
        #endregion


    }
}
