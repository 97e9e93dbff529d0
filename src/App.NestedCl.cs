/*
 * Gives App's private nested class a public parameterless constructor that does nothing.
 */
namespace DorveMex
{
	public partial class App : Microsoft.Maui.Controls.Application
	{
		private sealed partial class cl
		{
			public cl()
			{
			}
		}
	}
}
