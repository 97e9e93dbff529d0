using DorveMex.Classes;
using DorveMex.Classes.Helper;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class ChordsPage : ContentPage
{
}
