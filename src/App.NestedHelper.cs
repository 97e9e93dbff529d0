using Application = Microsoft.Maui.Controls.Application;
namespace DorveMex;
public partial class App : Application
{
    private sealed partial class Helper
    {
    }
}
