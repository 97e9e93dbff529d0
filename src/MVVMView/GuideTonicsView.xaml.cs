/*
 * A Grid whose constructor only builds its layout from the paired XAML markup.
 */
using Microsoft.Maui.Controls;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class GuideTonicsView : Grid
{
    public GuideTonicsView()
    {
        InitializeComponent();
    }
}
