/*
 * Builds the chord part of the quiz view in code rather than markup, as one vertical stack:
 * chord-colour buttons first, then the listening, identification and verification blocks. Every
 * binding uses a path produced by nameof, which is only the bare property name. Each path
 * therefore resolves against whatever BindingContext the view passes down, not against a typed
 * MainVM. The order of the Add calls is the on-screen top-to-bottom order.
 */
using CommunityToolkit.Maui.Core;
using DorveMex.MVVMViewModel;
using Maui.AppStoreInfo;
using Plugin.InAppBilling;

namespace DorveMex.MVVMView;

public partial class QuizzView : ContentView
{
    /// <summary>
    /// Every button made here shares one command, and its fixed CommandParameter is what tells the
    /// command which colour was chosen. Opacity comes from the property named by opacityPath, so
    /// each button can be dimmed on its own.
    /// </summary>
    private Button CreateChordColorQuizzButton(string chordColor, string opacityPath)
    {
        // The literal passed in, for example "09", is the exact value the command receives when
        // this button is tapped.
        var button = new Button { CommandParameter = chordColor };
        button.SetBinding(Button.CommandProperty, nameof(MainVM.ChordColorSelectQuizzCommand));
        button.SetBinding(VisualElement.OpacityProperty, opacityPath);
        button.SetBinding(Button.FontSizeProperty, nameof(MainVM.X4LsizeScaled));
        button.SetBinding(VisualElement.HeightRequestProperty, nameof(MainVM.ChordColorAndTonicButtonHeight));
        return button;
    }

    /// <summary>
    /// The section is rebuilt from scratch on every call, so each call returns a new set of
    /// controls with fresh bindings.
    /// </summary>
    private View CreateQuizzChordSection()
    {
        var section = new VerticalStackLayout();

        // These four calls differ only in the parameter string and the opacity property, so adding
        // a colour means adding one call and a matching view-model property.
        section.Add(CreateChordColorQuizzButton("06", nameof(MainVM.BtChordColorQuizzOpacity06)));
        section.Add(CreateChordColorQuizzButton("09", nameof(MainVM.BtChordColorQuizzOpacity09)));
        section.Add(CreateChordColorQuizzButton("11", nameof(MainVM.BtChordColorQuizzOpacity11)));
        section.Add(CreateChordColorQuizzButton("12", nameof(MainVM.BtChordColorQuizzOpacity12)));

        // This button shares the colour-select command but has no CommandParameter, so the command
        // receives null for it. Unlike the four buttons above, it has no opacity binding.
        var otherChordColorButton = new Button();
        otherChordColorButton.SetBinding(Button.CommandProperty, nameof(MainVM.ChordColorSelectQuizzCommand));
        otherChordColorButton.SetBinding(Button.FontSizeProperty, nameof(MainVM.X3Lsize));
        otherChordColorButton.SetBinding(VisualElement.HeightRequestProperty, nameof(MainVM.ChordColorAndTonicButtonHeight));
        section.Add(otherChordColorButton);

        var allChordColorButton = new Button();
        allChordColorButton.SetBinding(Button.CommandProperty, nameof(MainVM.AllChordColorQuizzCommand));
        allChordColorButton.SetBinding(VisualElement.HeightRequestProperty, nameof(MainVM.ChordColorAndTonicButtonHeight));
        section.Add(allChordColorButton);

        var combinaisonsButton = new Button();
        combinaisonsButton.SetBinding(Button.CommandProperty, nameof(MainVM.CombinaisonsQuizzCommand));
        combinaisonsButton.SetBinding(Button.FontSizeProperty, nameof(MainVM.X3Lsize));
        // The label text comes from the view model, so the button's wording changes whenever that
        // property changes.
        combinaisonsButton.SetBinding(Button.TextProperty, nameof(MainVM.CombinaisonTextYesOrNo));
        section.Add(combinaisonsButton);

        // Listening part of the quiz
        var listenGrid = new Grid();
        // The view model sets this grid's height through the binding, which controls how much room
        // the listening block takes.
        listenGrid.SetBinding(VisualElement.HeightRequestProperty, nameof(MainVM.QuizzListenGridHeight));
        var listenTitle = new Label();
        listenTitle.SetBinding(Label.FontSizeProperty, nameof(MainVM.X6LsizeScaled));
        var listenSubtitle = new Label();
        listenSubtitle.SetBinding(Label.FontSizeProperty, nameof(MainVM.X5LsizeScaled));
        var playButton = new Button();
        playButton.SetBinding(Button.FontSizeProperty, nameof(MainVM.Lsize));
        playButton.SetBinding(Button.CommandProperty, nameof(MainVM.PlayCommand));
        var replayButton = new Button();
        replayButton.SetBinding(Button.FontSizeProperty, nameof(MainVM.Lsize));
        // Replay binds the same command as play, with no parameter, so the two buttons run
        // identical logic.
        replayButton.SetBinding(Button.CommandProperty, nameof(MainVM.PlayCommand));
        var newChordButton = new Button();
        newChordButton.SetBinding(Button.FontSizeProperty, nameof(MainVM.X3Lsize));
        newChordButton.SetBinding(Button.CommandProperty, nameof(MainVM.UpdateQuizzChordCommand));
        // The grid holds one stack, so its children sit in the listed order rather than in grid
        // cells.
        listenGrid.Add(new VerticalStackLayout { listenTitle, listenSubtitle, playButton, replayButton, newChordButton });
        section.Add(listenGrid);

        // Identification part of the quiz
        var identificationGrid = new Grid();
        identificationGrid.SetBinding(VisualElement.HeightRequestProperty, nameof(MainVM.QuizzIdentificationGridHeight));
        var helpButton = new Button();
        helpButton.SetBinding(Button.CommandProperty, nameof(MainVM.QuizzHelpCommand));
        helpButton.SetBinding(Button.FontSizeProperty, nameof(MainVM.X6LsizeScaled));
        var identifyText = new Label();
        identifyText.SetBinding(Label.FontSizeProperty, nameof(MainVM.Msize));
        // Visibility is bound, so the view model can hide this prompt without removing it from the
        // layout tree.
        identifyText.SetBinding(VisualElement.IsVisibleProperty, nameof(MainVM.IdentifyTextIsVisible));
        var tonicGuess = new Label();
        tonicGuess.SetBinding(Label.FontSizeProperty, nameof(MainVM.X5LsizeScaled));
        tonicGuess.SetBinding(Label.TextProperty, nameof(MainVM.QuizzTonicGuess));
        var separator = new Label();
        separator.SetBinding(Label.FontSizeProperty, nameof(MainVM.X6Lsize));
        var chordColorGuess = new Label();
        chordColorGuess.SetBinding(Label.FontSizeProperty, nameof(MainVM.X2Lsize));
        // The two guess labels show the tonic and the chord colour as the view model records them.
        chordColorGuess.SetBinding(Label.TextProperty, nameof(MainVM.QuizzChordColorGuess));
        var identificationFooter = new Label();
        identificationFooter.SetBinding(Label.FontSizeProperty, nameof(MainVM.X4Lsize));
        identificationGrid.Add(new VerticalStackLayout { helpButton, identifyText, tonicGuess, separator, chordColorGuess, identificationFooter });
        section.Add(identificationGrid);

        // Verification part of the quiz
        var verificationGrid = new Grid();
        // As with the other two blocks, the grid height is bound so the view model sizes the
        // verification area.
        verificationGrid.SetBinding(VisualElement.HeightRequestProperty, nameof(MainVM.QuizzVerificationGridHeight));
        var verificationTitle = new Label();
        verificationTitle.SetBinding(Label.FontSizeProperty, nameof(MainVM.X6LsizeScaled));
        var verificationResult = new Label();
        verificationResult.SetBinding(Label.FontSizeProperty, nameof(MainVM.X8Lsize));
        verificationGrid.Add(new VerticalStackLayout { verificationTitle, verificationResult });
        section.Add(verificationGrid);

        return section;
    }
}
