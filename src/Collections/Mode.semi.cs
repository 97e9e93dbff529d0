/*
 * Keeps one selected button among twenty on the mode page and publishes that choice through
 * QButtonGroup's static buttonName and fd, which other pages such as Klammern also write, so the
 * last handler that runs decides their values. The constructor loads the XAML, runs the click
 * handler for kle so the page opens with that button chosen, then reads the event list from the
 * "Asset" section of the settings file. Each tap stores the button's parameter, maps a few
 * parameters to fd, and moves the grey highlight to the tapped button.
 */
using DorveMex.Controls;
using DorveMex.Resources.Asset;
using DorveMex.Resources.Semitones;
using Microsoft.Extensions.Configuration;

namespace DorveMex.Collections;

public partial class Mode : ContentPage
{
    public  static  QButtonGroup deselect    = new QButtonGroup();
    private List<String>? Events;
    private Asset? appAsset;
    public Mode()
    {
        InitializeComponent();                                                   // xaml holen

        // Called before the settings are read, so buttonName, fd and kle's highlight are already
        // set when the settings are loaded.
        QButton_clicked(kle, EventArgs.Empty!);
        
        // The path is relative to the app package, so the file has to ship under Resources/Raw.
        var builder = new ConfigurationBuilder().AddJsonFile("Resources/Raw/appsettings.json");
        // Only the "Asset" section is copied into a new in-memory configuration, and Asset is
        // built from that alone.
        appAsset = new(new ConfigurationBuilder().AddInMemoryCollection(builder.Build().GetSection("Asset").AsEnumerable(true)).Build());  // hier wird Asset zusammengebaut
        Events   = appAsset?.Data.Event;   // > go an Pickit

    }

    async void QButton_clicked(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        // A button with an empty CommandParameter is a placeholder: the handler leaves buttonName,
        // fd and every highlight unchanged.
        if(button.CommandParameter.ToString().Length==0)
            return; // es ist ein Dummy-Button
        
        // für Anzeige und für Pickit -------------------
        #region Anzeige
        QButtonGroup.buttonName = button.CommandParameter.ToString() ?? string.Empty;


        // Only "E", "C" and "A" set fd, to 0, 1 and 2; any other parameter keeps whatever fd was
        // last written, by this page or another.
        if (QButtonGroup.buttonName=="E") QButtonGroup.fd = 0;
        if (QButtonGroup.buttonName=="C") QButtonGroup.fd = 1;
        if (QButtonGroup.buttonName=="A") QButtonGroup.fd = 2;


        // Every button is reset to white first, so after the checks below only the tapped one
        // stays grey.
        kle.BackgroundColor = Colors.White;
        klf.BackgroundColor = Colors.White;
        klg.BackgroundColor = Colors.White;
        klh.BackgroundColor = Colors.White;
        kli.BackgroundColor = Colors.White;
        klj.BackgroundColor = Colors.White;
        klk.BackgroundColor = Colors.White;
        kll.BackgroundColor = Colors.White;
        klm.BackgroundColor = Colors.White;
        kln.BackgroundColor = Colors.White;
        klo.BackgroundColor = Colors.White;
        klp.BackgroundColor = Colors.White;
        klq.BackgroundColor = Colors.White;
        klr.BackgroundColor = Colors.White;
        kls.BackgroundColor = Colors.White;
        klt.BackgroundColor = Colors.White;
        klu.BackgroundColor = Colors.White;
        klv.BackgroundColor = Colors.White;
        klw.BackgroundColor = Colors.White;
        klx.BackgroundColor = Colors.White;

        if(button == kle) kle.BackgroundColor = Colors.Gainsboro; // im nächsten QButton habe ich immer CommandParameter="E" abgefragt. 
        if(button == klf) klf.BackgroundColor = Colors.Gainsboro;                   // Das hat immer funktioniert (mit der richtigen Schreibweise natürlich). 
        if(button == klg) klg.BackgroundColor = Colors.Gainsboro;                   // Nur den ersten E-QButton hat er immer als "nicht gleich E" eingestuft. 
        if(button == klh) klh.BackgroundColor = Colors.Gainsboro;                   // Darum dieser kleine Umweg
        if(button == kli) kli.BackgroundColor = Colors.Gainsboro;                    
        if(button == klj) klj.BackgroundColor = Colors.Gainsboro;                    
        if(button == klk) klk.BackgroundColor = Colors.Gainsboro;                    
        if(button == kll) kll.BackgroundColor = Colors.Gainsboro;                    
        if(button == klm) klm.BackgroundColor = Colors.Gainsboro;                    
        if(button == kln) kln.BackgroundColor = Colors.Gainsboro;                    
        if(button == klo) klo.BackgroundColor = Colors.Gainsboro;                    
        if(button == klp) klp.BackgroundColor = Colors.Gainsboro;                   
        if(button == klq) klq.BackgroundColor = Colors.Gainsboro;
        if(button == klr) klr.BackgroundColor = Colors.Gainsboro;
        if(button == kls) kls.BackgroundColor = Colors.Gainsboro;
        if(button == klt) klt.BackgroundColor = Colors.Gainsboro;
        if(button == klu) klu.BackgroundColor = Colors.Gainsboro;
        if(button == klv) klv.BackgroundColor = Colors.Gainsboro;
        if(button == klw) klw.BackgroundColor = Colors.Gainsboro;
        if(button == klx) klx.BackgroundColor = Colors.Gainsboro;
        #endregion

    }
}
