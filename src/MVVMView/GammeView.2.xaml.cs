using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using DorveMex.MVVMViewModel;

#pragma warning disable MVVMTK0034

namespace DorveMex.MVVMView
{
	public partial class GammeView : Grid
	{
	}
}
