/*
 * Declares a private, sealed, partial class nested inside the MAUI Application subclass, with an
 * empty public constructor.
 */
using Microsoft.Maui.Controls;

namespace DorveMex;

public partial class App : Application
{
	private sealed partial class cd
	{
		public cd()
		{
		}
	}
}
