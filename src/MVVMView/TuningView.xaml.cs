/*
 * Code-behind for a Grid-based view that only loads its compiled XAML layout when constructed.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Timers;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Plugin.Maui.Audio;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TuningView : Grid
{
	public TuningView()
	{
		// Creates the elements declared in the paired XAML; without this call the grid stays
		// empty.
		this.InitializeComponent();
	}
}
