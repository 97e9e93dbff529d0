/*
 * Grid-based view whose constructor loads its layout from the paired XAML.
 */
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMModel;
using DorveMex.Services;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.Layouts;
using System.Timers;

namespace DorveMex.MVVMView;

public partial class GuideExpressNotesPage03View : Grid
{
	public GuideExpressNotesPage03View()
	{
		// Builds the child elements declared in XAML; without this call the grid stays empty.
		InitializeComponent();
    }
}
