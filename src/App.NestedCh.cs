/*
 * Adds a private sealed nested class to App, with a public constructor that takes no arguments.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;

namespace DorveMex
{
    public partial class App : Application
    {
        private sealed partial class ch
        {
            /// <summary>
            /// The body is empty, so construction sets no state beyond any field initializers.
            /// </summary>
            public ch()
            {
            }
        }
    }
}
