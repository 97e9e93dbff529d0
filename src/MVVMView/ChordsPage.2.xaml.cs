/*
 * A MAUI content page with no logic beyond its markup.
 */
using Microsoft.Maui.Controls;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class ChordsPage : ContentPage
{
	public ChordsPage()
	{
		// Builds the controls declared in this page's XAML.
		InitializeComponent();
		
	}
}
