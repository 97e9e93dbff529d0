/*
 * A MAUI content view whose layout comes from paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace DorveMex.MVVMView
{
    public partial class GuideTransposerView : ContentView
    {
        public GuideTransposerView()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
