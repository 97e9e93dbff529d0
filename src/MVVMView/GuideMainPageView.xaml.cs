using DorveMex.Messages;
using DorveMex.MVVMViewModel;
using DorveMex.Services;

namespace DorveMex.MVVMView
{
    public partial class GuideMainPageView : Grid
    {
    }
}
