/*
 * Code-behind for a Grid whose content comes from its paired XAML markup.
 */
using Microsoft.Maui.Controls;using Microsoft.Maui.Graphics;using Microsoft.Maui.Layouts;using Microsoft.Maui.Controls.Xaml;using Microsoft.Maui.Controls.Shapes;
namespace DorveMex.MVVMView {
    public partial class GuideExpressTuningView : Microsoft.Maui.Controls.Grid {
        
        public GuideExpressTuningView() {
            // Without this call the XAML-declared children are never created.
            InitializeComponent();
        }
    }
}
