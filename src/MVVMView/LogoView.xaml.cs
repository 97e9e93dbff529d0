/*************************************************************************/
//    LogoView.xaml.cs                                                        // Logo UserControl
//                                          (07/02/2021 |  09/08/2024  )
/**************************************************************************/

namespace DorveMex.MVVMView;

public partial class LogoView : Grid
{
	/// <summary>
	/// Builds the logo view, a Grid whose layout comes from its XAML markup.
	/// </summary>
	public LogoView()
	{
		// Loads the XAML-declared children into this grid; without this call the view stays empty.
		InitializeComponent();
	}
}
