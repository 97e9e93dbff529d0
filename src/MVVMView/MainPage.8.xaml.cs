namespace DorveMex.MVVMView
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
#if IOS
            Shell.SetNavBarIsVisible(this, false);
#endif
            this.BindingContext = App.LessonViewModel;
            this.Unloaded += (s, e) => this.Handler?.DisconnectHandler();
            this.Appearing += (s, e) => App.LessonViewModel.LessonAppearing();
            InitializeComponent();

#if ANDROID
      trophyLayout.SizeChanged += TrophyLayout_SizeChanged;
#endif
        }
    }
}
