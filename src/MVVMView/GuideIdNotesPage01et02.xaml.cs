/*
 * A Grid whose content is declared in XAML compiled at build time; the code-behind only loads that
 * content when constructed.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui;
using Plugin.Maui.AppRating;
using Maui.AppStoreInfo;
using Plugin.Maui.Audio;
using System.Net.Http;
using System.Net.WebSockets;
using Microsoft.Maui.Platform;
using Plugin.InAppBilling;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class GuideIdNotesPage01et02 : Grid
{
  public GuideIdNotesPage01et02()
  {
    // Builds the elements declared in the paired XAML; any constructor code that uses named
    // elements must come after this call.
    InitializeComponent();
  }
}
