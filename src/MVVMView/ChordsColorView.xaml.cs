/*
 * A Grid view built from compiled XAML that exposes its named scroll view through a public field.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using System.Text.Json;
using Microsoft.Maui.Controls.Shapes;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ChordsColorView : Grid
{
    public ChordsColorView()
    {
        InitializeComponent();

        // This must follow InitializeComponent, because that call creates the named element.
        scrollView = ChordColorScrollView;
    }
    public ScrollView scrollView;
}
