/*
 * Declares part of the App application class, linked to App.xaml by its attribute, with a nested
 * sealed class ca.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using static DorveMex.ENamespace;
using static DorveMex.EMethod;
using static DorveMex.EProperty;
using static DorveMex.EField;
using Microsoft.Maui.Controls.Xaml;
using DorveMex.Services;
using CommunityToolkit.Maui.Media;

namespace DorveMex
{
	[XamlFilePath("App.xaml")]
	public partial class App : Application
	{
		private sealed partial class ca
		{
			/// <summary>
			/// This constructor takes no arguments and its body is empty.
			/// </summary>
			public ca()
			{
			}
		}
	}
}
