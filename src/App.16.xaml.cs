using Microsoft.Maui.Controls.Shapes;

using static DorveMex.Resources.Lang.LangResource;

namespace DorveMex;

public partial class App : Application
{
	public App()
	{
		InitializeComponent();

		ResourceDictionary R = Resources; //noob move because the place in book where the resources are done
										  //must be outside the constructor

		R["color_G"] = Colors.Red;
		R["color_F"] = Colors.XamarinGold;
		R["color_D"] = Colors.Sienna;
		R["color_C"] = Colors.Lime;
		R["color_E"] = Colors.Blue;
		R["color_A"] = Colors.Orange;
		R["color_P"] = Colors.Green;
		R["color_PA"] = Colors.Indigo;
		R["color_TR"] = Colors.Teal;

		R["gui_back"] = Colors.Azure;
		R["key_on"] = Colors.LightPink;
		R["key_in"] = Colors.LightCyan;
		PowerModeRectangle.Fill = new SolidColorBrush((Color)R["key_on"]);

		// Runs after the colour keys are set, so StaticResource lookups such as color_G in the
		// tile template find them when tiles are built.
		MainPage = new MainPage();
	}
}
