// Reetiketado para evitar: CS0104: 'Application' é uma referência ambígua entre 'Microsoft.Maui.Controls.Application' e 'Maui.AppStoreInfo.Application'
using Application = Microsoft.Maui.Controls.Application;

namespace DorveMex;

public partial class App : Application
{
    private sealed partial class CultureProvider
    {
        /// <summary>
        /// This parameterless constructor does no setup of its own; its body is empty.
        /// </summary>
        public CultureProvider()
        {
        }
    }
}
