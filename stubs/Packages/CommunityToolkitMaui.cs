// Stand-in for CommunityToolkit.Maui (not served here): only the members the app calls.
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Converters")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]

namespace CommunityToolkit.Maui
{
    public class Options
    {
        public bool ShouldEnableSnackbarOnWindows { get; private set; }
        public void SetShouldEnableSnackbarOnWindows(bool value) => ShouldEnableSnackbarOnWindows = value;
    }

    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder, Action<Options> options = null)
        {
            // Only runs the options callback; the toolkit's own method also registers its handlers
            // and services with the builder.
            options?.Invoke(new Options());
            return builder;
        }
    }
}

namespace CommunityToolkit.Maui.Core
{
    /// <summary>What a snackbar shows; the host prints it.</summary>
    public interface ISnackbar { string Text { get; } }

    /// <summary>How a snackbar looks: text colour and font.</summary>
    public class SnackbarOptions
    {
        public Microsoft.Maui.Graphics.Color TextColor { get; set; }
        public Microsoft.Maui.Font Font { get; set; }
    }
}

namespace CommunityToolkit.Maui.Core.Handlers
{
    public class ToolkitBorderHandler { }
}

namespace CommunityToolkit.Maui.Core.Platform
{
    public static class KeyboardExtensions
    {
        /// <summary>
        /// Both return true at once and touch no keyboard, where the toolkit hides or shows the
        /// soft keyboard and reports whether it did.
        /// </summary>
        public static Task<bool> HideKeyboardAsync(this ITextInput view, CancellationToken token = default) => Task.FromResult(true);
        public static Task<bool> ShowKeyboardAsync(this ITextInput view, CancellationToken token = default) => Task.FromResult(true);
    }
}

namespace CommunityToolkit.Maui.Alerts
{
    public class Snackbar : CommunityToolkit.Maui.Core.ISnackbar
    {
        public string Text { get; init; }
        public TimeSpan Duration { get; init; }
        public CommunityToolkit.Maui.Core.SnackbarOptions VisualOptions { get; init; }
        public static Snackbar Make(string message, TimeSpan? duration = null, CommunityToolkit.Maui.Core.SnackbarOptions visualOptions = null) =>
            new Snackbar { Text = message, Duration = duration ?? TimeSpan.FromSeconds(3), VisualOptions = visualOptions };
        public Task Show(CancellationToken token = default)
        {
            // Nothing is drawn and Duration is ignored: the text is printed and the task completes
            // at once, unlike the toolkit, which shows a bar on screen for the duration.
            Console.WriteLine($"[snackbar] {Text}");
            return Task.CompletedTask;
        }
    }
}

namespace CommunityToolkit.Maui.Behaviors
{
    /// <summary>Long press runs LongPressCommand; the host calls it for "longpress".</summary>
    public class TouchBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty LongPressCommandProperty =
            BindableProperty.Create(nameof(LongPressCommand), typeof(ICommand), typeof(TouchBehavior));
        public static readonly BindableProperty LongPressCommandParameterProperty =
            BindableProperty.Create(nameof(LongPressCommandParameter), typeof(object), typeof(TouchBehavior));

        public ICommand LongPressCommand { get => (ICommand)GetValue(LongPressCommandProperty); set => SetValue(LongPressCommandProperty, value); }
        public object LongPressCommandParameter { get => GetValue(LongPressCommandParameterProperty); set => SetValue(LongPressCommandParameterProperty, value); }
        public int DefaultAnimationDuration { get; set; }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnHostBindingContextChanged;
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            bindable.BindingContextChanged -= OnHostBindingContextChanged;
            base.OnDetachingFrom(bindable);
        }

        void OnHostBindingContextChanged(object sender, EventArgs e) => BindingContext = ((BindableObject)sender).BindingContext;

        public void RaiseLongPress()
        {
            if (LongPressCommand?.CanExecute(LongPressCommandParameter) == true)
                LongPressCommand.Execute(LongPressCommandParameter);
        }
    }
}

namespace CommunityToolkit.Maui.Views
{
    /// <summary>Holds no view until LoadViewAsync creates its T.</summary>
    public class LazyView<TView> : ContentView where TView : View, new()
    {
        public bool HasLazyViewLoaded { get; private set; }

        public ValueTask LoadViewAsync(CancellationToken token = default)
        {
            Content = new TView { BindingContext = BindingContext };
            HasLazyViewLoaded = true;
            return ValueTask.CompletedTask;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Content != null) Content.BindingContext = BindingContext;
        }
    }
}
