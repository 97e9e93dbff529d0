/*
 * Runs a bound command when the attached Editor loses focus. The handlers are added on attach and
 * removed on detach. The Editor's BindingContext is copied to the behavior so Command and
 * CommandParameter bindings resolve against the editor's view model.
 */
using System.Windows.Input;

namespace DorveMex.Behaviors;

public class UnfocusEditorBehavior : Behavior<Editor>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), 
                                                                                    typeof(ICommand), 
                                                                                    typeof(UnfocusEditorBehavior), null);

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), 
                                                                                                typeof(object), 
                                                                                                typeof(UnfocusEditorBehavior), null);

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

    protected override void OnAttachedTo(Editor bindableEditor)
    {
        base.OnAttachedTo(bindableEditor);
        bindableEditor.BindingContextChanged += bindableEditor_BindingContextChanged;
        bindableEditor.Unfocused += this.Editor_Unfocused;
    }

    /// <summary>
    /// Copying is required because behaviors do not inherit the binding context; it happens only on
    /// later context changes.
    /// </summary>
    void bindableEditor_BindingContextChanged(object sender, EventArgs e)
    {
        if (sender is not Editor b)
            return;

        BindingContext = b.BindingContext;
    }

    protected override void OnDetachingFrom(Editor bindableEditor)
    {
        base.OnDetachingFrom(bindableEditor);

        // Removing both handlers ends the command's link to this editor.
        bindableEditor.BindingContextChanged -= bindableEditor_BindingContextChanged;
        bindableEditor.Unfocused -= this.Editor_Unfocused;
    }

    void Editor_Unfocused(object sender, EventArgs e)
    {
        // Executes only when a command is bound and CanExecute accepts the current
        // CommandParameter.
        if (Command is not null && Command.CanExecute(CommandParameter))
            Command.Execute(CommandParameter);
    }
}
