/*
 * Runs a bound command each time the attached Entry gains focus. Attaching hooks the entry's
 * Focused and BindingContextChanged events and detaching unhooks both. The context handler copies
 * the entry's BindingContext onto the behavior, so Command and CommandParameter bindings resolve
 * against the same view model as the entry.
 */
using System.Windows.Input;

namespace DorveMex.Behaviors;

public class FocusEntryBehavior : Behavior<Entry>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), 
                                                                                    typeof(ICommand), 
                                                                                    typeof(FocusEntryBehavior), null);

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), 
                                                                                                typeof(object), 
                                                                                                typeof(FocusEntryBehavior), null);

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
        bindableEntry.BindingContextChanged += bindableEntry_BindingContextChanged;
        bindableEntry.Focused += this.Entry_Focused;
    }

    /// <summary>
    /// Behaviors do not inherit their element's binding context, so it is copied here. This runs
    /// only when the entry's context changes after attaching.
    /// </summary>
    void bindableEntry_BindingContextChanged(object sender, EventArgs e)
    {
        if (sender is not Entry b)
            return;

        BindingContext = b.BindingContext;
    }

    protected override void OnDetachingFrom(Entry bindableEntry)
    {
        base.OnDetachingFrom(bindableEntry);

        // Removing both handlers stops the command from firing once the behavior is gone.
        bindableEntry.BindingContextChanged-= bindableEntry_BindingContextChanged;
        bindableEntry.Focused -= this.Entry_Focused;
    }

    void Entry_Focused(object sender, EventArgs e)
    {
        // Skipped when Command is null or CanExecute rejects the parameter read at focus time.
        if (Command is not null && Command.CanExecute(CommandParameter))
            Command.Execute(CommandParameter);
    }
}
