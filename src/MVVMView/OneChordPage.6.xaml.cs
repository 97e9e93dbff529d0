/*
 * A MAUI page with no logic of its own; its constructor only builds the layout from its XAML,
 * which is compiled at build time.
 */
using AVFoundation;
using CommunityToolkit.Maui.Converters;
using DorveMex.Model;
using DorveMex.Services;
using DorveMex.ViewModel;
using Microsoft.Maui.Controls.Xaml;
using Plugin.Maui.Audio;
using Microsoft.Maui.Graphics;

namespace DorveMex.MVVMView {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OneChordPage : ContentPage
    {
        public OneChordPage() {
            // This builds the XAML-declared controls, so it must run before any code uses the
            // page's named elements.
            InitializeComponent();
        }
    }
}
