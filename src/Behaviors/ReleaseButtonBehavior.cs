/*
 * Runs a bound command when the attached Button is released. There is no command parameter. The
 * button's BindingContext is mirrored onto the behavior so the Command binding resolves against
 * the button's view model.
 */
using System.Windows.Input;

namespace DorveMex.Behaviors;

public class ReleaseButtonBehavior : Behavior<Button>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), 
                                                                                    typeof(ICommand), 
                                                                                    typeof(ReleaseButtonBehavior), null);

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    protected override void OnAttachedTo(Button bindablebutton)
    {
        base.OnAttachedTo(bindablebutton);
        bindablebutton.BindingContextChanged += bindablebutton_BindingContextChanged;
        bindablebutton.Released += Button_Released;
    }

    /// <summary>
    /// Needed because behaviors do not inherit their element's binding context.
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

        // Pairs with the subscriptions made in OnAttachedTo.
        bindablebutton.BindingContextChanged-= bindablebutton_BindingContextChanged;
        bindablebutton.Released -= Button_Released;
    }

    void Button_Released(object sender, EventArgs e)
    {
        // Only a null Command is skipped. CanExecute is not consulted, and Execute always receives
        // null.
        if (Command is not null )
            Command.Execute(null);
    }
}
