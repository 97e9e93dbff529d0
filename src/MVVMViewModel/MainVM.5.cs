using System;
using System.Runtime.CompilerServices;
using DorveMex.MVVMViewModel;
using CommunityToolkit.Mvvm.Messaging;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel; // a compris que c'était DataTransfer
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls; // a ajouté ce using automatiquement facilement
using Microsoft.Maui; // a ajouté automatiquement facilement apres avoir ecrit Point
using Microsoft.Maui.Graphics;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Views;
using DorveMex.MVVMModel;
using DorveMex.MVVMView;
using Microsoft.Maui.Storage;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Plugin.Maui.AppRating;
using CommunityToolkit.Maui;
using DorveMex.Resources.Lang;
using Microsoft.Maui.Layouts;
using DorveMex.CustomView;

namespace DorveMex.MVVMViewModel // bien vérifier que c'est le même que celui du View
{
    //la classe MainVM contient tous les éléments "N+1" heuu "BindingContext", c'est dire tout ce qui est lu et modifié dans le XAML, c'est ici qu'il faudra toujours chercher.
    public partial class MainVM : BaseVM
    {
        #region Color, Bool or Int Get and Set inner methods
        // Color Get(int numString) inner methods: BtChordColorBackgroundColor
        //la méthode isn't a property, parce que je veux le num en var
        Color BtChordColorBackgroundColor(int num) // num comprises entre 0 et 24
        {
            // Valid slots are 0 to 24; any other num gives Transparent instead of throwing.
            switch (num)
            {
                case 0: return BtChordColorBackgroundColor00;
                case 1: return BtChordColorBackgroundColor01;
                case 2: return BtChordColorBackgroundColor02;
                case 3: return BtChordColorBackgroundColor03;
                case 4: return BtChordColorBackgroundColor04;
                case 5: return BtChordColorBackgroundColor05;
                case 6: return BtChordColorBackgroundColor06;
                case 7: return BtChordColorBackgroundColor07;
                case 8: return BtChordColorBackgroundColor08;
                case 9: return BtChordColorBackgroundColor09;
                case 10: return BtChordColorBackgroundColor10;
                case 11: return BtChordColorBackgroundColor11;
                case 12: return BtChordColorBackgroundColor12;
                case 13: return BtChordColorBackgroundColor13;
                case 14: return BtChordColorBackgroundColor14;
                case 15: return BtChordColorBackgroundColor15;
                case 16: return BtChordColorBackgroundColor16;
                case 17: return BtChordColorBackgroundColor17;
                case 18: return BtChordColorBackgroundColor18;
                case 19: return BtChordColorBackgroundColor19;
                case 20: return BtChordColorBackgroundColor20;
                case 21: return BtChordColorBackgroundColor21;
                case 22: return BtChordColorBackgroundColor22;
                case 23: return BtChordColorBackgroundColor23;
                case 24: return BtChordColorBackgroundColor24;
                default: return Colors.Transparent;
            }
        }

        // Set(Color c) inner methods: BtGammeNoteBackgroundColor
        //la méthode isn't a property, parce que je veux le num en var
        void RefreshBtGammeNoteBackgroundColor(int num, Color c) // num comprises entre 0 et 12
        {
            // Valid slots are 0 to 12; other values are ignored and no property changes.
            switch (num)
            {
                case 0: BtGammeNoteBackgroundColor00 = c; break;
                case 1: BtGammeNoteBackgroundColor01 = c; break;
                case 2: BtGammeNoteBackgroundColor02 = c; break;
                case 3: BtGammeNoteBackgroundColor03 = c; break;
                case 4: BtGammeNoteBackgroundColor04 = c; break;
                case 5: BtGammeNoteBackgroundColor05 = c; break;
                case 6: BtGammeNoteBackgroundColor06 = c; break;
                case 7: BtGammeNoteBackgroundColor07 = c; break;
                case 8: BtGammeNoteBackgroundColor08 = c; break;
                case 9: BtGammeNoteBackgroundColor09 = c; break;
                case 10: BtGammeNoteBackgroundColor10 = c; break;
                case 11: BtGammeNoteBackgroundColor11 = c; break;
                case 12: BtGammeNoteBackgroundColor12 = c; break;
            }
        }

        // Set(Color c) inner methods: BtGammeNoteTextColor
        //la méthode isn't a property, parce que je veux le num en var
        void RefreshBtGammeNoteTextColor(int num, Color c) // num comprises entre 0 et 12
        {
            // Same 0 to 12 range as the background setter; out-of-range values change nothing.
            switch (num)
            {
                case 0: BtGammeNoteTextColor00 = c; break;
                case 1: BtGammeNoteTextColor01 = c; break;
                case 2: BtGammeNoteTextColor02 = c; break;
                case 3: BtGammeNoteTextColor03 = c; break;
                case 4: BtGammeNoteTextColor04 = c; break;
                case 5: BtGammeNoteTextColor05 = c; break;
                case 6: BtGammeNoteTextColor06 = c; break;
                case 7: BtGammeNoteTextColor07 = c; break;
                case 8: BtGammeNoteTextColor08 = c; break;
                case 9: BtGammeNoteTextColor09 = c; break;
                case 10: BtGammeNoteTextColor10 = c; break;
                case 11: BtGammeNoteTextColor11 = c; break;
                case 12: BtGammeNoteTextColor12 = c; break;
            }
        }






        // Set(Color c) inner methods: BtTonicBackgroundColor
        //la méthode isn't a property, parce que je veux le num en var
        void RefreshBtTonicBackgroundColor(int num, Color c) // num comprises entre 0 et 11
        {
            // Tonic slots are 0 to 11, one per button; out-of-range values change nothing.
            switch (num)
            {
                case 0: BtTonicBackgroundColor00 = c; break;
                case 1: BtTonicBackgroundColor01 = c; break;
                case 2: BtTonicBackgroundColor02 = c; break;
                case 3: BtTonicBackgroundColor03 = c; break;
                case 4: BtTonicBackgroundColor04 = c; break;
                case 5: BtTonicBackgroundColor05 = c; break;
                case 6: BtTonicBackgroundColor06 = c; break;
                case 7: BtTonicBackgroundColor07 = c; break;
                case 8: BtTonicBackgroundColor08 = c; break;
                case 9: BtTonicBackgroundColor09 = c; break;
                case 10: BtTonicBackgroundColor10 = c; break;
                case 11: BtTonicBackgroundColor11 = c; break;
            }
        }

        // Set(Color c) inner methods: BtTonicTextColor
        //la méthode isn't a property, parce que je veux le num en var
        void RefreshBtTonicTextColor(int num, Color c) // num comprises entre 0 et 11
        {
            switch (num)
            {
                case 0: BtTonicTextColor00 = c; break;
                case 1: BtTonicTextColor01 = c; break;
                case 2: BtTonicTextColor02 = c; break;
                case 3: BtTonicTextColor03 = c; break;
                case 4: BtTonicTextColor04 = c; break;
                case 5: BtTonicTextColor05 = c; break;
                case 6: BtTonicTextColor06 = c; break;
                case 7: BtTonicTextColor07 = c; break;
                case 8: BtTonicTextColor08 = c; break;
                case 9: BtTonicTextColor09 = c; break;
                case 10: BtTonicTextColor10 = c; break;
                case 11: BtTonicTextColor11 = c; break;
            }
        }

        // Set(Color c) inner methods: BtTonicBorderColor
        //la méthode isn't a property, parce que je veux le num en var
        void RefreshBtTonicBorderColor(int num, Color c) // num comprises entre 0 et 11
        {
            switch (num)
            {
                case 0: BtTonicBorderColor00 = c; break;
                case 1: BtTonicBorderColor01 = c; break;
                case 2: BtTonicBorderColor02 = c; break;
                case 3: BtTonicBorderColor03 = c; break;
                case 4: BtTonicBorderColor04 = c; break;
                case 5: BtTonicBorderColor05 = c; break;
                case 6: BtTonicBorderColor06 = c; break;
                case 7: BtTonicBorderColor07 = c; break;
                case 8: BtTonicBorderColor08 = c; break;
                case 9: BtTonicBorderColor09 = c; break;
                case 10: BtTonicBorderColor10 = c; break;
                case 11: BtTonicBorderColor11 = c; break;
            }
        }
        // Set(double d) inner methods: BtTonicBorderWidth
        //la méthode isn't a property, parce que je veux le num en var
        void RefreshBtTonicBorderWidth(int num, double d) // num comprises entre 0 et 11
        {
            switch (num)
            {
                case 0: BtTonicBorderWidth00 = d; break;
                case 1: BtTonicBorderWidth01 = d; break;
                case 2: BtTonicBorderWidth02 = d; break;
                case 3: BtTonicBorderWidth03 = d; break;
                case 4: BtTonicBorderWidth04 = d; break;
                case 5: BtTonicBorderWidth05 = d; break;
                case 6: BtTonicBorderWidth06 = d; break;
                case 7: BtTonicBorderWidth07 = d; break;
                case 8: BtTonicBorderWidth08 = d; break;
                case 9: BtTonicBorderWidth09 = d; break;
                case 10: BtTonicBorderWidth10 = d; break;
                case 11: BtTonicBorderWidth11 = d; break;
            }
        }

        // Set(bool b) inner methods: BtTonicIsVisible
        //la méthode isn't a property, parce que je veux le num en var
        void RefreshBtTonicIsVisible(int num, bool b) // num comprises entre 0 et 11
        {
            switch (num)
            {
                case 0: BtTonicIsVisible00 = b; break;
                case 1: BtTonicIsVisible01 = b; break;
                case 2: BtTonicIsVisible02 = b; break;
                case 3: BtTonicIsVisible03 = b; break;
                case 4: BtTonicIsVisible04 = b; break;
                case 5: BtTonicIsVisible05 = b; break;
                case 6: BtTonicIsVisible06 = b; break;
                case 7: BtTonicIsVisible07 = b; break;
                case 8: BtTonicIsVisible08 = b; break;
                case 9: BtTonicIsVisible09 = b; break;
                case 10: BtTonicIsVisible10 = b; break;
                case 11: BtTonicIsVisible11 = b; break;
            }
        }










        // inner methods with a num: BtTonicTextColor
        //la méthode isn't a property, parce que je veux le num en var
        Color BtTonicTextColor(int num) // not a property because I want to use this function with a num
        {
            // An out-of-range num reads as Black here, while the background reader gives
            // Transparent and the visibility reader gives false.
            switch (num)
            {
                case 0: return BtTonicTextColor00;
                case 1: return BtTonicTextColor01;
                case 2: return BtTonicTextColor02;
                case 3: return BtTonicTextColor03;
                case 4: return BtTonicTextColor04;
                case 5: return BtTonicTextColor05;
                case 6: return BtTonicTextColor06;
                case 7: return BtTonicTextColor07;
                case 8: return BtTonicTextColor08;
                case 9: return BtTonicTextColor09;
                case 10: return BtTonicTextColor10;
                case 11: return BtTonicTextColor11;
                default: return Colors.Black;
            }
        }
        // inner methods with a num: BtTonicBackgroundColor
        //la méthode isn't a property, parce que je veux le num en var
        Color BtTonicBackgroundColor(int num) // not a property because I want to use this function with a num
        {
            switch (num)
            {
                case 0: return BtTonicBackgroundColor00;
                case 1: return BtTonicBackgroundColor01;
                case 2: return BtTonicBackgroundColor02;
                case 3: return BtTonicBackgroundColor03;
                case 4: return BtTonicBackgroundColor04;
                case 5: return BtTonicBackgroundColor05;
                case 6: return BtTonicBackgroundColor06;
                case 7: return BtTonicBackgroundColor07;
                case 8: return BtTonicBackgroundColor08;
                case 9: return BtTonicBackgroundColor09;
                case 10: return BtTonicBackgroundColor10;
                case 11: return BtTonicBackgroundColor11;
                default: return Colors.Transparent;
            }
        }
        // inner methods with a num: BtTonicIsVisible
        //la méthode isn't a property, parce que je veux le num en var
        bool BtTonicIsVisible(int num) // not a property because I want to use this function with a num
        {
            switch (num)
            {
                case 0: return BtTonicIsVisible00;
                case 1: return BtTonicIsVisible01;
                case 2: return BtTonicIsVisible02;
                case 3: return BtTonicIsVisible03;
                case 4: return BtTonicIsVisible04;
                case 5: return BtTonicIsVisible05;
                case 6: return BtTonicIsVisible06;
                case 7: return BtTonicIsVisible07;
                case 8: return BtTonicIsVisible08;
                case 9: return BtTonicIsVisible09;
                case 10: return BtTonicIsVisible10;
                case 11: return BtTonicIsVisible11;
                default: return false;
            }
        }

        // inner methods with a num: FretUnderHeadIsVisible: num is the num of the Indicator
        //la méthode isn't a property, parce que je veux le num en var
        bool FretUnderHeadIsVisible(int num) // not a property because I want to use this function with a num
        {
            // Indicators are numbered 1 to 8; 0 and any other value read as not visible.
            switch (num)
            {
                case 1: return FretUnderHeadIsVisible01;
                case 2: return FretUnderHeadIsVisible02;
                case 3: return FretUnderHeadIsVisible03;
                case 4: return FretUnderHeadIsVisible04;
                case 5: return FretUnderHeadIsVisible05;
                case 6: return FretUnderHeadIsVisible06;
                case 7: return FretUnderHeadIsVisible07;
                case 8: return FretUnderHeadIsVisible08;
                default: return false;
            }
        }
        // inner methods with a num: FretUnderCapoIsVisible: num is the num of the Indicator
        //la méthode isn't a property, parce que je veux le num en var
        bool FretUnderCapoIsVisible(int num) // not a property because I want to use this function with a num
        {
            // Same 1 to 8 numbering as the head indicators; anything else reads as not visible.
            switch (num)
            {
                case 1: return FretUnderCapoIsVisible01;
                case 2: return FretUnderCapoIsVisible02;
                case 3: return FretUnderCapoIsVisible03;
                case 4: return FretUnderCapoIsVisible04;
                case 5: return FretUnderCapoIsVisible05;
                case 6: return FretUnderCapoIsVisible06;
                case 7: return FretUnderCapoIsVisible07;
                case 8: return FretUnderCapoIsVisible08;
                default: return false;
            }
        }

        //  num > IsVisible  I have decided to use this middle format to avoid mistakes in one chord color <> another (It's more visible).
        //  num > BackgroundColor
        // I don't see the use of num > TextColor, because the one with positionNum = 4 has always a background full black and that means the textcolor can always be white: it's what I do fot the custom chord in ChordPage.xaml.cs where the man text bt Position is directly colored white without binding.
        // inner methods with a num: BtChordColorIsVisible
        //la méthode isn't a property, parce que je veux le num en var
        bool BtChordColorIsVisible(int num) // not a property because I want to use this function with a num
        {
            // Same 0 to 24 range as the background colors; an unknown num reads as hidden.
            switch (num)
            {
                case 0: return BtChordColorIsVisible00;
                case 1: return BtChordColorIsVisible01;
                case 2: return BtChordColorIsVisible02;
                case 3: return BtChordColorIsVisible03;
                case 4: return BtChordColorIsVisible04;
                case 5: return BtChordColorIsVisible05;
                case 6: return BtChordColorIsVisible06;
                case 7: return BtChordColorIsVisible07;
                case 8: return BtChordColorIsVisible08;
                case 9: return BtChordColorIsVisible09;
                case 10: return BtChordColorIsVisible10;
                case 11: return BtChordColorIsVisible11;
                case 12: return BtChordColorIsVisible12;
                case 13: return BtChordColorIsVisible13;
                case 14: return BtChordColorIsVisible14;
                case 15: return BtChordColorIsVisible15;
                case 16: return BtChordColorIsVisible16;
                case 17: return BtChordColorIsVisible17;
                case 18: return BtChordColorIsVisible18;
                case 19: return BtChordColorIsVisible19;
                case 20: return BtChordColorIsVisible20;
                case 21: return BtChordColorIsVisible21;
                case 22: return BtChordColorIsVisible22;
                case 23: return BtChordColorIsVisible23;
                case 24: return BtChordColorIsVisible24;
                default: return false;
            }
        }
        #endregion

        #region Toasts
        private bool EnoughToGuessQuizzToast()
        {
            // The quiz is refused only when both counts are 0 or 1, with one toast per
            // combination. A count of 2 or more on either side returns true, so 2 tonics and 0
            // chord colors lets the quiz start.
            int numTonic = NumberOfTonicToGuess();
            int numChord = NumberOfChordColorToGuess();

            if (numTonic == 0 && numChord == 0)
            {
                Transvers.Toast(LangResource.Quizz_Toast_t0_cc0, 4, 10, App.static2XLsize, App.color_F);
                return false;
            } 
            else if (numTonic == 1 && numChord == 0)
            {
                Transvers.Toast(LangResource.Quizz_Toast_t1_cc0, 4, 10, App.static2XLsize, App.color_F);
                return false;
            }
            else if (numTonic == 0 && numChord == 1)
            {
                Transvers.Toast(LangResource.Quizz_Toast_t0_cc1, 4, 10, App.static2XLsize, App.color_F);
                return false;
            }
            else if (numTonic == 1 && numChord == 1)
            {
                Transvers.Toast(LangResource.Quizz_Toast_t1_cc1, 4, 10, App.static2XLsize, App.color_F);
                return false;
            }
            return true;
        }
        #endregion

        #region Grid and Fretsboards shows/hides (Tonics Grids, Gamme FlexLayout, Color Grids + First Visibilities)
        public void ShowGridTonics()
        {
            // The target offset centres the button in the column and then shifts it by XSsize,
            // e.g. 80 / 2 - 40 / 2 - 4 = 16.
            GridTonicsViewIsVisible = true;
            // I need to retranslate again because sometimes the slidding occurs before the formation of the layout (by ex. when the app is starting idMode)
            GridTonicsView.TranslateTo(ColumnLatDWidth / 2 - TonicButtonWidth / 2 - XSsize, 0, 200, Easing.CubicOut); // ColumnLATD because it's lagging.

        }

        public void ShowGridGammeNotes()
        {
            // The chord-color panel slides out to the right while the gamme layout slides in, so
            // the two swap places without one waiting for the other.
            GridChordsColorView.TranslateTo(App.staticColumnLatDWidth, 0, 200, Easing.CubicOut); 
            GridGammeViewIsVisible = true;
            GridGammeNameIsVisible = true;
            FlexLayoutGridGammeView.TranslateTo(0, 0, 200, Easing.CubicOut); 
            GridChordsColorViewIsVisible = true;
        }

        public void HideGridGammeNotes()
        {
            ListGammeIsVisible = false;
            GridGammeNameIsVisible = false;
            // Only moves the layout off-screen; GridGammeViewIsVisible is left as it is.
            FlexLayoutGridGammeView.TranslateTo(App.staticColumnLatDWidth, 0, 200, Easing.CubicOut);
        }

        public void ShowGridChordsColor()
        {
            // I don't see annoying effect if the noteGamme + notesListColor overlap because of the Opacity.
            HideGridGammeNotes();
            GridChordsColorViewIsVisible = true;
            GridGammeNameIsVisible = false;
            GridChordsColorView.TranslateTo(0, 0, 200, Easing.CubicOut);

            // Problem solved when user want to see ChordColors in SearchMode (display BtTonic and BtChordColor does some unwanted vertical scrolls). This solution I think is the more "economic" and efficient.
            if (!dontScrollChordColors)
            {
                // Scrolls down to the full height and back to the top, 100 ms apart, on the main
                // thread. ShowGridChordsColor returns before these scrolls finish.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await Task.Delay(100);
                    await GridChordsColorView.scrollView.ScrollToAsync(0, DorveMex.MVVMView.MainPage.staticChordColorScrollHeight, true);
                    await Task.Delay(100);
                    await GridChordsColorView.scrollView.ScrollToAsync(0, 0, true);
                });
            }
            // Cleared on every call, so dontScrollChordColors skips the scroll for one call only.
            // A caller must set it right before each call it wants unscrolled.
            dontScrollChordColors = false;
        }

        public void HideGridChordsColor()
        {
            GridChordsColorView.TranslateTo(App.staticColumnLatDWidth, 0, 200, Easing.CubicOut); 
        }
        #endregion

        #region Other UI stuff Cmd's or not: ScrollView to a specific height, Show Tonics and the GridGammeNotes, Hide Tonics and the GridGammeNotes, SwipeMode
        public void HideGridTonics()
        {
            // Tonics leave to the left with a negative X, while the chord-color and gamme panels
            // leave to the right.
            GridTonicsView.TranslateTo(-App.staticColumnLatDWidth, 0, 200, Easing.CubicOut);
        }

        public async Task SwipeMode()
        {
            // The left items stay open 2 seconds, and an awaiting caller is held for that time.
            modeSwipeView.Open(OpenSwipeItem.LeftItems);
            await Task.Delay(2000);
            modeSwipeView.Close();
        }
        #endregion

        public void InitializeLeftOrRightHanded()
        {
            // Only the exact string "LeftHanded" selects this branch. Any other value, null
            // included, gives the right-handed layout.
            if (App.leftOrRightHanded == "LeftHanded")
            {
                // Strings are listed in the reverse order of the right-handed branch (E B G D A E
                // against E A D G B E). Paths, up colors and down colors must change together or
                // the buttons disagree.
                TuneButtonTextPath01 = Transvers.pathStrEGeom;
                TuneButtonTextPath02 = Transvers.pathStrBGeom;
                TuneButtonTextPath03 = Transvers.pathStrGGeom;
                TuneButtonTextPath04 = Transvers.pathStrDGeom;
                TuneButtonTextPath05 = Transvers.pathStrAGeom;
                TuneButtonTextPath06 = Transvers.pathStrEGeom;
                TuneUpButtonColor01 = App.color_E;
                TuneUpButtonColor02 = App.color_B;
                TuneUpButtonColor03 = App.color_G;
                TuneUpButtonColor04 = App.color_D;
                TuneUpButtonColor05 = App.color_A;
                TuneUpButtonColor06 = App.color_E;
                TuneDownButtonColor01 = App.color_E;
                TuneDownButtonColor02 = App.color_B;
                TuneDownButtonColor03 = App.color_G;
                TuneDownButtonColor04 = App.color_D;
                TuneDownButtonColor05 = App.color_A;
                TuneDownButtonColor06 = App.color_E;
                // These two are -1 here and 1 in the right-handed branch; the sign is the only
                // difference between them.
                ScaleImageHautMANCHE = -1;
                ScaleImageMANCHEforLorRhand = -1;
                BaseGroupeMainDroiteIsVisible = false;
                BaseGroupeMainGaucheIsVisible = true;

                // The cover is shown only while selectedBasicChordNum is 0.
                if (selectedBasicChordNum != 0) CacheGroupeMainGaucheIsVisible = false;
                else CacheGroupeMainGaucheIsVisible = true;
            }
            else
            {
                TuneButtonTextPath01 = Transvers.pathStrEGeom;
                TuneButtonTextPath02 = Transvers.pathStrAGeom;
                TuneButtonTextPath03 = Transvers.pathStrDGeom;
                TuneButtonTextPath04 = Transvers.pathStrGGeom;
                TuneButtonTextPath05 = Transvers.pathStrBGeom;
                TuneButtonTextPath06 = Transvers.pathStrEGeom;
                TuneUpButtonColor01 = App.color_E;
                TuneUpButtonColor02 = App.color_A;
                TuneUpButtonColor03 = App.color_D;
                TuneUpButtonColor04 = App.color_G;
                TuneUpButtonColor05 = App.color_B;
                TuneUpButtonColor06 = App.color_E;
                TuneDownButtonColor01 = App.color_E;
                TuneDownButtonColor02 = App.color_A;
                TuneDownButtonColor03 = App.color_D;
                TuneDownButtonColor04 = App.color_G;
                TuneDownButtonColor05 = App.color_B;
                TuneDownButtonColor06 = App.color_E;
                ScaleImageHautMANCHE = 1;
                ScaleImageMANCHEforLorRhand = 1;
                BaseGroupeMainDroiteIsVisible = true;
                BaseGroupeMainGaucheIsVisible = false;

                if (selectedBasicChordNum != 0) CacheGroupeMainDroiteIsVisible = false;
                else CacheGroupeMainDroiteIsVisible = true;
            }
        }

        public async Task ConfigureLeftOrRightHanded()
        {
            // Sets every hand-dependent property before any notes are refreshed below.
            InitializeLeftOrRightHanded();
            // Refresh the notes names (but not the chord or gamme or notes colors) so you don't need to swipe to refresh it.
            RH_to_LH_RefreshNotes();

            //Refresh the ChordGamme with Crea and new right hand, after click fondRH.png
            if (memoModeCreaOrIdOrGamme == "Id")
            {
                // Re-read for the new hand; when the fretboard gives no chord, the note display is
                // skipped.
                CurrentChord = ReadTheChordOnTheFretBoard(false);
                if (CurrentChord != null)
                    await DisplayChordNotesAsync(CurrentChord);
            }
            else if (memoModeCreaOrIdOrGamme == "Crea")
            {
                // Crea mode only redraws the notes; no chord is read back from the fretboard.
                DisplayNotes();
            }

            // Runs after the Id/Crea refresh above, so in Id mode CurrentChord here is the one
            // just re-read from the fretboard.
            if (App.ExpressOrNotExpressSearch == "ExpressSearch" && DisplayPicBool && CurrentChord != null)
            {
                Chord copyOfCurrentChord = GetCurrentBasicChordIndexAndChord().Value;
                // Only ids with a fifth '*' field pass that field to DisplayMuteCross; shorter ids
                // leave the cross as it was.
                if (copyOfCurrentChord.Id.Split('*').Length >= 5)
                {
                    DisplayMuteCross(copyOfCurrentChord.Id.Split('*')[4]);
                }
            }
        }

        // it's used for 2 things in memoModeCreaOrIdOrGamme == "Id": the positionNum and the picture rotation in leftOrRightHanded
        KeyValuePair<int, Chord> GetCurrentBasicChordIndexAndChord()
        {
            // Stays 0 when no entry matches or CurrentChord is null, so the first entry of the
            // sublist is returned in those cases.
            int currentChordIndex = 0;
            int tonicNum;
            int basicChordNum;
            if (CurrentChord != null)
            {
                tonicNum = Transvers.ConvertTonicToNumBt(CurrentChord.Tonic);
                // CurrentChord.ChordColor must be one of BasicChords.allBasicChordNames.
                // Array.IndexOf gives -1 for anything else, and the sublist lookup below cannot
                // take that index.
                basicChordNum = Array.IndexOf(BasicChords.allBasicChordNames, CurrentChord.ChordColor);
            }
            else
            {
                tonicNum = Transvers.ConvertTonicToNumBt(MainPage.Tonic.ToString());
                basicChordNum = 0; // In the next line (List<Chord> fourChordsPairsList = GetList...) it will take the $"{allBasicChordNames[basicChordNum]}_sublist"
            }
            List<Chord> fourChordsPairsList = BasicChords.allBasic_Chords_list[basicChordNum][tonicNum];
            for (int i = 0; i < fourChordsPairsList.Count; i++)
            {
                string[] splitedId = fourChordsPairsList[i].Id.Split('*');
                // Only the first four '*' fields of a list entry are compared, so CurrentChord.Id
                // is expected to hold just those four while list entries may carry more. For an
                // entry "a*b*c*d*e" the compared key is "a*b*c*d". Every entry needs at least four
                // fields or the indexing throws.
                if (CurrentChord != null && splitedId[0] + '*' + splitedId[1] + '*' + splitedId[2] + '*' + splitedId[3] == CurrentChord.Id)
                {
                    currentChordIndex = i;
                    break;
                }
            }

            // I didn't use the list element directly because it would have change the FirstFret and LastFret of the element itself and messed up all
            Chord copyOfCurrentBasicChord 
                = new Chord(fourChordsPairsList[currentChordIndex].Id, 
                fourChordsPairsList[currentChordIndex].ChordColor, 
                fourChordsPairsList[currentChordIndex].Infos, 
                fourChordsPairsList[currentChordIndex].FirstFret, 
                fourChordsPairsList[currentChordIndex].LastFret, 
                fourChordsPairsList[currentChordIndex].CapoAndScroll, 
                fourChordsPairsList[currentChordIndex].Tags);

            // The key is the entry's position in the sublist; the value is a separately built
            // Chord from that entry's fields.
            return new KeyValuePair<int, Chord>(currentChordIndex, copyOfCurrentBasicChord);
        }

        #region Commands are here (but not exclucively somehow because some Commands are in the Properties part)
        #region Tuning Presets: back to standard tuning, longpress on the LorRHandImage to cycle left and right hand + TransposerMenu + QuizzGuitar
        private void BackToStandardTuningCmd()
        {
            // Goes through the same preset path as a tuning the user picks, with
            // App.STANDARDTUNING as the preset.
            TuningPresetSelectedForGuitarNeck(App.STANDARDTUNING);
        }
        #endregion

        # region Tonic, ChordColor and Physical Guitar Buttons Commands
        public void PressLogoCmd()
        {
            // During a quiz the logo only shows the legend. The press time is not recorded, and
            // ReleaseLogoCmd does not read it in that case.
            if (OnQuizz) LegendSymbolsIsVisible = true;
            else
            {
                doBlinkTransposerIcon = false; // add it for safety
                doBlinkChordPositionsText = false; // add it for safety

                //Legends Symbols
                LegendSymbolsIsVisible = true;

                //invisible gridTonics and gridchords
                HideGridTonics();
                HideGridChordsColor();

                //Fingering
                ShowInfosFingering();
                // I don't manage the mode creaOrId since it's already hide in ExpressSearch
                if (App.ExpressOrNotExpressSearch == "ExpressSearch")
                {
                    BtNextPreviousIsVisible = false;
                    LabelNextPreviousIsVisible = false;
                }

                // used for cheking the press time before to display the toast
                buttonPressTime = DateTime.Now;
            }           
        }

        public void ReleaseLogoCmd()
        {
            if (OnQuizz)
            {
                LegendSymbolsIsVisible = false;
            }
            else
            {
                // Blinking is switched back on only outside a quiz, matching the press that
                // switched it off.
                doBlinkTransposerIcon = true;
                doBlinkChordPositionsText = true;
                MakeBlinkChordPositionsBtAsync(); // a force for better response

                //Tonic, ChordColor or Gamme Notes hide or not depening of the mode and swipe or not
                if (memoModeCreaOrIdOrGamme == "Id" && App.ExpressOrNotExpressSearch != "ExpressSearch")
                {
                    HideGridTonics();
                    HideGridChordsColor();
                    HideGridGammeNotes();
                }
                else if (memoModeCreaOrIdOrGamme == "Crea" && App.ExpressOrNotExpressSearch != "ExpressSearch")
                {
                    ShowGridTonics();
                    ShowGridChordsColor();
                }
                else if (memoModeCreaOrIdOrGamme == "Gamme" && App.ExpressOrNotExpressSearch != "ExpressSearch")
                {
                    ShowGridTonics();
                    ShowGridGammeNotes();
                }
                else
                {
                    // Reached for every mode in ExpressSearch, so tonics and chord colors are
                    // shown whatever memoModeCreaOrIdOrGamme holds.
                    ShowGridTonics();
                    ShowGridChordsColor();
                }

                //Legends Symbols
                LegendSymbolsIsVisible = false;

                //Fingering
                InfosFingeringIsVisible = false;

                // I don't manage the mode creaOrId since it's already hide in ExpressSearch
                if (DisplayTonic != "")
                {
                    if (App.ExpressOrNotExpressSearch == "ExpressSearch")
                        BtNextPreviousIsVisible = LabelNextPreviousIsVisible = true;
                    else
                        BtInvertIsVisible = BtRefreshIsVisible = BtVoirIsVisible = BtShareIsVisible = true;
                }

                // Measured from the time stored by PressLogoCmd, so outside a quiz every release
                // must follow a press.
                pressDuration = DateTime.Now - buttonPressTime;
                if (DisplayLongPressAlertOrNot())
                {
                    Transvers.Toast(LangResource.AlertLongPress, 2, 10, App.static3XLsize, App.color_F);
                }
            }                    
        }

        private void SwipeStartedCmd()
        {
            // Raised on every swipe start, Express Search included, before the mode is chosen.
            cancelPlay = true;

            // Set swipe mode only if user is not in Express Search
            if (App.ExpressOrNotExpressSearch == "NotExpressSearch")
            {
                // Only the exact value "NotExpressSearch" changes the next mode. Id goes to Crea,
                // and both Crea and Gamme go to Id.
                if (memoModeCreaOrIdOrGamme == "Id")
                {
                    NextModeCreaOrIdOrGamme = "Crea";
                }
                else // no need to set it for "Gamme" since the basic chord button "normal chord" com back to ChordColorCreation
                {
                    NextModeCreaOrIdOrGamme = "Id";
                }
            }

            SwipeInfoIsVisible = false;
        }
        #endregion

        private async Task QuizzQuitAsync()
        {
            // You will notice that in VisibleVisible an long/unlazy way I think (many UI elements being managed separately) is used but it's just a personal choice not by unconsciousness. Yes I think I could say "hey GridChordsColorViewIsVisible = GridTonicsViewIsVisible = true;" but I personally prefer very explicit way to refresh UI. It gives me peace of mind to be very explicit, specially when the code got more more.    12_06_2024

            await RunActInd();

            #region set back all values to other-than-Quizz values
            // Heights go back to the full chord-color scroll height used outside a quiz.
            GrabTranspHeight = DorveMex.MVVMView.MainPage.staticChordColorScrollHeight;
            // The grab gets a third of the scroll height left after one button, e.g. (600 - 60) /
            // 3 = 180.
            BtGrabHeight = (DorveMex.MVVMView.MainPage.staticChordColorScrollHeight - App.staticChordColorAndTonicButtonHeight) / 3;
            scrollViewQuizzUserScrollToPlayAgain = false;
            MVVMView.Transvers.onQuizz = false;
            GridChordsColorViewIsVisible = true;
            GridTonicsViewIsVisible = true;
            TonicVerticalOptions = LayoutOptions.Start;
            ChordColorScrollHeight = DorveMex.MVVMView.MainPage.staticChordColorScrollHeight;
            App.onVerifyQuizz = false;
            BtTuningPresetsIsVisible = true;
            LabelTuningNameIsVisible = true;
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
                GrayChordExpress_IsVisible = LabelBigNumFretIsVisible = true;
            else
                NavToChordExpress_IsVisible = BtCapoIsVisible = true;
            TheQuizzChord = null;
            GrabQUIZtranslationX = -4; // Once again, a retouch needs to be done because after being deleted the Grab was -1 px away from the topleft corner making it hard to reach... but I swear this -4 is good for calculation for all phone sizes (no safe or unsefe paddings) and sure the Grab is now just before the topleft corner. I don't do it for bottomLeft corner because the user don't need to reach it that is not a trouble sure.   12_11_2023
            GrabQUIZtranslationY = 0;
            #endregion

            #region Translate ScrollViewQuizz with animation
            // Not awaited: the slide runs while the rest of the reset continues.
            scrollViewQuizz.TranslateTo(GridTonicsViewXtranslateTo, 0, 250, Easing.CubicOut);
            #endregion

            #region Set all IsVisible
            LabelChordColorIsVisible = true;
            LabelTonicIsVisible = true;
            ClearQuizz();
            // Slot 24 is hidden here and the loop below stops at 23, so after a quiz chord colors
            // 0 to 23 are shown and 24 stays hidden.
            RefreshBtChordColorIsVisible(24, false);
            for (int i = 0; i < 12; i++)
            {
                // All twelve tonic buttons are shown again, whatever the quiz hid.
                RefreshBtTonicIsVisible(i, true);
            }
            for (int i = 0; i < 24; i++)
            {
                RefreshBtChordColorIsVisible(i, true);
            }
            CrossCloseQuizIsVisible = false;
            GrabQUIZcolor = Colors.Aqua;
            GrabCreaIsVisible = GrabGammeIsVisible = BtCreaAndGammeAreVisible = true;
            // Refresh the bt of SelectedNotes which are empty now
            if (SelectedNotes.Count != 0)
            {
                LightOnTonicBt();
            }
            #endregion

            RefreshDisplayChord();

            // Make the user be able to choose the baricChords of his choice
            RefreshButtonsChordColor();

            #region I need to show the close manche on the hand guitar indicator that we are on a close bar chord
            List<int> temp = new();
            // Keys are converted to guitar string numbers first, so temp uses the same 1-to-6
            // numbering as the loop below.
            foreach (int numString in SelectedNotes.Keys)
            {
                int tempNum = Transvers.ConvertNumToGuitString(numString);
                temp.Add(tempNum);
                RefreshBlockedIsVisibleHautManche(tempNum, false);
            }
            // Strings 1 to 6 with no selected note get the blocked marker; those with a note were
            // cleared above, so each string ends in one state only.
            for (int i = 1; i <= 6; i++)
            {
                if (!temp.Contains(i))
                {
                    RefreshBlockedIsVisibleHautManche(i, true);
                }
            }
            #endregion

            // Remove the Toggle mode BtRefresh if Express Search OR if wantedNotes are not complet enough
            if (wantedNotes.Count == 0 || App.ExpressOrNotExpressSearch == "ExpressSearch") BtRefreshIsVisible = false;

            // Disable the bt chord colors OnQuizz
            if (App.ExpressOrNotExpressSearch == "ExpressSearch")
            {
                DisableBtChordColorNotBasicInExpressSearch();
            }

            // Show the VeryBigNumFret of the custom chord if user comes from the ChordPage
            if (capo != 0) RefreshLabelVeryBigNumFretIsVisible(capo, true);

            GridQuizzIsVisible = false;
            MVVMView.Transvers.onQuizz = false;
            BtNavToChordsIsVisible = true;
            HelpIsVisible = true;
            TransposerIsVisible = true;
            TonicsBtVoptions = LayoutOptions.Start;
            ChordColorBtVoptions = LayoutOptions.Start;
            GridChordsColorViewIsVisible = true;
            GridTonicsViewIsVisible = true;

            // The save button shows only when the current tuning is not already stored.
            BtSaveTuningIsVisible = !Transvers.TuningAlreadyThere(tuning);
            CurrentTuningName = "Standard";

            ClearBorderQuizzValidation();

            // The remembered mode is restarted only after every quiz value has been reset. Any
            // value other than "Id" or "Crea" falls through to Gamme.
            if (memoModeCreaOrIdOrGamme == "Id") StartIdMode();
            else if (memoModeCreaOrIdOrGamme == "Crea") StartCreaMode();
            else await StartGammeModeAsync();

            // Each blink flag is raised just before its blink is started. Neither call is awaited,
            // so the method goes on while they run.
            doBlinkTransposerIcon = true;
            MakeBlinkTransposerIconAsync();
            doBlinkChordPositionsText = true;
            MakeBlinkChordPositionsBtAsync();
            await StopActInd();
        }    
        #endregion
    }   
}
