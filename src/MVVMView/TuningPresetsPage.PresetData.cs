/*
 * Makes the messaging namespace global and nests a private sealed preset-data class inside the
 * page.
 */
global using CommunityToolkit.Mvvm.Messaging;

namespace DorveMex.MVVMView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TuningPresetsPage : ContentPage
{
    private sealed partial class PresetData
    {
        /// <summary>
        /// Parameterless constructor that does no work of its own.
        /// </summary>
        public PresetData()
        {
        }
    }
}
