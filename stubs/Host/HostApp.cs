// Host stand-in: starts the app as a platform does, prints the page shown as a tree,
// and runs the user's commands on it.
using System.Collections;
using System.Reflection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Hosting;
using CommunityToolkit.Maui.Behaviors;

namespace DorveMex.Host;

// The app's services, plus the alert delegates a platform would register.
class HostServices : IServiceProvider, IKeyedServiceProvider
{
    readonly IServiceProvider app;
    readonly IKeyedServiceProvider alerts;
    public HostServices(IServiceProvider app)
    {
        this.app = app;
        var services = new ServiceCollection();
        Alerts.Register(services);
        alerts = (IKeyedServiceProvider)services.BuildServiceProvider();
    }
    public object GetService(Type serviceType) => serviceType == typeof(IServiceProvider) || serviceType == typeof(IKeyedServiceProvider) ? this : app.GetService(serviceType);
    public object GetKeyedService(Type serviceType, object serviceKey) =>
        alerts.GetKeyedService(serviceType, serviceKey) ?? (app as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);
    public object GetRequiredKeyedService(Type serviceType, object serviceKey) =>
        GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"no service {serviceType} {serviceKey}");
}

public class HostApp
{
    public UiContext Ui { get; } = new();
    public Window Window { get; private set; }
    public MauiApp MauiApp { get; private set; }

    // Where the app's package files (sounds, pictures) are: the src/ folder.
    public static string FindSourceFolder()
    {
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
        {
            var src = Path.Combine(dir.FullName, "src");
            if (File.Exists(Path.Combine(src, "DorveMex.csproj"))) return src;
        }
        return Directory.GetCurrentDirectory();
    }

    public void Start(string dataFolder = null)
    {
        Ui.Thread = Thread.CurrentThread;
        SynchronizationContext.SetSynchronizationContext(Ui);
        dataFolder ??= Environment.GetEnvironmentVariable("DORVEMEX_DATA") ?? Path.Combine(Directory.GetCurrentDirectory(), ".hostdata");
        Essentials.Install(FindSourceFolder(), dataFolder);
        DispatcherProvider.SetCurrent(new HostDispatcher(Ui));

        MauiApp = MauiProgram.CreateMauiApp();
        var services = new HostServices(MauiApp.Services);
        var context = new MauiContext(services);
        // As a platform does: the app's services are reachable while App is built, and the
        // application gets a handler once it is.
        var platform = new HostPlatformApplication { Services = services };
        IPlatformApplication.Current = platform;
        var application = MauiApp.Services.GetRequiredService<IApplication>();
        platform.Application = application;
        ((Application)application).Handler = new HostElementHandler(context);
        Window = (Window)application.CreateWindow(new ActivationState(context));
        Window.Handler = new HostElementHandler(context);
        Alerts.Subscribe(Window);
        Window.DescendantAdded += (_, e) => HostScrollViewHandler.Attach(e.Element, context);
        ((IWindow)Window).Created();
        ((IWindow)Window).Activated();
        Settle();
    }

    public Page CurrentPage
    {
        get
        {
            Page page = Window.Page;
            while (true)
            {
                if (page.Navigation.ModalStack.Count > 0 && page.Navigation.ModalStack[^1] != page) page = page.Navigation.ModalStack[^1];
                else if (page is NavigationPage nav && nav.CurrentPage != null) page = nav.CurrentPage;
                else if (page is FlyoutPage flyout) page = flyout.Detail;
                else if (page is TabbedPage tabs && tabs.CurrentPage != null) page = tabs.CurrentPage;
                else return page;
            }
        }
    }

    public void Settle(int quietMs = 400)
    {
        HostScrollViewHandler.Attach(Window, Window.Handler.MauiContext);
        EnablePages(Window.Page);
        Ui.RunUntilIdle(quietMs);
        EnablePages(Window.Page);
    }

    static void EnablePages(Page page)
    {
        if (page == null) return;
        page.IsPlatformEnabled = true;
        foreach (var modal in page.Navigation.ModalStack) EnablePages(modal);
        if (page is NavigationPage nav) foreach (var p in nav.Navigation.NavigationStack) p.IsPlatformEnabled = true;
    }

    // ---------- the tree ----------

    public string Render() { var sb = new System.Text.StringBuilder(); Render(CurrentPage, 0, sb, new Dictionary<object, string>()); return sb.ToString(); }

    static Dictionary<object, string> NamesIn(Element element)
    {
        var result = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
        var scope = NameScope.GetNameScope(element) as NameScope;
        var field = typeof(NameScope).GetField("_names", BindingFlags.NonPublic | BindingFlags.Instance);
        if (scope != null && field?.GetValue(scope) is IDictionary names)
            foreach (DictionaryEntry e in names) result[e.Value] = (string)e.Key;
        return result;
    }

    public static string NameOf(Element element)
    {
        for (Element e = element; e != null; e = e.Parent)
            if (NamesIn(e).TryGetValue(element, out var name)) return name;
        return null;
    }

    static string Describe(object o)
    {
        var parts = new List<string> { o.GetType().Name };
        if (o is Element el && NameOf(el) is string name) parts.Add("#" + name);
        string text = o switch
        {
            Page p => p.Title,
            Button b => b.Text,
            Label l => l.FormattedText?.ToString() is string f && f.Length > 0 ? f : l.Text,
            Entry en => $"'{en.Text}'" + (string.IsNullOrEmpty(en.Placeholder) ? "" : $" ({en.Placeholder})"),
            Editor ed => $"'{ed.Text}'",
            SearchBar sb => $"'{sb.Text}'",
            Span s => s.Text,
            CheckBox c => c.IsChecked ? "[x]" : "[ ]",
            Switch s => s.IsToggled ? "on" : "off",
            RadioButton r => (r.IsChecked ? "(o) " : "( ) ") + r.Content,
            Image i => i.Source?.ToString(),
            ImageButton ib => ib.Source?.ToString(),
            _ => null
        };
        if (!string.IsNullOrEmpty(text)) parts.Add($"\"{text.Replace("\n", "\\n")}\"");
        if (o is VisualElement ve)
        {
            if (!ve.IsEnabled) parts.Add("(disabled)");
            if (ve.Opacity == 0) parts.Add("(transparent)");
        }
        return string.Join(" ", parts);
    }

    static void Render(object o, int depth, System.Text.StringBuilder sb, Dictionary<object, string> seen)
    {
        var pad = new string(' ', depth * 2);
        if (o is VisualElement ve && !ve.IsVisible) { sb.AppendLine(pad + Describe(o) + " (hidden)"); return; }
        sb.AppendLine(pad + Describe(o));
        if (o is ItemsView items)
        {
            if (o is StructuredItemsView { HeaderTemplate: not null } h) RenderPart("[header]", h.Header, h.HeaderTemplate, h, depth + 1, sb, seen);
            RenderItems(items.ItemsSource, items.ItemTemplate, items, depth + 1, sb, seen, (items as CarouselView)?.Position);
            if (o is StructuredItemsView { FooterTemplate: not null } f) RenderPart("[footer]", f.Footer, f.FooterTemplate, f, depth + 1, sb, seen);
            return;
        }
        if (o is ListView list) { RenderItems(list.ItemsSource, list.ItemTemplate, list, depth + 1, sb, seen, null); return; }
        if (o is Picker picker)
        {
            for (int i = 0; i < picker.Items.Count; i++) sb.AppendLine($"{pad}  [{i}]{(i == picker.SelectedIndex ? "*" : "")} {picker.Items[i]}");
            return;
        }
        if (o is IVisualTreeElement tree)
            foreach (var child in tree.GetVisualChildren()) Render(child, depth + 1, sb, seen);
        if (o is Label label && label.FormattedText != null) return;
    }

    // A list's header or footer drawn from its template, bound to the list's Header or Footer.
    static void RenderPart(string mark, object context, DataTemplate template, Element owner, int depth, System.Text.StringBuilder sb, Dictionary<object, string> seen)
    {
        if (template.CreateContent() is not BindableObject content) return;
        content.BindingContext = context;
        if (content is Element e) e.Parent = owner;
        sb.AppendLine(new string(' ', depth * 2) + mark);
        Render(content, depth + 1, sb, seen);
    }

    static void RenderItems(IEnumerable source, DataTemplate template, Element owner, int depth, System.Text.StringBuilder sb, Dictionary<object, string> seen, int? position)
    {
        if (source == null) return;
        var pad = new string(' ', depth * 2);
        int i = 0;
        foreach (var item in source)
        {
            var mark = position == i ? "*" : "";
            var t = template is DataTemplateSelector sel ? sel.SelectTemplate(item, owner) : template;
            if (t?.CreateContent() is object content)
            {
                if (content is ViewCell cell) content = cell.View;
                else if (content is TextCell tc) { tc.BindingContext = item; sb.AppendLine($"{pad}[{i}]{mark} {tc.Text} {tc.Detail}"); i++; continue; }
                if (content is BindableObject bo) bo.BindingContext = item;
                if (content is Element e) e.Parent = owner;
                sb.AppendLine($"{pad}[{i}]{mark}");
                Render(content, depth + 1, sb, seen);
            }
            else sb.AppendLine($"{pad}[{i}]{mark} {item}");
            i++;
        }
    }

    // ---------- finding ----------

    IEnumerable<Element> All(Element root)
    {
        yield return root;
        if (root is IVisualTreeElement tree)
            foreach (var child in tree.GetVisualChildren().OfType<Element>())
                foreach (var e in All(child)) yield return e;
    }

    public Element Find(string key)
    {
        // "name@row,column": the last child that a grid so named holds at that row and column.
        if (key.Split('@') is [var gridName, var cell] && cell.Split(',') is [var row, var column])
            return (Find(gridName) as Grid)?.Children.OfType<View>().LastOrDefault(v => Grid.GetRow(v) == int.Parse(row) && Grid.GetColumn(v) == int.Parse(column));
        var page = CurrentPage;
        var all = All(page).ToList();
        bool Shown(Element e) { for (var x = e; x != null; x = x.Parent) if (x is VisualElement v && !v.IsVisible) return false; return true; }
        return all.FirstOrDefault(e => NameOf(e) == key && Shown(e))
            ?? all.FirstOrDefault(e => NameOf(e) == key)
            ?? all.FirstOrDefault(e => Shown(e) && TextOf(e) == key)
            ?? all.OfType<CarouselView>().Where(Shown).SelectMany(CurrentItem).FirstOrDefault(e => NameOf(e) == key || TextOf(e) == key)
            ?? all.FirstOrDefault(e => TextOf(e) == key);
    }

    // What a carousel shows at its position, drawn from its template (the page holds no item views).
    IEnumerable<Element> CurrentItem(CarouselView cv)
    {
        var item = cv.ItemsSource?.Cast<object>().ElementAtOrDefault(cv.Position);
        var template = cv.ItemTemplate is DataTemplateSelector sel ? sel.SelectTemplate(item, cv) : cv.ItemTemplate;
        if (item == null || template?.CreateContent() is not Element content) return [];
        content.BindingContext = item;
        content.Parent = cv;
        return All(content);
    }

    static string TextOf(Element e) => e switch { Button b => b.Text, Label l => l.Text ?? l.FormattedText?.ToString(), Page p => p.Title, Span s => s.Text, _ => null };

    // ---------- commands ----------

    // As on a phone, only what is shown, with all its parents, and enabled can be used: otherwise
    // one line says so and nothing happens.
    static bool Unreachable(Element e)
    {
        string why = null;
        for (var x = e; x != null && why == null; x = x.Parent)
            if (x is VisualElement v) why = !v.IsVisible ? "hidden" : !v.IsEnabled ? "disabled" : null;
        if (why != null) Console.WriteLine($"[host] {Describe(e)} is {why}: a user can't reach it");
        return why != null;
    }

    public void Tap(Element e)
    {
        if (Unreachable(e)) return;
        switch (e)
        {
            // A tap on a Button here raises only Clicked; on a device MAUI's button handler raises
            // Pressed and Released before Clicked, so code that listens for those two events sees
            // nothing in this stub.
            case Button b: b.SendClicked(); break;
            case ImageButton ib: ((IButton)ib).Clicked(); break;
            case CheckBox c: c.IsChecked = !c.IsChecked; break;
            case Switch s: s.IsToggled = !s.IsToggled; break;
            case RadioButton r: r.IsChecked = true; break;
            case Entry en: en.Focus(); break;
            default:
                // An input-transparent view lets the tap through to the button drawn under it.
                if (e is VisualElement { InputTransparent: true } && e.Parent is Layout layout
                    && layout.Children.TakeWhile(c => c != e).OfType<Button>().LastOrDefault() is Button under) { Tap(under); return; }
                // A label under a button laid over it in the same cell: the tap reaches the button.
                if (e is Label label && label.Parent is Layout cell && cell.Children.SkipWhile(c => c != label).OfType<Button>()
                    .FirstOrDefault(b => Grid.GetRow(b) == Grid.GetRow(label) && Grid.GetColumn(b) == Grid.GetColumn(label)) is Button over) { over.SendClicked(); return; }
                for (var x = e; x != null; x = x.Parent)
                    if (x is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap)
                    {
                        var send = typeof(TapGestureRecognizer).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(m => m.Name == "SendTapped");
                        send.Invoke(tap, send.GetParameters().Length == 2 ? new object[] { v, null } : new object[] { v });
                        return;
                    }
                throw new InvalidOperationException($"{Describe(e)} can't be tapped");
        }
    }

    public void LongPress(Element e)
    {
        if (Unreachable(e)) return;
        for (var x = e; x != null; x = x.Parent)
            if (x is VisualElement v && v.Behaviors.OfType<TouchBehavior>().FirstOrDefault() is TouchBehavior touch) { touch.RaiseLongPress(); return; }
        throw new InvalidOperationException($"{Describe(e)} has no long press");
    }

    public void Type(Element e, string text)
    {
        if (Unreachable(e)) return;
        switch (e)
        {
            // The whole text is set in one step and Completed follows at once, whereas typing on a
            // device changes Text key by key, so TextChanged fires once here rather than once per
            // character.
            case Entry en: en.Text = text; en.SendCompleted(); break;
            case SearchBar sb: sb.Text = text; sb.OnSearchButtonPressed(); break;
            case Editor ed: ed.Text = text; ed.SendCompleted(); break;
            default: throw new InvalidOperationException($"{Describe(e)} takes no text");
        }
    }

    public void Select(Element e, int index)
    {
        if (Unreachable(e)) return;
        switch (e)
        {
            case CarouselView cv: cv.Position = index; break;
            case SelectableItemsView sv: sv.SelectedItem = sv.ItemsSource.Cast<object>().ElementAt(index); break;
            case ListView lv: lv.SelectedItem = lv.ItemsSource.Cast<object>().ElementAt(index); break;
            case Picker p: p.SelectedIndex = index; break;
            default: throw new InvalidOperationException($"{Describe(e)} has no items");
        }
    }

    public void Swipe(Element e, SwipeDirection direction)
    {
        if (Unreachable(e)) return;
        if (e is CarouselView cv)
        {
            var count = cv.ItemsSource?.Cast<object>().Count() ?? 0;
            var next = cv.Position + (direction == SwipeDirection.Left ? 1 : -1);
            if (cv.Loop && count > 0) next = (next + count) % count;
            cv.Position = Math.Clamp(next, 0, Math.Max(0, count - 1));
            return;
        }
        if (e is SwipeView sv)
        {
            // A swipe to the right opens the left items: the swipe starts, then the first item runs.
            ((ISwipeView)sv).SwipeStarted(new SwipeViewSwipeStarted(direction));
            if ((direction == SwipeDirection.Right ? sv.LeftItems : sv.RightItems).OfType<SwipeItem>().FirstOrDefault() is SwipeItem item) ((IMenuItemController)item).Activate();
            return;
        }
        for (var x = e; x != null; x = x.Parent)
            if (x is View v && v.GestureRecognizers.OfType<SwipeGestureRecognizer>().FirstOrDefault(s => s.Direction.HasFlag(direction)) is SwipeGestureRecognizer swipe)
            {
                swipe.SendSwiped(v, direction);
                return;
            }
        throw new InvalidOperationException($"{Describe(e)} can't be swiped {direction}");
    }

    public void Back()
    {
        var nav = Window.Page.Navigation;
        // The modal or page is popped directly, without first asking the page through
        // OnBackButtonPressed as the platform back button does, so a page that overrides it cannot
        // cancel the pop here; the pop is also not awaited.
        if (nav.ModalStack.Count > 0) nav.PopModalAsync();
        else if (nav.NavigationStack.Count > 1) nav.PopAsync();
        else Console.WriteLine("[back] already on the first page");
    }

    // Runs one command line; false on quit.
    public bool Run(string line)
    {
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith('#')) return true;
        var rest = words.Length > 1 ? words[1].Trim() : "";
        try
        {
            switch (words[0])
            {
                case "quit": return false;
                case "show": break;
                case "back": Back(); break;
                case "tap": Tap(Need(rest)); break;
                case "longpress": LongPress(Need(rest)); break;
                case "type":
                    {
                        var parts = rest.Split(' ', 2);
                        Type(Need(parts[0]), parts.Length > 1 ? parts[1] : "");
                        break;
                    }
                case "select":
                    {
                        var parts = rest.Split(' ', 2);
                        Select(Need(parts[0]), int.Parse(parts[1]));
                        break;
                    }
                case "swipe":
                    {
                        var parts = rest.Split(' ', 2);
                        Swipe(Need(parts[0]), Enum.Parse<SwipeDirection>(parts[1], true));
                        break;
                    }
                default: Console.WriteLine($"[host] unknown command {words[0]}: show, tap, longpress, type, select, swipe, back, quit"); return true;
            }
        }
        catch (Exception ex)
        {
            var inner = ex is TargetInvocationException { InnerException: not null } t ? t.InnerException : ex;
            Console.WriteLine($"[host] {inner.GetType().Name}: {inner.Message}");
        }
        Settle();
        Console.Write(Render());
        return true;
    }

    Element Need(string key) => Find(key) ?? throw new InvalidOperationException($"nothing named or reading '{key}' on this page");
}
