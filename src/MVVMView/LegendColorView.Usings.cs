using DorveMex.MVVMViewModel;
using System.Reflection.Metadata;
using Microsoft.Maui.Dispatching;
using Color = Microsoft.Maui.Graphics.Color;
using Microsoft.Maui.Graphics;
using Colors = Microsoft.Maui.Graphics.Colors;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel.Communication;

namespace DorveMex.MVVMView;

public partial class LegendColorView : Grid
{
}
