/*
 * A StackLayout whose constructor only loads the children declared in its compiled XAML.
 */
namespace DorveMex.MVVMView;

using DorveMex.MVVMViewModel;
using DorveMex.MVVMModel;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class OneChordView : StackLayout
{
public OneChordView()
{
	InitializeComponent();
}
}
