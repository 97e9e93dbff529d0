/*
 * Code-behind for a quiz view that shares one GuideVM instance with VmGuideQuizz and
 * VGuideQuizzButtons and steers the quiz through that view model's flags and texts. The
 * constructor picks label sizes from vg.screenSize. It then compares QuizzModeButtonText with the
 * values of two mode keys to show, size and enable the listen, identification, verification and
 * quit grids. Per-chord controls are enabled for as many slots as QuizzChordColorGuess has, up to
 * seven. The checker tap validates a typed answer, scores it, locks the quiz and saves the score,
 * while allRestart clears the guesses and unlocks it. In the write mode, allRestart also runs when
 * a new height is allocated.
 */
using CommunityToolkit.Maui.Behaviors;
using DorveMex.MVVMViewModel;

namespace DorveMex.MVVMView;

public partial class GuideQuizzView : ContentView
{
    /// <summary>
    /// Created in the constructor and read throughout for the screen-size key, the GetSize heights
    /// and the GetVal texts that every mode comparison uses.
    /// </summary>
    vGuide vg;
    /// <summary>
    /// Built over the same GuideVM; the checker handler reads its allRightBul and rightAnswersCount
    /// right after calling WriteResponsesOk.
    /// </summary>
    VmGuideQuizz vg_Quizz;
    VGuideQuizzButtons vButton;
    /// <summary>
    /// The shared view model: it is the binding context, and nearly every flag, height and text
    /// this view changes is written here rather than on controls.
    /// </summary>
    GuideVM vmGuide_Quizz;
    /// <summary>
    /// Host page whose vButton.ButtonEffect gives tap feedback; the handlers test it for null
    /// before that call.
    /// </summary>
    MainPage mainPage;

    /// <summary>
    /// Runs each step once, in order: sizes, binding context, then the mode-dependent grid setup,
    /// so the grids reflect the view model's state at the time the view is built.
    /// </summary>
    public GuideQuizzView(GuideVM vmGuide, MainPage mainP)
    {
        // Creates the named controls that the per-chord blocks below set IsEnabled on, so it has
        // to stay first.
        InitializeComponent();
        mainPage = mainP;
        vmGuide_Quizz = vmGuide;
        vg = new vGuide();

        // ici on gère les tailles ( Gui ou Md)
        switch (vg.screenSize)
        {
            case "GuiGrid0":
                // Each case fills the size properties from vg; GuiGrid0 gives X2Lsize Size3, while
                // GuiGrid1 and GuiGrid2 give it Size1. MdGrid0 sets only Msize and Lsize, and an
                // unknown key sets nothing, so the properties keep their defaults.
                X3Lsize = vg.Size0; X2Lsize = vg.Size3; X4Lsize = vg.Size4; X5Lsize = vg.Size8; X6Lsize = vg.Size9; X8Lsize = vg.Size10;
                X3LsizeScaled = vg.Size0; X2LsizeScaled = vg.Size3; X4LsizeScaled = vg.Size4; X5LsizeScaled = vg.Size8; X6LsizeScaled = vg.Size9; X8LsizeScaled = vg.Size10;
                break;

            case "GuiGrid1":
                X3Lsize = vg.Size0; X2Lsize = vg.Size1; X4Lsize = vg.Size4; X5Lsize = vg.Size8; X6Lsize = vg.Size9; X8Lsize = vg.Size10;
                X3LsizeScaled = vg.Size0; X2LsizeScaled = vg.Size1; X4LsizeScaled = vg.Size4; X5LsizeScaled = vg.Size8; X6LsizeScaled = vg.Size9; X8LsizeScaled = vg.Size10;
                break;

            case "GuiGrid2":
                X3Lsize = vg.Size0; X2Lsize = vg.Size1; X4Lsize = vg.Size4; X5Lsize = vg.Size8; X6Lsize = vg.Size9; X8Lsize = vg.Size10;
                X3LsizeScaled = vg.Size0; X2LsizeScaled = vg.Size1; X4LsizeScaled = vg.Size4; X5LsizeScaled = vg.Size8; X6LsizeScaled = vg.Size9; X8LsizeScaled = vg.Size10;
                break;

            case "MdGrid0":
                Msize = vg.SizeMd0; Lsize = vg.SizeMd1;
                break;

            case "MdGrid1":
                X3Lsize = vg.SizeMd2; Lsize = vg.SizeMd3;
                X3LsizeScaled = vg.SizeMd2; LsizeScaled = vg.SizeMd4;
                break;

            case "MdGrid2":
                X3Lsize = vg.SizeMd5; X2Lsize = vg.SizeMd6;
                X3LsizeScaled = vg.SizeMd5; X2LsizeScaled = vg.SizeMd6;
                break;
        }

        // The same instance becomes the binding context and is passed to both helper objects, so
        // all of them read and write one shared state.
        BindingContext = vmGuide_Quizz;
        vg_Quizz = new VmGuideQuizz(vmGuide);
        vButton = new VGuideQuizzButtons(vmGuide);

        // ListenQuizz
        if (vmGuide_Quizz.QuizzModeButtonText == vg.GetVal("QuizzSeeBlood"))
        {
            // Each section below compares QuizzModeButtonText with the value vg.GetVal gives for
            // QuizzSeeBlood, and only in that mode are the listen, identification and verification
            // grids shown and enabled.
            vmGuide_Quizz.QuizzListenTriadGridIsVisible = true;
            vmGuide_Quizz.QuizzListenTriadGridIsEnabled = true;
            // MdGrid1 and MdGrid2 get the smaller Size1 listen height, and every other key,
            // MdGrid0 included, gets Size3.
            if (vg.screenSize == "MdGrid1" || vg.screenSize == "MdGrid2")
                vmGuide_Quizz.QuizzListenGridHeight = vg.GetSize("Size1");
            else vmGuide_Quizz.QuizzListenGridHeight = vg.GetSize("Size3");
        }
        else vmGuide_Quizz.QuizzListenTriadGridIsVisible = vmGuide_Quizz.QuizzListenTriadGridIsEnabled = false;

        // The length of QuizzChordColorGuess is the number of chord slots: length 3 sets
        // aQLCTcolor1 to aQLCTcolor3 and leaves 4 to 7 untouched. A length of 0 or above 7 touches
        // none of them. Controls are enabled only while QuizzResult is false, so a view built
        // after validation keeps them locked.
        if (vmGuide_Quizz.QuizzChordColorGuess.Length == 1)
        {
            aQLCTcolor1.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 2)
        {
            aQLCTcolor1.IsEnabled = aQLCTcolor2.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 3)
        {
            aQLCTcolor1.IsEnabled = aQLCTcolor2.IsEnabled = aQLCTcolor3.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 4)
        {
            aQLCTcolor1.IsEnabled = aQLCTcolor2.IsEnabled = aQLCTcolor3.IsEnabled = aQLCTcolor4.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 5)
        {
            aQLCTcolor1.IsEnabled = aQLCTcolor2.IsEnabled = aQLCTcolor3.IsEnabled = aQLCTcolor4.IsEnabled =
                aQLCTcolor5.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 6)
        {
            aQLCTcolor1.IsEnabled = aQLCTcolor2.IsEnabled = aQLCTcolor3.IsEnabled = aQLCTcolor4.IsEnabled =
                aQLCTcolor5.IsEnabled = aQLCTcolor6.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 7)
        {
            aQLCTcolor1.IsEnabled = aQLCTcolor2.IsEnabled = aQLCTcolor3.IsEnabled = aQLCTcolor4.IsEnabled =
                aQLCTcolor5.IsEnabled = aQLCTcolor6.IsEnabled = aQLCTcolor7.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
        }

        // IdentificationQuizz
        if (vmGuide_Quizz.QuizzModeButtonText == vg.GetVal("QuizzSeeBlood"))
        {
            // Same slot-count pattern as the listen grid, applied to the aQIC buttons, but only
            // inside this mode; in the other mode the grid is hidden and disabled instead.
            vmGuide_Quizz.QuizzIdentificationGridIsEnabled = true;
            // Every screen size ends up with Size5 here; the single-chord block at the end can
            // still change it to Size6.
            if (vg.screenSize == "GuiGrid1" || vg.screenSize == "GuiGrid2") vmGuide_Quizz.QuizzIdentificationGridHeight = vg.GetSize("Size5");
            else vmGuide_Quizz.QuizzIdentificationGridHeight = vg.GetSize("Size5");
            vmGuide_Quizz.QuizzIdentificationGridIsVisible = true;

            // The label height is Size11 on MdGrid1 and MdGrid2, and Size6 elsewhere.
            if (vg.screenSize == "MdGrid1" || vg.screenSize == "MdGrid2")
                vmGuide_Quizz.QuizzListenGridIdentifyLabelHeight = vg.GetSize("Size11");
            else vmGuide_Quizz.QuizzListenGridIdentifyLabelHeight = vg.GetSize("Size6");

            // This true is not final: the last block of the constructor sets IdentifyTextIsVisible
            // again from the chord count, so it stays visible only with exactly one chord.
            vmGuide_Quizz.IdentifyTextIsVisible = true;
            // For n chords, aQIC1Obutton1to3 through aQICnObutton1to3 follow QuizzResult, enabled
            // only while no result has been recorded.
            if (vmGuide_Quizz.QuizzChordColorGuess.Length == 1)
            {
                aQIC1Obutton1to3.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 2)
            {
                aQIC1Obutton1to3.IsEnabled =
                aQIC2Obutton1to3.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 3)
            {
                aQIC1Obutton1to3.IsEnabled =
                aQIC2Obutton1to3.IsEnabled =
                aQIC3Obutton1to3.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 4)
            {
                aQIC1Obutton1to3.IsEnabled =
                aQIC2Obutton1to3.IsEnabled =
                aQIC3Obutton1to3.IsEnabled =
                aQIC4Obutton1to3.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 5)
            {
                aQIC1Obutton1to3.IsEnabled =
                aQIC2Obutton1to3.IsEnabled =
                aQIC3Obutton1to3.IsEnabled =
                aQIC4Obutton1to3.IsEnabled =
                aQIC5Obutton1to3.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 6)
            {
                aQIC1Obutton1to3.IsEnabled =
                aQIC2Obutton1to3.IsEnabled =
                aQIC3Obutton1to3.IsEnabled =
                aQIC4Obutton1to3.IsEnabled =
                aQIC5Obutton1to3.IsEnabled =
                aQIC6Obutton1to3.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 7)
            {
                aQIC1Obutton1to3.IsEnabled =
                aQIC2Obutton1to3.IsEnabled =
                aQIC3Obutton1to3.IsEnabled =
                aQIC4Obutton1to3.IsEnabled =
                aQIC5Obutton1to3.IsEnabled =
                aQIC6Obutton1to3.IsEnabled =
                aQIC7Obutton1to3.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
        }
        else vmGuide_Quizz.QuizzIdentificationGridIsVisible = vmGuide_Quizz.QuizzIdentificationGridIsEnabled = false;


        // Verification
        if (vmGuide_Quizz.QuizzModeButtonText == vg.GetVal("QuizzSeeBlood"))
        {
            // Only MdGrid0 gets Size11 for the verification grid, and all other keys get Size3.
            if (vg.screenSize == "MdGrid0") vmGuide_Quizz.QuizzVerificationGridHeight = vg.GetSize("Size11");
            else vmGuide_Quizz.QuizzVerificationGridHeight = vg.GetSize("Size3");

            vmGuide_Quizz.QuizzVerificationGridIsVisible = true;
            vmGuide_Quizz.QuizzVerificationGridIsEnabled = true;

            // The verification buttons follow the same 1-to-7 slot rule as the two grids above.
            if (vmGuide_Quizz.QuizzChordColorGuess.Length == 1)
            {
                aQVC1Obutton1.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 2)
            {
                aQVC1Obutton1.IsEnabled =
                aQVC2Obutton1.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 3)
            {
                aQVC1Obutton1.IsEnabled =
                aQVC2Obutton1.IsEnabled =
                aQVC3Obutton1.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 4)
            {
                aQVC1Obutton1.IsEnabled =
                aQVC2Obutton1.IsEnabled =
                aQVC3Obutton1.IsEnabled =
                aQVC4Obutton1.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 5)
            {
                aQVC1Obutton1.IsEnabled =
                aQVC2Obutton1.IsEnabled =
                aQVC3Obutton1.IsEnabled =
                aQVC4Obutton1.IsEnabled =
                aQVC5Obutton1.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 6)
            {
                aQVC1Obutton1.IsEnabled =
                aQVC2Obutton1.IsEnabled =
                aQVC3Obutton1.IsEnabled =
                aQVC4Obutton1.IsEnabled =
                aQVC5Obutton1.IsEnabled =
                aQVC6Obutton1.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
            else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 7)
            {
                aQVC1Obutton1.IsEnabled =
                aQVC2Obutton1.IsEnabled =
                aQVC3Obutton1.IsEnabled =
                aQVC4Obutton1.IsEnabled =
                aQVC5Obutton1.IsEnabled =
                aQVC6Obutton1.IsEnabled =
                aQVC7Obutton1.IsEnabled = vmGuide_Quizz.QuizzResult ? false : true;
            }
        }
        else vmGuide_Quizz.QuizzVerificationGridIsVisible = vmGuide_Quizz.QuizzVerificationGridIsEnabled = false;


        // BoutonQuit pos
        if (vmGuide_Quizz.QuizzModeButtonText == vg.GetVal("QuizzSeeBlood"))
        {
            // The quit grid is Size11 high on MdGrid0 and Size4 elsewhere; the height is set only
            // in this mode.
            if (vg.screenSize == "MdGrid0") vmGuide_Quizz.QuizzQuitGridHeight = vg.GetSize("Size11");
            else vmGuide_Quizz.QuizzQuitGridHeight = vg.GetSize("Size4");

            // Both modes hide the quit-only button, and each mode sets its own reset label text,
            // TryAgain here and PlayAgain in the write mode. If the mode text matches neither key,
            // the text is left as it was.
            vmGuide_Quizz.QuizzQuitOnlyButtonIsVisible = false;
            vmGuide_Quizz.QuizzQuitOnlyButtonIsEnabled = false;
            vmGuide_Quizz.BtResetOrPlayAgainText = vg.GetVal("TryAgain"); //remise à 0 ici du texte reset (le remet en quizzView lors du reset)
        }
        else if (vmGuide_Quizz.QuizzModeButtonText == vg.GetVal("QuizzWriteBlood"))
        {
            vmGuide_Quizz.QuizzQuitOnlyButtonIsVisible = false;
            vmGuide_Quizz.QuizzQuitOnlyButtonIsEnabled = false;
            vmGuide_Quizz.BtResetOrPlayAgainText = vg.GetVal("PlayAgain"); //remise à 0 du texte reset (le remet en quizzView lors du reset)
        }

        // Quizz_Tonic
        if (vmGuide_Quizz.QuizzTonicGuess.Length > 0)
        {
            // A tonic that has already been typed locks the tonic label and its checker and greys
            // the text, so the tonic is not entered twice.
            aQuizzTonicOutlinedLabel.IsEnabled = false;
            aQuizzTonicOutlinedLabel.TextColor = Colors.Gray;
            aQtonicCheckerLabel.IsEnabled = false;
        }

        // Dichromie Text
        if (vmGuide_Quizz.QuizzChordColorGuess.Length == 1)
        {
            // With exactly one chord the identify text is shown. On GuiGrid1 and GuiGrid2,
            // X3LsizeScaled becomes Size3 instead of the Size0 the switch gave it, and the
            // identification grid stays at Size5. Other keys get Size6.
            vmGuide_Quizz.IdentifyTextIsVisible = true;
            if (vg.screenSize == "GuiGrid1" || vg.screenSize == "GuiGrid2")
            {
                vmGuide_Quizz.QuizzIdentificationGridHeight = vg.GetSize("Size5");
                X3LsizeScaled = vg.GetSize("Size3");
            }
            else
            {
                vmGuide_Quizz.QuizzIdentificationGridHeight = vg.GetSize("Size6");
            }
        }
        else
        {
            // Any other chord count, zero included, hides the identify text even if an earlier
            // block showed it.
            vmGuide_Quizz.IdentifyTextIsVisible = false;
        }
    }

    /* event handlers */
    private void OnCheckerLabelTapped(object sender, TappedEventArgs e)
    {/* Gère l'action de validation puis le reset : appel methodes */
        // bululesDef is 1 when a tonic is typed, and bululesCol counts the chord slots that hold
        // something other than a space.
        int bululesDef = 0;
        int bululesCol = 0;
        int bululesRes = 0;
        bool allRight = false;
        // Feedback is given before the mode test, so a tap in the other mode produces only this
        // effect.
        if (mainPage != null) mainPage.vButton.ButtonEffect(1);

        // Only the write mode validates; the other mode has its own verification buttons.
        if (vmGuide_Quizz.QuizzModeButtonText == vg.GetVal("QuizzWriteBlood"))
        {//test reponse tapée par l'utilisateur
            bululesDef = vmGuide_Quizz.QuizzTonicGuess.Length > 0 ? 1 : 0;
            // Each line counts slot i only if the string is long enough and the character is not a
            // space. Example: "A C" has length 3 but only 2 filled slots, so the gate below fails
            // and the tap does nothing more. A guess longer than seven can never pass, because at
            // most seven slots are counted.
            bululesCol = vmGuide_Quizz.QuizzChordColorGuess.Length > 0 ? vmGuide_Quizz.QuizzChordColorGuess[0] != ' ' ? 1 : 0 : 0;
            bululesCol += vmGuide_Quizz.QuizzChordColorGuess.Length >= 2 ? vmGuide_Quizz.QuizzChordColorGuess[1] != ' ' ? 1 : 0 : 0;
            bululesCol += vmGuide_Quizz.QuizzChordColorGuess.Length >= 3 ? vmGuide_Quizz.QuizzChordColorGuess[2] != ' ' ? 1 : 0 : 0;
            bululesCol += vmGuide_Quizz.QuizzChordColorGuess.Length >= 4 ? vmGuide_Quizz.QuizzChordColorGuess[3] != ' ' ? 1 : 0 : 0;
            bululesCol += vmGuide_Quizz.QuizzChordColorGuess.Length >= 5 ? vmGuide_Quizz.QuizzChordColorGuess[4] != ' ' ? 1 : 0 : 0;
            bululesCol += vmGuide_Quizz.QuizzChordColorGuess.Length >= 6 ? vmGuide_Quizz.QuizzChordColorGuess[5] != ' ' ? 1 : 0 : 0;
            bululesCol += vmGuide_Quizz.QuizzChordColorGuess.Length >= 7 ? vmGuide_Quizz.QuizzChordColorGuess[6] != ' ' ? 1 : 0 : 0;

            // Validation runs only when the tonic and every chord slot are filled; an empty chord
            // string passes with just the tonic.
            if (bululesDef == 1 && bululesCol == vmGuide_Quizz.QuizzChordColorGuess.Length)
            {//questions validées
                // WriteResponsesOk has to run first, because it produces the allRightBul and
                // rightAnswersCount read next.
                vg_Quizz.WriteResponsesOk(); //verifie et marque les bonnes et mauvaises
                // The expected count is the number of chords plus one for the tonic. Example: with
                // three chords, allRight needs allRightBul 4, and then bululesRes is 4; otherwise
                // bululesRes takes rightAnswersCount.
                allRight = (vg_Quizz.allRightBul == (vmGuide_Quizz.QuizzChordColorGuess.Length + 1));//test tout bon
                //nombre de bonnes réponses 
                bululesRes = allRight ? vmGuide_Quizz.QuizzChordColorGuess.Length + 1 : vg_Quizz.rightAnswersCount; //+1 car on parle aussi du tonic
                //variable qui stocke en string le nhbre de vues (det par rapport au nombre de réponses)
                string libTriadRes = vmGuide_Quizz.QuizzChordColorGuess.Length == 0 ? "" : vmGuide_Quizz.QuizzChordColorGuess.Length == 1 ? "Triad" : "Triads";
                //on verrouille le label validation pour l'utilisateur (meme si reset doive être forcé)
                allDelay();
                // QuizzResult marks the quiz as answered; the constructor reads it to keep the
                // per-chord controls locked, and allRestart clears it.
                vmGuide_Quizz.QuizzResult = true;
                // allDelay is not awaited, so this runs at once; both flags end false, now and
                // again after allDelay's 1.8 s wait. The score bululesRes is then handed to
                // vg.SetAndSaveBulePref.
                vmGuide_Quizz.QuizzModeIsEnabled = vmGuide_Quizz.audioButtonIsEnabled = false;
                //on prend en compte le score pour les badges
                vg.SetAndSaveBulePref(bululesRes);
                // Full success gives Bravo + Done, a partial result with chords gives VerifPart +
                // Done, and a wrong answer with no chord slots gives VerifWrong followed by " !".
                string libRes = allRight ? vg.GetVal("Bravo") + " " + vg.GetVal("Done") 
                    : vmGuide_Quizz.QuizzChordColorGuess.Length > 0 ? vg.GetVal("VerifPart") + " " + vg.GetVal("Done")
                    : vg.GetVal("VerifWrong") + " !";
                //reset général d'affichage avec  libRes en premier message sur l'ecran resultat
                UpdatePlayAndVisible(libRes);
                //tests actions specifiques
                if (allRight)
                {
                    // On full success the confetti grid is shown and the host page runs
                    // ScannerBoardConfTemp. Example with three chords: YepGood, then " 4 Triads ",
                    // then ARight; the count includes the tonic.
                    vmGuide_Quizz.BlobConfettiGrid1IsVisible = true;
                    mainPage.ScannerBoardConfTemp();
                    vmGuide_Quizz.LibQuitVerif = (vg.GetVal("YepGood") + " " + bululesRes + " " + libTriadRes + " " + vg.GetVal("ARight"));
                }
                else vmGuide_Quizz.LibQuitVerif = vmGuide_Quizz.QuizzChordColorGuess.Length > 0 ? 
                (vg.GetVal("YepGoodBut") + " " + bululesRes + " " + libTriadRes + " " + vg.GetVal("ARight")) : vg.GetVal("MissIt");
            }
        }
    }
    /// <summary>
    /// The three buttons store QuizzModeIsVerifIdentify in reverse order (button 1 gives 3, button
    /// 2 gives 2, button 3 gives 1), and the ButtonEffect argument matches the button number.
    /// </summary>
    private void OnButton1to3_1Tapped(object sender, TappedEventArgs e)
    {
        if (mainPage != null) mainPage.vButton.ButtonEffect(1);
        vmGuide_Quizz.QuizzModeIsVerifIdentify = 3;
        oneOfThree();
    }
    private void OnButton1to3_2Tapped(object sender, TappedEventArgs e)
    {
        if (mainPage != null) mainPage.vButton.ButtonEffect(2);
        vmGuide_Quizz.QuizzModeIsVerifIdentify = 2;
        twoOfThree();
    }
    private void OnButton1to3_3Tapped(object sender, TappedEventArgs e)
    {
        if (mainPage != null) mainPage.vButton.ButtonEffect(3);
        vmGuide_Quizz.QuizzModeIsVerifIdentify = 1;
        threeOfThree();
    }
    /// <summary>
    /// Behaves exactly like the third 1-to-3 button: effect 3, value 1, threeOfThree.
    /// </summary>
    private void OnButton1Tapped(object sender, TappedEventArgs e)
    {
        if (mainPage != null) mainPage.vButton.ButtonEffect(3);
        vmGuide_Quizz.QuizzModeIsVerifIdentify = 1;
        threeOfThree();
    }
    /// <summary>
    /// The editor tap only plays the feedback effect and changes no quiz state.
    /// </summary>
    private void EditorTapped(object sender, TappedEventArgs e)
    {
        if (mainPage != null) mainPage.vButton.ButtonEffect(1);
    }
    /// <summary>
    /// The reset/play-again label restarts the quiz in both modes.
    /// </summary>
    private void OnRestartOrPlayAgainLabelTapped(object sender, TappedEventArgs e)
    {
        allRestart();
    }
    /// <summary>
    /// Layout can allocate a size more than once. In the write mode a positive height that differs
    /// from GuideGridWrite3Height restarts the quiz, and storing the height first means a repeat of
    /// the same height does not restart it again.
    /// </summary>
    protected override void OnSizeAllocated(double width, double height)
    {//reset quizz (best Xamarin Method to be sure...)
        base.OnSizeAllocated(width, height);
        if(mainPage != null) mainPage.vButton.ButtonEffect(1);
        if (vmGuide_Quizz.QuizzModeButtonText == vg.GetVal("QuizzWriteBlood") && height > 0)
        {
            if(height != vmGuide_Quizz.GuideGridWrite3Height)
            {
                vmGuide_Quizz.GuideGridWrite3Height = height; //remise a 0 du resize puis on lance le quizz
                allRestart();
            }
        }
    }
    /* other methods */
    private void allRestart()
    {/* sous methode : reset quizz spéciale si clic bouton reset apres bonne reponse validée */
        // The guesses are cleared, the quiz is unlocked, QuizzResult is set back to false and the
        // chord controls are enabled again for the stored mode.
        if (mainPage != null) mainPage.vButton.ButtonEffect(1);
    // rest 
        vmGuide_Quizz.QuizzTonicGuess = ""; //tonic
        // The chord guess keeps its length but is filled with spaces, so the slot count survives
        // and the checker counts zero filled slots. Example: "ABC" becomes three spaces.
        vmGuide_Quizz.QuizzChordColorGuess = new string(' ', vmGuide_Quizz.QuizzChordColorGuess.Length); //couleurs accords
        vmGuide_Quizz.QuizzModeIsEnabled = vmGuide_Quizz.audioButtonIsEnabled = true; //apres validation, on deverrouille
        vmGuide_Quizz.QuizzResult = false;
        // Only QuizzModeIsVerifIdentify 2, set by the second 1-to-3 button, leaves the letter
        // controls disabled; 1, 3 and any other value enable them.
        bool letterEnabled = true;
        if (vmGuide_Quizz.QuizzModeIsVerifIdentify == 2) letterEnabled = false;
        else letterEnabled = true;

        // Same slot-count rule as the constructor. For lengths 2 to 6 the test on
        // QuizzModeIsVerifIdentify 1 picks between two branches that set the same values, and the
        // branch taken when it equals 1 skips null controls. With two chords, a null control calls
        // mainPage.ScannerBoardConfAbort instead.
        if (vmGuide_Quizz.QuizzChordColorGuess.Length == 1)
        {
            if (aQLCTcolor1 != null) aQLCTcolor1.IsEnabled = letterEnabled;
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 2)
        {
            if (vmGuide_Quizz.QuizzModeIsVerifIdentify != 1)
            {
                if (aQLCTcolor1 != null) aQLCTcolor1.IsEnabled = letterEnabled;
                else mainPage.ScannerBoardConfAbort();
                if (aQLCTcolor2 != null) aQLCTcolor2.IsEnabled = letterEnabled;
                else mainPage.ScannerBoardConfAbort();
            }
            else
            {
                if (aQLCTcolor1 != null) aQLCTcolor1.IsEnabled = letterEnabled;
                else mainPage.ScannerBoardConfAbort();
                if (aQLCTcolor2 != null) aQLCTcolor2.IsEnabled = letterEnabled;
                else mainPage.ScannerBoardConfAbort();
            }
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 3)
        {
            if (vmGuide_Quizz.QuizzModeIsVerifIdentify != 1)
            {
                aQLCTcolor1.IsEnabled = letterEnabled;
                aQLCTcolor2.IsEnabled = letterEnabled;
                aQLCTcolor3.IsEnabled = letterEnabled;
            }
            else
            {
                if (aQLCTcolor1 != null) aQLCTcolor1.IsEnabled = letterEnabled;
                if (aQLCTcolor2 != null) aQLCTcolor2.IsEnabled = letterEnabled;
                if (aQLCTcolor3 != null) aQLCTcolor3.IsEnabled = letterEnabled;
            }
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 4)
        {
            if (vmGuide_Quizz.QuizzModeIsVerifIdentify != 1)
            {
                aQLCTcolor1.IsEnabled = letterEnabled;
                aQLCTcolor2.IsEnabled = letterEnabled;
                aQLCTcolor3.IsEnabled = letterEnabled;
                aQLCTcolor4.IsEnabled = letterEnabled;
            }
            else
            {
                if (aQLCTcolor1 != null) aQLCTcolor1.IsEnabled = letterEnabled;
                if (aQLCTcolor2 != null) aQLCTcolor2.IsEnabled = letterEnabled;
                if (aQLCTcolor3 != null) aQLCTcolor3.IsEnabled = letterEnabled;
                if (aQLCTcolor4 != null) aQLCTcolor4.IsEnabled = letterEnabled;
            }
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 5)
        {
            if (vmGuide_Quizz.QuizzModeIsVerifIdentify != 1)
            {
                aQLCTcolor1.IsEnabled = letterEnabled;
                aQLCTcolor2.IsEnabled = letterEnabled;
                aQLCTcolor3.IsEnabled = letterEnabled;
                aQLCTcolor4.IsEnabled = letterEnabled;
                aQLCTcolor5.IsEnabled = letterEnabled;
            }
            else
            {
                if (aQLCTcolor1 != null) aQLCTcolor1.IsEnabled = letterEnabled;
                if (aQLCTcolor2 != null) aQLCTcolor2.IsEnabled = letterEnabled;
                if (aQLCTcolor3 != null) aQLCTcolor3.IsEnabled = letterEnabled;
                if (aQLCTcolor4 != null) aQLCTcolor4.IsEnabled = letterEnabled;
                if (aQLCTcolor5 != null) aQLCTcolor5.IsEnabled = letterEnabled;
            }
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 6)
        {
            if (vmGuide_Quizz.QuizzModeIsVerifIdentify != 1)
            {
                aQLCTcolor1.IsEnabled = letterEnabled;
                aQLCTcolor2.IsEnabled = letterEnabled;
                aQLCTcolor3.IsEnabled = letterEnabled;
                aQLCTcolor4.IsEnabled = letterEnabled;
                aQLCTcolor5.IsEnabled = letterEnabled;
                aQLCTcolor6.IsEnabled = letterEnabled;
            }
            else
            {
                if (aQLCTcolor1 != null) aQLCTcolor1.IsEnabled = letterEnabled;
                if (aQLCTcolor2 != null) aQLCTcolor2.IsEnabled = letterEnabled;
                if (aQLCTcolor3 != null) aQLCTcolor3.IsEnabled = letterEnabled;
                if (aQLCTcolor4 != null) aQLCTcolor4.IsEnabled = letterEnabled;
                if (aQLCTcolor5 != null) aQLCTcolor5.IsEnabled = letterEnabled;
                if (aQLCTcolor6 != null) aQLCTcolor6.IsEnabled = letterEnabled;
            }
        }
        else if (vmGuide_Quizz.QuizzChordColorGuess.Length == 7)
        {
            // Seven chords is the only length handled without the split on
            // QuizzModeIsVerifIdentify.
            aQLCTcolor1.IsEnabled = letterEnabled;
            aQLCTcolor2.IsEnabled = letterEnabled;
            aQLCTcolor3.IsEnabled = letterEnabled;
            aQLCTcolor4.IsEnabled = letterEnabled;
            aQLCTcolor5.IsEnabled = letterEnabled;
            aQLCTcolor6.IsEnabled = letterEnabled;
            aQLCTcolor7.IsEnabled = letterEnabled;
        }

        // Although the flags were just set to true, oneDelay switches them off for 0.5 s, so a
        // restart is followed by a short lock.
        oneDelay();
    }
    /// <summary>
    /// Each of these three helpers disables identification buttons 2 to 7, leaving aQIC1Obutton1to3
    /// as it was, then hides two indicator elements and shows a third. This one shows
    /// bThreeOfThreeInactive.
    /// </summary>
    private void oneOfThree()
    {
        aQIC2Obutton1to3.IsEnabled = aQIC3Obutton1to3.IsEnabled = aQIC4Obutton1to3.IsEnabled = aQIC5Obutton1to3.IsEnabled = aQIC6Obutton1to3.IsEnabled = aQIC7Obutton1to3.IsEnabled = false;
        bOneOfThreeActive.IsVisible = false; bTwoOfThreeInactive.IsVisible = false; bThreeOfThreeInactive.IsVisible = true;
    }
    /// <summary>
    /// Same disabling as oneOfThree; it hides bOneOfThreeInactive and bTwoOfThreeActive and shows
    /// bThreeOfThreeInactive.
    /// </summary>
    private void twoOfThree()
    {
        aQIC2Obutton1to3.IsEnabled = aQIC3Obutton1to3.IsEnabled = aQIC4Obutton1to3.IsEnabled = aQIC5Obutton1to3.IsEnabled = aQIC6Obutton1to3.IsEnabled = aQIC7Obutton1to3.IsEnabled = false;
        bOneOfThreeInactive.IsVisible = false; bTwoOfThreeActive.IsVisible = false; bThreeOfThreeInactive.IsVisible = true;
    }
    /// <summary>
    /// Same disabling again; it hides the two inactive indicators for one and two and shows
    /// bThreeOfThreeActive.
    /// </summary>
    private void threeOfThree()
    {
        aQIC2Obutton1to3.IsEnabled = aQIC3Obutton1to3.IsEnabled = aQIC4Obutton1to3.IsEnabled = aQIC5Obutton1to3.IsEnabled = aQIC6Obutton1to3.IsEnabled = aQIC7Obutton1to3.IsEnabled = false;
        bOneOfThreeInactive.IsVisible = false; bTwoOfThreeInactive.IsVisible = false; bThreeOfThreeActive.IsVisible = true;
    }
    /// <summary>
    /// Runs without being awaited, so the caller returns before the half-second wait ends; the mode
    /// and audio flags are off during the wait and on again afterwards.
    /// </summary>
    private async void oneDelay()
    {//effet delay
        vmGuide_Quizz.QuizzModeIsEnabled = vmGuide_Quizz.audioButtonIsEnabled = false;
        await Task.Delay(500); vmGuide_Quizz.QuizzModeIsEnabled = vmGuide_Quizz.audioButtonIsEnabled = true;
    }
    /// <summary>
    /// Both assignments write false, so the mode and audio flags stay off after the 1.8 s wait
    /// until allRestart sets them back to true.
    /// </summary>
    private async void allDelay()
    {//effet delay
        vmGuide_Quizz.QuizzModeIsEnabled = vmGuide_Quizz.audioButtonIsEnabled = false;
        await Task.Delay(1800); vmGuide_Quizz.QuizzModeIsEnabled = vmGuide_Quizz.audioButtonIsEnabled = false;
    }
}
