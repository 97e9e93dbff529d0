namespace DorveMex;

public partial class App : Application
{
	public App()
	{
		InitializeComponent();
		MainPage = new AppShell(AppData.Instance);
	}

	protected override Window CreateWindow(IActivationState activationState)
	{
      var window = base.CreateWindow(activationState);
      window.Title = AppResources.DorveMex;
      const int wWidth = 1000;
      const int wHeight = 700;
      if (DeviceInfo.Idiom == DeviceIdiom.Desktop)
      {
         var displayInfo = DeviceDisplay.MainDisplayInfo;

         window.Width = displayInfo.Width / displayInfo.Density;
         window.Height = displayInfo.Height / displayInfo.Density;
         window.MaximumWidth = window.Width;
         window.MaximumHeight = window.Height;
         window.MinimumWidth = wWidth;
         window.MinimumHeight = wHeight;
         window.X = (window.Width / 2.0) - (window.MinimumWidth / 2.0);
         window.Y = (window.Height / 2.0) - (window.MinimumHeight / 2.0);
#if MACCATALYST
         window.Created += MainPageMac_Created;
#endif
      }

		return window;
	}

#if MACCATALYST
   private void MainPageMac_Created(object sender, EventArgs e)
   {
        // Wait for window to layout before setting size
        Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread()?.Dispatch(async () =>
        {
            await Task.Delay(100);

            if (sender is Window window)
            {
               window.MaximumWidth = 1920;
               window.MaximumHeight = 1080;
               window.MinimumWidth = 740;
               window.MinimumHeight = 400;
            }
        });
   }
#endif

}
