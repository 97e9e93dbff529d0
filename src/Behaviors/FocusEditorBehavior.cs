/*
 * Runs a bound command whenever the attached Editor receives focus. On attach it subscribes to the
 * editor's BindingContextChanged and Focused events, and on detach it removes both handlers. The
 * binding-context handler copies the editor's context onto the behavior, so that Command and
 * CommandParameter bindings resolve against the same view model as the editor.
 */
using System;
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;


namespace DorveMex.Behaviors;

public class FocusEditorBehavior : Behavior<Editor>
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(FocusEditorBehavior));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(FocusEditorBehavior));
    public object CommandParameter
    {
        get { return GetValue(CommandParameterProperty); }
        set { SetValue(CommandParameterProperty, value); }
    }

    public ICommand Command
    {
        get { return (ICommand)GetValue(CommandProperty); }
        set { SetValue(CommandProperty, value); }
    }

    protected override void OnAttachedTo(Editor bindableEditor)
    {
        base.OnAttachedTo(bindableEditor);
        bindableEditor.BindingContextChanged += bindableEditor_BindingContextChanged;
        bindableEditor.Focused += Editor_Focused;
    }

    private void bindableEditor_BindingContextChanged(object? sender, EventArgs e)
    {
        var editor = sender as Editor;
        // Behaviors do not inherit the attached element's BindingContext, so without this copy the
        // bindings on Command would have no source; a sender that is not an Editor sets the
        // context to null.
        base.BindingContext = editor?.BindingContext;
    }

    protected override void OnDetachingFrom(Editor bindableEditor)
    {
        base.OnDetachingFrom(bindableEditor);
        bindableEditor.BindingContextChanged -= bindableEditor_BindingContextChanged;
        bindableEditor.Focused -= Editor_Focused;
    }

    private void Editor_Focused(object? sender, EventArgs e)
    {
        // CanExecute is checked with the same parameter later passed to Execute, and with no
        // command bound, focusing does nothing.
        if (Command != null && Command.CanExecute(CommandParameter))
        {
            Command.Execute(CommandParameter);
        }

    }
}
