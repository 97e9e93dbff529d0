using CommunityToolkit.Maui.Views;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class ChordsPage : ContentPage
{
	#region Parameters & Constructors

	#endregion

}
