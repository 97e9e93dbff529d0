/*
 * Defines a Grid-based view whose constructor builds its layout from the paired XAML markup.
 */
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Alerts;

namespace DorveMex.MVVMView;

public partial class TonicsView : Grid
{
    public TonicsView()
    {
        InitializeComponent();
    }
}
