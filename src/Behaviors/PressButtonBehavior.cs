/*
 * Runs a bound command when the attached Button is pressed down, not when it is clicked. Attaching
 * subscribes to Pressed and BindingContextChanged, and detaching unsubscribes both. Mirroring the
 * button's BindingContext onto the behavior lets XAML bind Command and CommandParameter to the
 * button's view model.
 */
using System.Windows.Input;

namespace DorveMex.Behaviors;

public class PressButtonBehavior : Behavior<Button>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command),
                                                                                    typeof(ICommand),
                                                                                    typeof(PressButtonBehavior), null);

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter),
                                                                                                typeof(object),
                                                                                                typeof(PressButtonBehavior), null);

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

    protected override void OnAttachedTo(Button bindablebutton)
    {
        base.OnAttachedTo(bindablebutton);
        bindablebutton.BindingContextChanged += bindablebutton_BindingContextChanged;
        bindablebutton.Pressed += Button_Pressed;
    }

    /// <summary>
    /// Copies the context because behaviors do not inherit it. A context the button already had
    /// before attaching is not copied until it changes.
    /// </summary>
    void bindablebutton_BindingContextChanged(object sender, EventArgs e)
    {
        if (sender is not Button b)
            return;

        BindingContext = b.BindingContext;
    }

    protected override void OnDetachingFrom(Button bindablebutton)
    {
        base.OnDetachingFrom(bindablebutton);

        // Both handlers must be removed here, or the command keeps firing after detaching.
        bindablebutton.BindingContextChanged-= bindablebutton_BindingContextChanged;
        bindablebutton.Pressed -= Button_Pressed;
    }

    void Button_Pressed(object sender, EventArgs e)
    {
        // The same CommandParameter value goes to both CanExecute and Execute, and nothing runs if
        // CanExecute returns false.
        if (Command is not null && Command.CanExecute(CommandParameter))
            Command.Execute(CommandParameter);
    }
}
