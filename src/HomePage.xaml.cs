/*
 * Builds the home page, gives it a new HomeViewModel as binding context, and starts a repeating
 * timer.
 */
using DorveMex.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace DorveMex;

public partial class HomePage : ContentPage
{
    private System.Timers.Timer? _timer;
    public HomePage()
    {
        InitializeComponent();
        BindingContext = new HomeViewModel();
        StartTimer();


    }
    private void StartTimer()
    {
        // 10 × 60 × 1000 ms is 600,000 ms, ten minutes.
        _timer = new System.Timers.Timer(10 * 60 * 1000);
        _timer.Elapsed += (_, _) =>
        {
        };
        _timer.AutoReset = true;
        _timer.Enabled = true;
    }
}
