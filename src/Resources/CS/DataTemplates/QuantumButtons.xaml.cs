using System.Runtime.CompilerServices;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DorveMex.Resources.Lang;

namespace DorveMex.Resources.CS.DataTemplates {
    public partial class QuantumButtons : Grid {
    }
}
