/*
 * Runs a bound command when the attached Entry loses focus. Attaching subscribes to Unfocused and
 * BindingContextChanged, and detaching unsubscribes both. Mirroring the entry's BindingContext
 * lets the Command and CommandParameter bindings reach the entry's view model.
 */
using System.Windows.Input;

namespace DorveMex.Behaviors;

public class UnfocusEntryBehavior : Behavior<Entry>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), 
                                                                                    typeof(ICommand), 
                                                                                    typeof(UnfocusEntryBehavior), null);

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), 
                                                                                                typeof(object), 
                                                                                                typeof(UnfocusEntryBehavior), null);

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
        bindableEntry.Unfocused += this.Entry_Unfocused;
    }

    /// <summary>
    /// The entry's context is copied whenever it changes, since behaviors do not inherit one from
    /// their element.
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

        // Keeps the behavior from reacting to focus loss after it is detached.
        bindableEntry.BindingContextChanged -= bindableEntry_BindingContextChanged;
        bindableEntry.Unfocused -= this.Entry_Unfocused;
    }

    void Entry_Unfocused(object sender, EventArgs e)
    {
        // Guarded by CanExecute with the same parameter that Execute then receives.
        if (Command is not null && Command.CanExecute(CommandParameter))
            Command.Execute(CommandParameter);
    }
}
