/*
 * Cuts the last eight characters from a page's URImaster; a shorter string makes the range throw.
 */
using DorveMex.Resources.Lang;
using DorveMex.Services;

namespace DorveMex.Platforms.Windows;
public partial class MainPageWindows : ContentPage
{
    public void TreatAsDevice(MainPage pagina) 
    {
        pagina.URImaster = pagina.URImaster[..^8]; 
    }
}
