/*
 * Runs a bound command each time the attached Entry's text changes. OnAttachedTo subscribes to
 * TextChanged and BindingContextChanged, and OnDetachingFrom removes them. The context handler
 * copies the entry's BindingContext onto the behavior so Command and CommandParameter bind to the
 * entry's view model.
 */
using System.Windows.Input;

namespace DorveMex.Behaviors;

public class TextChangeEntryBehavior : Behavior<Entry>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command),
                                                                                    typeof(ICommand),
                                                                                    typeof(TextChangeEntryBehavior), null);

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter),
                                                                                                typeof(object),
                                                                                                typeof(TextChangeEntryBehavior), null);

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    protected override void OnAttachedTo(Entry bindableEntry)
    {
        base.OnAttachedTo(bindableEntry);
        bindableEntry.BindingContextChanged += bindableSearchBar_BindingContextChanged;
        bindableEntry.TextChanged += Text_Changed;
    }

    /// <summary>
    /// Despite its name, this handler serves an Entry. It copies the context because behaviors do
    /// not inherit one.
    /// </summary>
    void bindableSearchBar_BindingContextChanged(object sender, EventArgs e)
    {
        if (sender is not Entry b)
            return;

        BindingContext = b.BindingContext;
    }

    protected override void OnDetachingFrom(Entry bindableEntry)
    {
        base.OnDetachingFrom(bindableEntry);

        // Without these removals, text edits would still run the command after the behavior is
        // removed.
        bindableEntry.BindingContextChanged -= bindableSearchBar_BindingContextChanged;
        bindableEntry.TextChanged -= Text_Changed;
    }

    void Text_Changed(object sender, EventArgs e)
    {
        // The command receives the bound CommandParameter, not the old or new text. Typing one
        // character runs it once, provided CanExecute allows.
        if (Command is not null && Command.CanExecute(CommandParameter))
            Command.Execute(CommandParameter);
    }
}
