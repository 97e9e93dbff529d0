/*
 * Runs a bound command when a swipe starts on the attached SwipeView. Attaching and detaching add
 * and remove the SwipeStarted and BindingContextChanged handlers together. The SwipeView's
 * BindingContext is copied to the behavior, so the Command binding finds the view's view model.
 */
using System.Windows.Input;

namespace DorveMex.Behaviors;

public class SwipeStartedBehavior : Behavior<SwipeView>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), 
                                                                                    typeof(ICommand),
                                                                                    typeof(SwipeStartedBehavior), null);

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    protected override void OnAttachedTo(SwipeView bindableSwipeView)
    {
        base.OnAttachedTo(bindableSwipeView);
        bindableSwipeView.BindingContextChanged += bindableSwipeView_BindingContextChanged;
        bindableSwipeView.SwipeStarted += SwipeView_SwipeStarted;
    }

    /// <summary>
    /// Behaviors get no binding context of their own, so the SwipeView's context is copied whenever
    /// it changes.
    /// </summary>
    void bindableSwipeView_BindingContextChanged(object sender, EventArgs e)
    {
        if (sender is not SwipeView b)
            return;

        BindingContext = b.BindingContext;
    }

    protected override void OnDetachingFrom(SwipeView bindableSwipeView)
    {
        base.OnDetachingFrom(bindableSwipeView);

        bindableSwipeView.BindingContextChanged-= bindableSwipeView_BindingContextChanged;
        bindableSwipeView.SwipeStarted -= SwipeView_SwipeStarted;
    }

    void SwipeView_SwipeStarted(object sender, EventArgs e)
    {
        // Fires once per SwipeStarted event, with a null parameter and no CanExecute check. The
        // swipe's event data is not passed on.
        if (Command is not null)
            Command.Execute(null);
    }
}
