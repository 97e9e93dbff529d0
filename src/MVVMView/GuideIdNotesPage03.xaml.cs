/*
 * Grid-based view whose content is defined in its XAML markup.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Text;
using Microsoft.Maui.Media;

namespace DorveMex.MVVMView
{
	public partial class GuideIdNotesPage03 : Grid
	{
		public GuideIdNotesPage03 ()
		{
			// Loads the XAML-declared children; named elements are null until this runs.
			InitializeComponent ();
		}
	}
}
