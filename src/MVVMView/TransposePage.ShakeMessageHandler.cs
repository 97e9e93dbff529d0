/*
 * Supplies TransposePage a handler with the standard sender-and-EventArgs event signature.
 */
namespace DorveMex.MVVMView;

using global::Plugin.Maui.Audio;

public partial class TransposePage : ContentPage
{
    private void HideShakeThisDeviceMessage(object sender, EventArgs e)
    {
    }
}
