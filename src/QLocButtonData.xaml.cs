/*
 * A content view that does nothing beyond loading its XAML layout.
 */
namespace DorveMex;

public partial class QLocButtonData : ContentView
{
    public QLocButtonData()
    {
        InitializeComponent();
    }
}
