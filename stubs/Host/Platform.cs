// Host stand-in: one UI thread with a message queue, its dispatcher, a window handler,
// and alerts printed and answered by the next input line.
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;

namespace DorveMex.Host;

public class UiContext : SynchronizationContext
{
    readonly BlockingCollection<(SendOrPostCallback, object)> queue = new();
    public Thread Thread { get; set; }
    public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));
    public override void Send(SendOrPostCallback d, object state)
    {
        if (Thread.CurrentThread == Thread) d(state);
        else { using var done = new ManualResetEventSlim(); Post(s => { d(s); done.Set(); }, state); done.Wait(); }
    }
    // Runs queued work until none comes for quietMs.
    public void RunUntilIdle(int quietMs = 400)
    {
        while (queue.TryTake(out var item, quietMs))
        {
            try { item.Item1(item.Item2); }
            catch (Exception ex) { Console.WriteLine(Environment.GetEnvironmentVariable("HOST_TRACE") != null ? $"[error] {ex}" : $"[error] {ex.GetType().Name}: {ex.Message}"); }
        }
    }
}

class HostDispatcher : IDispatcher, IDispatcherProvider
{
    readonly UiContext context;
    public HostDispatcher(UiContext context) => this.context = context;
    public IDispatcher GetForCurrentThread() => this;
    public bool IsDispatchRequired => Thread.CurrentThread != context.Thread;
    /// <summary>
    /// On the UI thread the action runs inline, before Dispatch returns; MAUI's platform
    /// dispatchers queue it to run later even when called from the UI thread.
    /// </summary>
    public bool Dispatch(Action action) { if (IsDispatchRequired) context.Post(_ => action(), null); else action(); return true; }
    public bool DispatchDelayed(TimeSpan delay, Action action) { Task.Delay(delay).ContinueWith(_ => context.Post(__ => action(), null)); return true; }
    public IDispatcherTimer CreateTimer() => new HostTimer(context);
}

class HostTimer : IDispatcherTimer
{
    readonly UiContext context;
    Timer timer;
    public HostTimer(UiContext context) => this.context = context;
    public TimeSpan Interval { get; set; }
    public bool IsRepeating { get; set; } = true;
    public bool IsRunning => timer != null;
    public event EventHandler Tick;
    public void Start()
    {
        timer = new Timer(_ => context.Post(__ =>
        {
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }, null), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
    }
    public void Stop() { timer?.Dispose(); timer = null; }
}

class HostPlatformApplication : IPlatformApplication
{
    public IServiceProvider Services { get; set; }
    public IApplication Application { get; set; }
}

class HostElementHandler : IElementHandler
{
    public HostElementHandler(IMauiContext context) => MauiContext = context;
    public object PlatformView => null;
    public IElement VirtualView { get; private set; }
    public IMauiContext MauiContext { get; private set; }
    public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
    public void SetVirtualView(IElement view) => VirtualView = view;
    /// <summary>
    /// Property changes reach no view: PlatformView is null and nothing is mapped, where MAUI's
    /// handlers push each changed property to a native view.
    /// </summary>
    public void UpdateValue(string property) { }
    public virtual void Invoke(string command, object args = null) { }
    public void DisconnectHandler() { }
}

// A view's handler that draws nothing; the ones below answer the commands their views send.
abstract class HostViewHandler(IMauiContext context) : HostElementHandler(context), IViewHandler
{
    public object ContainerView => null;
    public bool HasContainer { get; set; }
    IView IViewHandler.VirtualView => (IView)VirtualView;
    /// <summary>
    /// Every view measures as zero size and arranging does nothing, unlike MAUI's handlers, which
    /// measure and place a native view.
    /// </summary>
    public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;
    public void PlatformArrange(Rect frame) { }
}

// A ScrollView needs a handler for ScrollToAsync to finish: this one moves the offsets at once.
class HostScrollViewHandler(IMauiContext context) : HostViewHandler(context)
{
    public override void Invoke(string command, object args = null)
    {
        if (command == nameof(IScrollView.RequestScrollTo) && args is ScrollToRequest request && VirtualView is IScrollView scroll)
        {
            scroll.HorizontalOffset = request.HorizontalOffset;
            scroll.VerticalOffset = request.VerticalOffset;
            scroll.ScrollFinished();
        }
    }

    public static void Attach(Element root, IMauiContext context)
    {
        if (root is ScrollView sv && sv.Handler == null) sv.Handler = new HostScrollViewHandler(context);
        if (root is Entry en && en.Handler == null) en.Handler = new HostEntryHandler(context);
        if (root is IVisualTreeElement tree)
            foreach (var child in tree.GetVisualChildren().OfType<Element>()) Attach(child, context);
    }
}

// An Entry gets and loses focus as on a platform: Focus() and Unfocus() raise Focused and Unfocused.
class HostEntryHandler(IMauiContext context) : HostViewHandler(context)
{
    public override void Invoke(string command, object args = null)
    {
        if (command == nameof(IView.Focus)) { ((IView)VirtualView).IsFocused = true; (args as FocusRequest)?.TrySetResult(true); }
        if (command == nameof(IView.Unfocus)) ((IView)VirtualView).IsFocused = false;
    }
}

public static class Alerts
{
    public static Func<string> ReadAnswer = () => Console.ReadLine();

    public static void Register(IServiceCollection services)
    {
        services.AddKeyedSingleton<Func<Page, AlertArguments, Task<bool>>>("Microsoft.Maui.Controls.DisplayAlert", (_, _) => (page, a) =>
        {
            Console.WriteLine($"[alert] {a.Title}: {a.Message} [{a.Accept}{(a.Cancel is null ? "" : " / " + a.Cancel)}]");
            var answer = Answer();
            var accepted = a.Cancel is null || string.Equals(answer, a.Accept, StringComparison.OrdinalIgnoreCase) || answer is "y" or "yes" or "ok";
            return Task.FromResult(accepted);
        });
        services.AddKeyedSingleton<Func<Page, ActionSheetArguments, Task<string>>>("Microsoft.Maui.Controls.DisplayActionSheet", (_, _) => (page, a) =>
        {
            var buttons = a.Buttons?.ToList() ?? new();
            Console.WriteLine($"[actionsheet] {a.Title}: {string.Join(" | ", buttons)}{(a.Cancel is null ? "" : " | " + a.Cancel)}");
            var answer = Answer();
            var chosen = buttons.FirstOrDefault(b => string.Equals(b, answer, StringComparison.OrdinalIgnoreCase))
                ?? (int.TryParse(answer, out var i) && i >= 0 && i < buttons.Count ? buttons[i] : a.Cancel);
            return Task.FromResult(chosen);
        });
        services.AddKeyedSingleton<Func<Page, PromptArguments, Task<string>>>("Microsoft.Maui.Controls.DisplayPrompt", (_, _) => (page, a) =>
        {
            Console.WriteLine($"[prompt] {a.Title}: {a.Message}");
            return Task.FromResult(Answer());
        });
    }

    static string Answer()
    {
        var line = ReadAnswer()?.Trim();
        Console.WriteLine($"> {line}");
        return line;
    }

    public static void Subscribe(Window window)
    {
        var manager = typeof(Window).GetProperty("AlertManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        manager.GetType().GetMethod("Subscribe", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, null);
    }
}
