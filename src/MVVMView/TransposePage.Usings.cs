using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Mvvm.Input;

namespace DorveMex.MVVMView
{
    public partial class TransposePage
    {

    }
}
