using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DorveMex.MVVMModel;
using DorveMex.Messages;
using DorveMex.Resources.Lang;
using DorveMex.MVVMView;
using Plugin.Maui.AppRating;
using System.Collections.ObjectModel;
using Page = Microsoft.Maui.Controls.Page;
using System.Globalization;
using Plugin.Maui.Audio;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Shapes;
#if __IOS__
using Foundation;
using DorveMex.Platforms.iOS;
using UIKit;
#endif

namespace DorveMex.MVVMViewModel;

public class BaseVM : INotifyPropertyChanged
{
   public event PropertyChangedEventHandler PropertyChanged;

   protected void SetPropertyValue<T>(ref T storageField, T newValue, [CallerMemberName] string propertyName = "")
   {
      if (Equals(storageField, newValue)) { return; }
      storageField = newValue;
      RaisePropertyChanged(propertyName);
   }

   protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = "")
   {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
   }

   //      Vars quand l'App s'ouvre

   public string[] QuinteNotes { get { return App.staticAllQuinteNotes; } }

   // TUTOS :
   private bool onboardingTextBandeauIsVisible = false;
   public bool OnboardingTextBandeauIsVisible { get { return onboardingTextBandeauIsVisible; } set { SetPropertyValue(ref onboardingTextBandeauIsVisible, value); } }

   private string lastVersion = "";
   public string LastVersion { get { return lastVersion; } set { SetPropertyValue(ref lastVersion, value); } }
   private string version = "";
   public string Version { get { return version; } set { SetPropertyValue(ref version, value); } }

   public double TitleHelpHeight { get { return App.screenHeight / 10; } }

   private double quizzChoixGridHeight = 0;
   public double QuizzChoixGridHeight { get { return quizzChoixGridHeight; } set { SetPropertyValue(ref quizzChoixGridHeight, value); } }

   private double quizzChoixTonicGridHeight = 0;
   public double QuizzChoixTonicGridHeight { get { return quizzChoixTonicGridHeight; } set { SetPropertyValue(ref quizzChoixTonicGridHeight, value); } }

   private double quizzChoixChordColorGridHeight = 0;

   public double QuizzChoixChordColorGridHeight { get { return quizzChoixChordColorGridHeight; } set { SetPropertyValue(ref quizzChoixChordColorGridHeight, value); } }



   private double quizzListenGridHeight = 0;
   public double QuizzListenGridHeight { get { return quizzListenGridHeight; } set { SetPropertyValue(ref quizzListenGridHeight, value); } }

   private double quizzIdentificationGridHeight = 0;
   public double QuizzIdentificationGridHeight { get { return quizzIdentificationGridHeight; } set { SetPropertyValue(ref quizzIdentificationGridHeight, value); } }

   private double quizzQuitGridHeight = 0;
   public double QuizzQuitGridHeight { get { return quizzQuitGridHeight; } set { SetPropertyValue(ref quizzQuitGridHeight, value); } }

   private string combinaisonTextYesOrNo = LangResource.No;
   private bool identifyTextIsVisible = true;

   public string CombinaisonTextYesOrNo
   {
      get => combinaisonTextYesOrNo;

      set
      {
         if (combinaisonTextYesOrNo != value)
         {
            combinaisonTextYesOrNo = value;
            allowCombinations = (combinaisonTextYesOrNo == LangResource.No) ? false : true;
            RaisePropertyChanged();
         }
      }
   }

   public bool allowCombinations = false;

   public bool IdentifyTextIsVisible { get { return identifyTextIsVisible; } set { SetPropertyValue(ref identifyTextIsVisible, value); } }

   private string btResetOrPlayAgainText = LangResource.Quizz_Reset;
   public string BtResetOrPlayAgainText { get { return btResetOrPlayAgainText; } set { SetPropertyValue(ref btResetOrPlayAgainText, value); } }

   private double quizzVerificationGridHeight = 0;
   public double QuizzVerificationGridHeight { get { return quizzVerificationGridHeight; } set { SetPropertyValue(ref quizzVerificationGridHeight, value); } }

   private double quizzScrollViewContentHeight = 0;
   public double QuizzScrollViewContentHeight { get { return quizzScrollViewContentHeight; } set { SetPropertyValue(ref quizzScrollViewContentHeight, value); } }

   private Color btChordColorBorderColor00 = Colors.Transparent;
   public Color BtChordColorBorderColor00 { get { return btChordColorBorderColor00; } set { SetPropertyValue(ref btChordColorBorderColor00, value); } }
   private Color btChordColorBorderColor01 = Colors.Transparent;
   public Color BtChordColorBorderColor01 { get { return btChordColorBorderColor01; } set { SetPropertyValue(ref btChordColorBorderColor01, value); } }
   private Color btChordColorBorderColor02 = Colors.Transparent;
   public Color BtChordColorBorderColor02 { get { return btChordColorBorderColor02; } set { SetPropertyValue(ref btChordColorBorderColor02, value); } }
   private Color btChordColorBorderColor03 = Colors.Transparent;
   public Color BtChordColorBorderColor03 { get { return btChordColorBorderColor03; } set { SetPropertyValue(ref btChordColorBorderColor03, value); } }
   private Color btChordColorBorderColor04 = Colors.Transparent;
   public Color BtChordColorBorderColor04 { get { return btChordColorBorderColor04; } set { SetPropertyValue(ref btChordColorBorderColor04, value); } }
   private Color btChordColorBorderColor05 = Colors.Transparent;
   public Color BtChordColorBorderColor05 { get { return btChordColorBorderColor05; } set { SetPropertyValue(ref btChordColorBorderColor05, value); } }
   private Color btChordColorBorderColor06 = Colors.Transparent;
   public Color BtChordColorBorderColor06 { get { return btChordColorBorderColor06; } set { SetPropertyValue(ref btChordColorBorderColor06, value); } }
   private Color btChordColorBorderColor07 = Colors.Transparent;
   public Color BtChordColorBorderColor07 { get { return btChordColorBorderColor07; } set { SetPropertyValue(ref btChordColorBorderColor07, value); } }
   private Color btChordColorBorderColor08 = Colors.Transparent;
   public Color BtChordColorBorderColor08 { get { return btChordColorBorderColor08; } set { SetPropertyValue(ref btChordColorBorderColor08, value); } }
   private Color btChordColorBorderColor09 = Colors.Transparent;
   public Color BtChordColorBorderColor09 { get { return btChordColorBorderColor09; } set { SetPropertyValue(ref btChordColorBorderColor09, value); } }
   private Color btChordColorBorderColor10 = Colors.Transparent;
   public Color BtChordColorBorderColor10 { get { return btChordColorBorderColor10; } set { SetPropertyValue(ref btChordColorBorderColor10, value); } }
   private Color btChordColorBorderColor11 = Colors.Transparent;
   public Color BtChordColorBorderColor11 { get { return btChordColorBorderColor11; } set { SetPropertyValue(ref btChordColorBorderColor11, value); } }
   private Color btChordColorBorderColor12 = Colors.Transparent;
   public Color BtChordColorBorderColor12 { get { return btChordColorBorderColor12; } set { SetPropertyValue(ref btChordColorBorderColor12, value); } }
   private Color btChordColorBorderColor13 = Colors.Transparent;
   public Color BtChordColorBorderColor13 { get { return btChordColorBorderColor13; } set { SetPropertyValue(ref btChordColorBorderColor13, value); } }
   private Color btChordColorBorderColor14 = Colors.Transparent;
   public Color BtChordColorBorderColor14 { get { return btChordColorBorderColor14; } set { SetPropertyValue(ref btChordColorBorderColor14, value); } }
   private Color btChordColorBorderColor15 = Colors.Transparent;
   public Color BtChordColorBorderColor15 { get { return btChordColorBorderColor15; } set { SetPropertyValue(ref btChordColorBorderColor15, value); } }
   private Color btChordColorBorderColor16 = Colors.Transparent;
   public Color BtChordColorBorderColor16 { get { return btChordColorBorderColor16; } set { SetPropertyValue(ref btChordColorBorderColor16, value); } }
   private Color btChordColorBorderColor17 = Colors.Transparent;
   public Color BtChordColorBorderColor17 { get { return btChordColorBorderColor17; } set { SetPropertyValue(ref btChordColorBorderColor17, value); } }
   private Color btChordColorBorderColor18 = Colors.Transparent;
   public Color BtChordColorBorderColor18 { get { return btChordColorBorderColor18; } set { SetPropertyValue(ref btChordColorBorderColor18, value); } }
   private Color btChordColorBorderColor19 = Colors.Transparent;
   public Color BtChordColorBorderColor19 { get { return btChordColorBorderColor19; } set { SetPropertyValue(ref btChordColorBorderColor19, value); } }
   private Color btChordColorBorderColor20 = Colors.Transparent;
   public Color BtChordColorBorderColor20 { get { return btChordColorBorderColor20; } set { SetPropertyValue(ref btChordColorBorderColor20, value); } }
   private Color btChordColorBorderColor21 = Colors.Transparent;
   public Color BtChordColorBorderColor21 { get { return btChordColorBorderColor21; } set { SetPropertyValue(ref btChordColorBorderColor21, value); } }
   private Color btChordColorBorderColor22 = Colors.Transparent;
   public Color BtChordColorBorderColor22 { get { return btChordColorBorderColor22; } set { SetPropertyValue(ref btChordColorBorderColor22, value); } }
   private Color btChordColorBorderColor23 = Colors.Transparent;
   public Color BtChordColorBorderColor23 { get { return btChordColorBorderColor23; } set { SetPropertyValue(ref btChordColorBorderColor23, value); } }
   private Color btChordColorBorderColor24 = Colors.Transparent;
   public Color BtChordColorBorderColor24 { get { return btChordColorBorderColor24; } set { SetPropertyValue(ref btChordColorBorderColor24, value); } }

   private Color btChordColorTextColor00 = Colors.Aqua;
   public Color BtChordColorTextColor00 { get { return btChordColorTextColor00; } set { SetPropertyValue(ref btChordColorTextColor00, value); } }
   private Color btChordColorTextColor01 = Colors.Aqua;
   public Color BtChordColorTextColor01 { get { return btChordColorTextColor01; } set { SetPropertyValue(ref btChordColorTextColor01, value); } }
   private Color btChordColorTextColor02 = Colors.Aqua;
   public Color BtChordColorTextColor02 { get { return btChordColorTextColor02; } set { SetPropertyValue(ref btChordColorTextColor02, value); } }
   private Color btChordColorTextColor03 = Colors.Aqua;
   public Color BtChordColorTextColor03 { get { return btChordColorTextColor03; } set { SetPropertyValue(ref btChordColorTextColor03, value); } }
   private Color btChordColorTextColor04 = Colors.Aqua;
   public Color BtChordColorTextColor04 { get { return btChordColorTextColor04; } set { SetPropertyValue(ref btChordColorTextColor04, value); } }
   private Color btChordColorTextColor05 = Colors.Aqua;
   public Color BtChordColorTextColor05 { get { return btChordColorTextColor05; } set { SetPropertyValue(ref btChordColorTextColor05, value); } }
   private Color btChordColorTextColor06 = Colors.Aqua;
   public Color BtChordColorTextColor06 { get { return btChordColorTextColor06; } set { SetPropertyValue(ref btChordColorTextColor06, value); } }
   private Color btChordColorTextColor07 = Colors.Aqua;
   public Color BtChordColorTextColor07 { get { return btChordColorTextColor07; } set { SetPropertyValue(ref btChordColorTextColor07, value); } }
   private Color btChordColorTextColor08 = Colors.Aqua;
   public Color BtChordColorTextColor08 { get { return btChordColorTextColor08; } set { SetPropertyValue(ref btChordColorTextColor08, value); } }
   private Color btChordColorTextColor09 = Colors.Aqua;
   public Color BtChordColorTextColor09 { get { return btChordColorTextColor09; } set { SetPropertyValue(ref btChordColorTextColor09, value); } }
   private Color btChordColorTextColor10 = Colors.Aqua;
   public Color BtChordColorTextColor10 { get { return btChordColorTextColor10; } set { SetPropertyValue(ref btChordColorTextColor10, value); } }
   private Color btChordColorTextColor11 = Colors.Aqua;
   public Color BtChordColorTextColor11 { get { return btChordColorTextColor11; } set { SetPropertyValue(ref btChordColorTextColor11, value); } }
   private Color btChordColorTextColor12 = Colors.Aqua;
   public Color BtChordColorTextColor12 { get { return btChordColorTextColor12; } set { SetPropertyValue(ref btChordColorTextColor12, value); } }
   private Color btChordColorTextColor13 = Colors.Aqua;
   public Color BtChordColorTextColor13 { get { return btChordColorTextColor13; } set { SetPropertyValue(ref btChordColorTextColor13, value); } }
   private Color btChordColorTextColor14 = Colors.Aqua;
   public Color BtChordColorTextColor14 { get { return btChordColorTextColor14; } set { SetPropertyValue(ref btChordColorTextColor14, value); } }
   private Color btChordColorTextColor15 = Colors.Aqua;
   public Color BtChordColorTextColor15 { get { return btChordColorTextColor15; } set { SetPropertyValue(ref btChordColorTextColor15, value); } }
   private Color btChordColorTextColor16 = Colors.Aqua;
   public Color BtChordColorTextColor16 { get { return btChordColorTextColor16; } set { SetPropertyValue(ref btChordColorTextColor16, value); } }
   private Color btChordColorTextColor17 = Colors.DarkSlateGray;
   public Color BtChordColorTextColor17 { get { return btChordColorTextColor17; } set { SetPropertyValue(ref btChordColorTextColor17, value); } }
   private Color btChordColorTextColor18 = Colors.Aqua;
   public Color BtChordColorTextColor18 { get { return btChordColorTextColor18; } set { SetPropertyValue(ref btChordColorTextColor18, value); } }
   private Color btChordColorTextColor19 = Colors.Aqua;
   public Color BtChordColorTextColor19 { get { return btChordColorTextColor19; } set { SetPropertyValue(ref btChordColorTextColor19, value); } }
   private Color btChordColorTextColor20 = Colors.Aqua;
   public Color BtChordColorTextColor20 { get { return btChordColorTextColor20; } set { SetPropertyValue(ref btChordColorTextColor20, value); } }
   private Color btChordColorTextColor21 = Colors.DarkSlateGray;
   public Color BtChordColorTextColor21 { get { return btChordColorTextColor21; } set { SetPropertyValue(ref btChordColorTextColor21, value); } }
   private Color btChordColorTextColor22 = Colors.Aqua;
   public Color BtChordColorTextColor22 { get { return btChordColorTextColor22; } set { SetPropertyValue(ref btChordColorTextColor22, value); } }
   private Color btChordColorTextColor23 = Colors.DarkSlateGray;
   public Color BtChordColorTextColor23 { get { return btChordColorTextColor23; } set { SetPropertyValue(ref btChordColorTextColor23, value); } }
   private Color btChordColorTextColor24 = Colors.Aqua;
   public Color BtChordColorTextColor24 { get { return btChordColorTextColor24; } set { SetPropertyValue(ref btChordColorTextColor24, value); } }

   private bool btChordColorIsVisible00 = true;
   public bool BtChordColorIsVisible00 { get { return btChordColorIsVisible00; } set { SetPropertyValue(ref btChordColorIsVisible00, value); } }
   private bool btChordColorIsVisible01 = true;
   public bool BtChordColorIsVisible01 { get { return btChordColorIsVisible01; } set { SetPropertyValue(ref btChordColorIsVisible01, value); } }
   private bool btChordColorIsVisible02 = true;
   public bool BtChordColorIsVisible02 { get { return btChordColorIsVisible02; } set { SetPropertyValue(ref btChordColorIsVisible02, value); } }
   private bool btChordColorIsVisible03 = true;
   public bool BtChordColorIsVisible03 { get { return btChordColorIsVisible03; } set { SetPropertyValue(ref btChordColorIsVisible03, value); } }
   private bool btChordColorIsVisible04 = true;
   public bool BtChordColorIsVisible04 { get { return btChordColorIsVisible04; } set { SetPropertyValue(ref btChordColorIsVisible04, value); } }
   private bool btChordColorIsVisible05 = true;
   public bool BtChordColorIsVisible05 { get { return btChordColorIsVisible05; } set { SetPropertyValue(ref btChordColorIsVisible05, value); } }
   private bool btChordColorIsVisible06 = true;
   public bool BtChordColorIsVisible06 { get { return btChordColorIsVisible06; } set { SetPropertyValue(ref btChordColorIsVisible06, value); } }
   private bool btChordColorIsVisible07 = true;
   public bool BtChordColorIsVisible07 { get { return btChordColorIsVisible07; } set { SetPropertyValue(ref btChordColorIsVisible07, value); } }
   private bool btChordColorIsVisible08 = true;
   public bool BtChordColorIsVisible08 { get { return btChordColorIsVisible08; } set { SetPropertyValue(ref btChordColorIsVisible08, value); } }
   private bool btChordColorIsVisible09 = true;
   public bool BtChordColorIsVisible09 { get { return btChordColorIsVisible09; } set { SetPropertyValue(ref btChordColorIsVisible09, value); } }
   private bool btChordColorIsVisible10 = true;
   public bool BtChordColorIsVisible10 { get { return btChordColorIsVisible10; } set { SetPropertyValue(ref btChordColorIsVisible10, value); } }
   private bool btChordColorIsVisible11 = true;
   public bool BtChordColorIsVisible11 { get { return btChordColorIsVisible11; } set { SetPropertyValue(ref btChordColorIsVisible11, value); } }
   private bool btChordColorIsVisible12 = true;
   public bool BtChordColorIsVisible12 { get { return btChordColorIsVisible12; } set { SetPropertyValue(ref btChordColorIsVisible12, value); } }
   private bool btChordColorIsVisible13 = true;
   public bool BtChordColorIsVisible13 { get { return btChordColorIsVisible13; } set { SetPropertyValue(ref btChordColorIsVisible13, value); } }
   private bool btChordColorIsVisible14 = true;
   public bool BtChordColorIsVisible14 { get { return btChordColorIsVisible14; } set { SetPropertyValue(ref btChordColorIsVisible14, value); } }
   private bool btChordColorIsVisible15 = true;
   public bool BtChordColorIsVisible15 { get { return btChordColorIsVisible15; } set { SetPropertyValue(ref btChordColorIsVisible15, value); } }
   private bool btChordColorIsVisible16 = true;
   public bool BtChordColorIsVisible16 { get { return btChordColorIsVisible16; } set { SetPropertyValue(ref btChordColorIsVisible16, value); } }
   private bool btChordColorIsVisible17 = true;
   public bool BtChordColorIsVisible17 { get { return btChordColorIsVisible17; } set { SetPropertyValue(ref btChordColorIsVisible17, value); } }
   private bool btChordColorIsVisible18 = true;
   public bool BtChordColorIsVisible18 { get { return btChordColorIsVisible18; } set { SetPropertyValue(ref btChordColorIsVisible18, value); } }
   private bool btChordColorIsVisible19 = true;
   public bool BtChordColorIsVisible19 { get { return btChordColorIsVisible19; } set { SetPropertyValue(ref btChordColorIsVisible19, value); } }
   private bool btChordColorIsVisible20 = true;
   public bool BtChordColorIsVisible20 { get { return btChordColorIsVisible20; } set { SetPropertyValue(ref btChordColorIsVisible20, value); } }
   private bool btChordColorIsVisible21 = true;
   public bool BtChordColorIsVisible21 { get { return btChordColorIsVisible21; } set { SetPropertyValue(ref btChordColorIsVisible21, value); } }
   private bool btChordColorIsVisible22 = true;
   public bool BtChordColorIsVisible22 { get { return btChordColorIsVisible22; } set { SetPropertyValue(ref btChordColorIsVisible22, value); } }
   private bool btChordColorIsVisible23 = true;
   public bool BtChordColorIsVisible23 { get { return btChordColorIsVisible23; } set { SetPropertyValue(ref btChordColorIsVisible23, value); } }
   private bool btChordColorIsVisible24 = true;
   public bool BtChordColorIsVisible24 { get { return btChordColorIsVisible24; } set { SetPropertyValue(ref btChordColorIsVisible24, value); } }

   private double btChordColorBorderWidth00 = 0;
   public double BtChordColorBorderWidth00 { get { return btChordColorBorderWidth00; } set { SetPropertyValue(ref btChordColorBorderWidth00, value); } }
   private double btChordColorBorderWidth01 = 0;
   public double BtChordColorBorderWidth01 { get { return btChordColorBorderWidth01; } set { SetPropertyValue(ref btChordColorBorderWidth01, value); } }
   private double btChordColorBorderWidth02 = 0;
   public double BtChordColorBorderWidth02 { get { return btChordColorBorderWidth02; } set { SetPropertyValue(ref btChordColorBorderWidth02, value); } }
   private double btChordColorBorderWidth03 = 0;
   public double BtChordColorBorderWidth03 { get { return btChordColorBorderWidth03; } set { SetPropertyValue(ref btChordColorBorderWidth03, value); } }
   private double btChordColorBorderWidth04 = 0;
   public double BtChordColorBorderWidth04 { get { return btChordColorBorderWidth04; } set { SetPropertyValue(ref btChordColorBorderWidth04, value); } }
   private double btChordColorBorderWidth05 = 0;
   public double BtChordColorBorderWidth05 { get { return btChordColorBorderWidth05; } set { SetPropertyValue(ref btChordColorBorderWidth05, value); } }
   private double btChordColorBorderWidth06 = 0;
   public double BtChordColorBorderWidth06 { get { return btChordColorBorderWidth06; } set { SetPropertyValue(ref btChordColorBorderWidth06, value); } }
   private double btChordColorBorderWidth07 = 0;
   public double BtChordColorBorderWidth07 { get { return btChordColorBorderWidth07; } set { SetPropertyValue(ref btChordColorBorderWidth07, value); } }
   private double btChordColorBorderWidth08 = 0;
   public double BtChordColorBorderWidth08 { get { return btChordColorBorderWidth08; } set { SetPropertyValue(ref btChordColorBorderWidth08, value); } }
   private double btChordColorBorderWidth09 = 0;
   public double BtChordColorBorderWidth09 { get { return btChordColorBorderWidth09; } set { SetPropertyValue(ref btChordColorBorderWidth09, value); } }
   private double btChordColorBorderWidth10 = 0;
   public double BtChordColorBorderWidth10 { get { return btChordColorBorderWidth10; } set { SetPropertyValue(ref btChordColorBorderWidth10, value); } }
   private double btChordColorBorderWidth11 = 0;
   public double BtChordColorBorderWidth11 { get { return btChordColorBorderWidth11; } set { SetPropertyValue(ref btChordColorBorderWidth11, value); } }
   private double btChordColorBorderWidth12 = 0;
   public double BtChordColorBorderWidth12 { get { return btChordColorBorderWidth12; } set { SetPropertyValue(ref btChordColorBorderWidth12, value); } }
   private double btChordColorBorderWidth13 = 0;
   public double BtChordColorBorderWidth13 { get { return btChordColorBorderWidth13; } set { SetPropertyValue(ref btChordColorBorderWidth13, value); } }
   private double btChordColorBorderWidth14 = 0;
   public double BtChordColorBorderWidth14 { get { return btChordColorBorderWidth14; } set { SetPropertyValue(ref btChordColorBorderWidth14, value); } }
   private double btChordColorBorderWidth15 = 0;
   public double BtChordColorBorderWidth15 { get { return btChordColorBorderWidth15; } set { SetPropertyValue(ref btChordColorBorderWidth15, value); } }
   private double btChordColorBorderWidth16 = 0;
   public double BtChordColorBorderWidth16 { get { return btChordColorBorderWidth16; } set { SetPropertyValue(ref btChordColorBorderWidth16, value); } }
   private double btChordColorBorderWidth17 = 0;
   public double BtChordColorBorderWidth17 { get { return btChordColorBorderWidth17; } set { SetPropertyValue(ref btChordColorBorderWidth17, value); } }
   private double btChordColorBorderWidth18 = 0;
   public double BtChordColorBorderWidth18 { get { return btChordColorBorderWidth18; } set { SetPropertyValue(ref btChordColorBorderWidth18, value); } }
   private double btChordColorBorderWidth19 = 0;
   public double BtChordColorBorderWidth19 { get { return btChordColorBorderWidth19; } set { SetPropertyValue(ref btChordColorBorderWidth19, value); } }
   private double btChordColorBorderWidth20 = 0;
   public double BtChordColorBorderWidth20 { get { return btChordColorBorderWidth20; } set { SetPropertyValue(ref btChordColorBorderWidth20, value); } }
   private double btChordColorBorderWidth21 = 0;
   public double BtChordColorBorderWidth21 { get { return btChordColorBorderWidth21; } set { SetPropertyValue(ref btChordColorBorderWidth21, value); } }
   private double btChordColorBorderWidth22 = 0;
   public double BtChordColorBorderWidth22 { get { return btChordColorBorderWidth22; } set { SetPropertyValue(ref btChordColorBorderWidth22, value); } }
   private double btChordColorBorderWidth23 = 0;
   public double BtChordColorBorderWidth23 { get { return btChordColorBorderWidth23; } set { SetPropertyValue(ref btChordColorBorderWidth23, value); } }
   private double btChordColorBorderWidth24 = 0;
   public double BtChordColorBorderWidth24 { get { return btChordColorBorderWidth24; } set { SetPropertyValue(ref btChordColorBorderWidth24, value); } }

   private Color btChordColorBackgroundColor00 = Colors.Transparent;
   public Color BtChordColorBackgroundColor00 { get { return btChordColorBackgroundColor00; } set { SetPropertyValue(ref btChordColorBackgroundColor00, value); } }
   private Color btChordColorBackgroundColor01 = Colors.Transparent;
   public Color BtChordColorBackgroundColor01 { get { return btChordColorBackgroundColor01; } set { SetPropertyValue(ref btChordColorBackgroundColor01, value); } }
   private Color btChordColorBackgroundColor02 = Colors.Transparent;
   public Color BtChordColorBackgroundColor02 { get { return btChordColorBackgroundColor02; } set { SetPropertyValue(ref btChordColorBackgroundColor02, value); } }
   private Color btChordColorBackgroundColor03 = Colors.Transparent;
   public Color BtChordColorBackgroundColor03 { get { return btChordColorBackgroundColor03; } set { SetPropertyValue(ref btChordColorBackgroundColor03, value); } }
   private Color btChordColorBackgroundColor04 = Colors.Transparent;
   public Color BtChordColorBackgroundColor04 { get { return btChordColorBackgroundColor04; } set { SetPropertyValue(ref btChordColorBackgroundColor04, value); } }
   private Color btChordColorBackgroundColor05 = Colors.Transparent;
   public Color BtChordColorBackgroundColor05 { get { return btChordColorBackgroundColor05; } set { SetPropertyValue(ref btChordColorBackgroundColor05, value); } }
   private Color btChordColorBackgroundColor06 = Colors.Transparent;
   public Color BtChordColorBackgroundColor06 { get { return btChordColorBackgroundColor06; } set { SetPropertyValue(ref btChordColorBackgroundColor06, value); } }
   private Color btChordColorBackgroundColor07 = Colors.Transparent;
   public Color BtChordColorBackgroundColor07 { get { return btChordColorBackgroundColor07; } set { SetPropertyValue(ref btChordColorBackgroundColor07, value); } }
   private Color btChordColorBackgroundColor08 = Colors.Transparent;
   public Color BtChordColorBackgroundColor08 { get { return btChordColorBackgroundColor08; } set { SetPropertyValue(ref btChordColorBackgroundColor08, value); } }
   private Color btChordColorBackgroundColor09 = Colors.Transparent;
   public Color BtChordColorBackgroundColor09 { get { return btChordColorBackgroundColor09; } set { SetPropertyValue(ref btChordColorBackgroundColor09, value); } }
   private Color btChordColorBackgroundColor10 = Colors.Transparent;
   public Color BtChordColorBackgroundColor10 { get { return btChordColorBackgroundColor10; } set { SetPropertyValue(ref btChordColorBackgroundColor10, value); } }
   private Color btChordColorBackgroundColor11 = Colors.Transparent;
   public Color BtChordColorBackgroundColor11 { get { return btChordColorBackgroundColor11; } set { SetPropertyValue(ref btChordColorBackgroundColor11, value); } }
   private Color btChordColorBackgroundColor12 = Colors.Transparent;
   public Color BtChordColorBackgroundColor12 { get { return btChordColorBackgroundColor12; } set { SetPropertyValue(ref btChordColorBackgroundColor12, value); } }
   private Color btChordColorBackgroundColor13 = Colors.Transparent;
   public Color BtChordColorBackgroundColor13 { get { return btChordColorBackgroundColor13; } set { SetPropertyValue(ref btChordColorBackgroundColor13, value); } }
   private Color btChordColorBackgroundColor14 = Colors.Transparent;
   public Color BtChordColorBackgroundColor14 { get { return btChordColorBackgroundColor14; } set { SetPropertyValue(ref btChordColorBackgroundColor14, value); } }
   private Color btChordColorBackgroundColor15 = Colors.Transparent;
   public Color BtChordColorBackgroundColor15 { get { return btChordColorBackgroundColor15; } set { SetPropertyValue(ref btChordColorBackgroundColor15, value); } }
   private Color btChordColorBackgroundColor16 = Colors.Transparent;
   public Color BtChordColorBackgroundColor16 { get { return btChordColorBackgroundColor16; } set { SetPropertyValue(ref btChordColorBackgroundColor16, value); } }
   private Color btChordColorBackgroundColor17 = Colors.Transparent;
   public Color BtChordColorBackgroundColor17 { get { return btChordColorBackgroundColor17; } set { SetPropertyValue(ref btChordColorBackgroundColor17, value); } }
   private Color btChordColorBackgroundColor18 = Colors.Transparent;
   public Color BtChordColorBackgroundColor18 { get { return btChordColorBackgroundColor18; } set { SetPropertyValue(ref btChordColorBackgroundColor18, value); } }
   private Color btChordColorBackgroundColor19 = Colors.Transparent;
   public Color BtChordColorBackgroundColor19 { get { return btChordColorBackgroundColor19; } set { SetPropertyValue(ref btChordColorBackgroundColor19, value); } }
   private Color btChordColorBackgroundColor20 = Colors.Transparent;
   public Color BtChordColorBackgroundColor20 { get { return btChordColorBackgroundColor20; } set { SetPropertyValue(ref btChordColorBackgroundColor20, value); } }
   private Color btChordColorBackgroundColor21 = Colors.Transparent;
   public Color BtChordColorBackgroundColor21 { get { return btChordColorBackgroundColor21; } set { SetPropertyValue(ref btChordColorBackgroundColor21, value); } }
   private Color btChordColorBackgroundColor22 = Colors.Transparent;
   public Color BtChordColorBackgroundColor22 { get { return btChordColorBackgroundColor22; } set { SetPropertyValue(ref btChordColorBackgroundColor22, value); } }
   private Color btChordColorBackgroundColor23 = Colors.Transparent;
   public Color BtChordColorBackgroundColor23 { get { return btChordColorBackgroundColor23; } set { SetPropertyValue(ref btChordColorBackgroundColor23, value); } }
   private Color btChordColorBackgroundColor24 = Colors.Transparent;
   public Color BtChordColorBackgroundColor24 { get { return btChordColorBackgroundColor24; } set { SetPropertyValue(ref btChordColorBackgroundColor24, value); } }


   private bool btCapoIsVisible = true;
   public bool BtCapoIsVisible { get { return btCapoIsVisible; } set { SetPropertyValue(ref btCapoIsVisible, value); } }

   private bool lifeTimeIsVisible = false;
   public bool LifeTimeIsVisible { get { return lifeTimeIsVisible; } set { SetPropertyValue(ref lifeTimeIsVisible, value); } }
   private bool contactFromAccountIsVisible = false;
   public bool ContactFromAccountIsVisible { get { return contactFromAccountIsVisible; } set { SetPropertyValue(ref contactFromAccountIsVisible, value); } }
   private bool restoreLifeTimeIsVisible = false;
   public bool RestoreLifeTimeIsVisible { get { return restoreLifeTimeIsVisible; } set { SetPropertyValue(ref restoreLifeTimeIsVisible, value); } }

   private Color neckColor = (Color)App.currentApp.Resources["ExpressMancheColor"];
   public Color NeckColor { get { return neckColor; } set { SetPropertyValue(ref neckColor, value); } }

   //-------

   private Color btGammeNoteTextColor00 = Colors.White;
   public Color BtGammeNoteTextColor00 { get { return btGammeNoteTextColor00; } set { SetPropertyValue(ref btGammeNoteTextColor00, value); } }
   private Color btGammeNoteTextColor01 = Colors.White;
   public Color BtGammeNoteTextColor01 { get { return btGammeNoteTextColor01; } set { SetPropertyValue(ref btGammeNoteTextColor01, value); } }
   private Color btGammeNoteTextColor02 = Colors.White;
   public Color BtGammeNoteTextColor02 { get { return btGammeNoteTextColor02; } set { SetPropertyValue(ref btGammeNoteTextColor02, value); } }
   private Color btGammeNoteTextColor03 = Colors.White;
   public Color BtGammeNoteTextColor03 { get { return btGammeNoteTextColor03; } set { SetPropertyValue(ref btGammeNoteTextColor03, value); } }
   private Color btGammeNoteTextColor04 = Colors.White;
   public Color BtGammeNoteTextColor04 { get { return btGammeNoteTextColor04; } set { SetPropertyValue(ref btGammeNoteTextColor04, value); } }
   private Color btGammeNoteTextColor05 = Colors.White;
   public Color BtGammeNoteTextColor05 { get { return btGammeNoteTextColor05; } set { SetPropertyValue(ref btGammeNoteTextColor05, value); } }
   private Color btGammeNoteTextColor06 = Colors.White;
   public Color BtGammeNoteTextColor06 { get { return btGammeNoteTextColor06; } set { SetPropertyValue(ref btGammeNoteTextColor06, value); } }
   private Color btGammeNoteTextColor07 = Colors.White;
   public Color BtGammeNoteTextColor07 { get { return btGammeNoteTextColor07; } set { SetPropertyValue(ref btGammeNoteTextColor07, value); } }
   private Color btGammeNoteTextColor08 = Colors.White;
   public Color BtGammeNoteTextColor08 { get { return btGammeNoteTextColor08; } set { SetPropertyValue(ref btGammeNoteTextColor08, value); } }
   private Color btGammeNoteTextColor09 = Colors.White;
   public Color BtGammeNoteTextColor09 { get { return btGammeNoteTextColor09; } set { SetPropertyValue(ref btGammeNoteTextColor09, value); } }
   private Color btGammeNoteTextColor10 = Colors.White;
   public Color BtGammeNoteTextColor10 { get { return btGammeNoteTextColor10; } set { SetPropertyValue(ref btGammeNoteTextColor10, value); } }
   private Color btGammeNoteTextColor11 = Colors.White;
   public Color BtGammeNoteTextColor11 { get { return btGammeNoteTextColor11; } set { SetPropertyValue(ref btGammeNoteTextColor11, value); } }
   private Color btGammeNoteTextColor12 = Colors.White;
   public Color BtGammeNoteTextColor12 { get { return btGammeNoteTextColor12; } set { SetPropertyValue(ref btGammeNoteTextColor12, value); } }

   private Color btGammeNoteBackgroundColor00 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor00 { get { return btGammeNoteBackgroundColor00; } set { SetPropertyValue(ref btGammeNoteBackgroundColor00, value); } }
   private Color btGammeNoteBackgroundColor01 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor01 { get { return btGammeNoteBackgroundColor01; } set { SetPropertyValue(ref btGammeNoteBackgroundColor01, value); } }
   private Color btGammeNoteBackgroundColor02 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor02 { get { return btGammeNoteBackgroundColor02; } set { SetPropertyValue(ref btGammeNoteBackgroundColor02, value); } }
   private Color btGammeNoteBackgroundColor03 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor03 { get { return btGammeNoteBackgroundColor03; } set { SetPropertyValue(ref btGammeNoteBackgroundColor03, value); } }
   private Color btGammeNoteBackgroundColor04 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor04 { get { return btGammeNoteBackgroundColor04; } set { SetPropertyValue(ref btGammeNoteBackgroundColor04, value); } }
   private Color btGammeNoteBackgroundColor05 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor05 { get { return btGammeNoteBackgroundColor05; } set { SetPropertyValue(ref btGammeNoteBackgroundColor05, value); } }
   private Color btGammeNoteBackgroundColor06 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor06 { get { return btGammeNoteBackgroundColor06; } set { SetPropertyValue(ref btGammeNoteBackgroundColor06, value); } }
   private Color btGammeNoteBackgroundColor07 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor07 { get { return btGammeNoteBackgroundColor07; } set { SetPropertyValue(ref btGammeNoteBackgroundColor07, value); } }
   private Color btGammeNoteBackgroundColor08 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor08 { get { return btGammeNoteBackgroundColor08; } set { SetPropertyValue(ref btGammeNoteBackgroundColor08, value); } }
   private Color btGammeNoteBackgroundColor09 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor09 { get { return btGammeNoteBackgroundColor09; } set { SetPropertyValue(ref btGammeNoteBackgroundColor09, value); } }
   private Color btGammeNoteBackgroundColor10 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor10 { get { return btGammeNoteBackgroundColor10; } set { SetPropertyValue(ref btGammeNoteBackgroundColor10, value); } }
   private Color btGammeNoteBackgroundColor11 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor11 { get { return btGammeNoteBackgroundColor11; } set { SetPropertyValue(ref btGammeNoteBackgroundColor11, value); } }
   private Color btGammeNoteBackgroundColor12 = Colors.Transparent;
   public Color BtGammeNoteBackgroundColor12 { get { return btGammeNoteBackgroundColor12; } set { SetPropertyValue(ref btGammeNoteBackgroundColor12, value); } }


   //--------

   public double AlertFretSpacing { get { return App.staticHeigthFrets[14] / 40; } }
   private double labelVeryBigNumFretTranslationY = 0;
   public double LabelVeryBigNumFretTranslationY { get { return labelVeryBigNumFretTranslationY; } set { SetPropertyValue(ref labelVeryBigNumFretTranslationY, value); } }
   public double AlertSlideHeight { get { return App.staticHeigthFrets[15] * 3D / 4; } }
   public double AlertFretHeight { get { return App.staticHeigthFrets[14] / 30; } }

   private bool labelBigNumFretIsVisible = false;
   public bool LabelBigNumFretIsVisible { get { return labelBigNumFretIsVisible; } set { SetPropertyValue(ref labelBigNumFretIsVisible, value); } }

   private int qCVPosition = 0;
   public int QCVPosition
   {
      get => qCVPosition;

      set
      {
         if (qCVPosition != value)
         {
            qCVPosition = value;
            RaisePropertyChanged();
         }
      }
   }

   private int cVGPosition = 0;
   public int CVGPosition
   {
      get => cVGPosition;

      set
      {
         if (cVGPosition != value)
         {
            cVGPosition = value;
            RaisePropertyChanged();
         }
      }
   }

   private int cVDPosition = 0;
   public int CVDPosition
   {
      get => cVDPosition;

      set
      {
         if (cVDPosition != value)
         {
            cVDPosition = value;
            RaisePropertyChanged();
         }
      }
   }

   private Color btTonicBorderColor00 = Colors.Transparent;
   public Color BtTonicBorderColor00 { get { return btTonicBorderColor00; } set { SetPropertyValue(ref btTonicBorderColor00, value); } }
   private Color btTonicBorderColor01 = Colors.Transparent;
   public Color BtTonicBorderColor01 { get { return btTonicBorderColor01; } set { SetPropertyValue(ref btTonicBorderColor01, value); } }
   private Color btTonicBorderColor02 = Colors.Transparent;
   public Color BtTonicBorderColor02 { get { return btTonicBorderColor02; } set { SetPropertyValue(ref btTonicBorderColor02, value); } }
   private Color btTonicBorderColor03 = Colors.Transparent;
   public Color BtTonicBorderColor03 { get { return btTonicBorderColor03; } set { SetPropertyValue(ref btTonicBorderColor03, value); } }
   private Color btTonicBorderColor04 = Colors.Transparent;
   public Color BtTonicBorderColor04 { get { return btTonicBorderColor04; } set { SetPropertyValue(ref btTonicBorderColor04, value); } }
   private Color btTonicBorderColor05 = Colors.Transparent;
   public Color BtTonicBorderColor05 { get { return btTonicBorderColor05; } set { SetPropertyValue(ref btTonicBorderColor05, value); } }
   private Color btTonicBorderColor06 = Colors.Transparent;
   public Color BtTonicBorderColor06 { get { return btTonicBorderColor06; } set { SetPropertyValue(ref btTonicBorderColor06, value); } }
   private Color btTonicBorderColor07 = Colors.Transparent;
   public Color BtTonicBorderColor07 { get { return btTonicBorderColor07; } set { SetPropertyValue(ref btTonicBorderColor07, value); } }
   private Color btTonicBorderColor08 = Colors.Transparent;
   public Color BtTonicBorderColor08 { get { return btTonicBorderColor08; } set { SetPropertyValue(ref btTonicBorderColor08, value); } }
   private Color btTonicBorderColor09 = Colors.Transparent;
   public Color BtTonicBorderColor09 { get { return btTonicBorderColor09; } set { SetPropertyValue(ref btTonicBorderColor09, value); } }
   private Color btTonicBorderColor10 = Colors.Transparent;
   public Color BtTonicBorderColor10 { get { return btTonicBorderColor10; } set { SetPropertyValue(ref btTonicBorderColor10, value); } }
   private Color btTonicBorderColor11 = Colors.Transparent;
   public Color BtTonicBorderColor11 { get { return btTonicBorderColor11; } set { SetPropertyValue(ref btTonicBorderColor11, value); } }


   private Color btTonicTextColor00 = Colors.Aqua;
   public Color BtTonicTextColor00 { get { return btTonicTextColor00; } set { SetPropertyValue(ref btTonicTextColor00, value); } }
   private Color btTonicTextColor01 = Colors.Aqua;
   public Color BtTonicTextColor01 { get { return btTonicTextColor01; } set { SetPropertyValue(ref btTonicTextColor01, value); } }
   private Color btTonicTextColor02 = Colors.Aqua;
   public Color BtTonicTextColor02 { get { return btTonicTextColor02; } set { SetPropertyValue(ref btTonicTextColor02, value); } }
   private Color btTonicTextColor03 = Colors.Aqua;
   public Color BtTonicTextColor03 { get { return btTonicTextColor03; } set { SetPropertyValue(ref btTonicTextColor03, value); } }
   private Color btTonicTextColor04 = Colors.Aqua;
   public Color BtTonicTextColor04 { get { return btTonicTextColor04; } set { SetPropertyValue(ref btTonicTextColor04, value); } }
   private Color btTonicTextColor05 = Colors.Aqua;
   public Color BtTonicTextColor05 { get { return btTonicTextColor05; } set { SetPropertyValue(ref btTonicTextColor05, value); } }
   private Color btTonicTextColor06 = Colors.Aqua;
   public Color BtTonicTextColor06 { get { return btTonicTextColor06; } set { SetPropertyValue(ref btTonicTextColor06, value); } }
   private Color btTonicTextColor07 = Colors.Aqua;
   public Color BtTonicTextColor07 { get { return btTonicTextColor07; } set { SetPropertyValue(ref btTonicTextColor07, value); } }
   private Color btTonicTextColor08 = Colors.Aqua;
   public Color BtTonicTextColor08 { get { return btTonicTextColor08; } set { SetPropertyValue(ref btTonicTextColor08, value); } }
   private Color btTonicTextColor09 = Colors.Aqua;
   public Color BtTonicTextColor09 { get { return btTonicTextColor09; } set { SetPropertyValue(ref btTonicTextColor09, value); } }
   private Color btTonicTextColor10 = Colors.Aqua;
   public Color BtTonicTextColor10 { get { return btTonicTextColor10; } set { SetPropertyValue(ref btTonicTextColor10, value); } }
   private Color btTonicTextColor11 = Colors.Aqua;
   public Color BtTonicTextColor11 { get { return btTonicTextColor11; } set { SetPropertyValue(ref btTonicTextColor11, value); } }


   private double btTonicBorderWidth00 = 0;
   public double BtTonicBorderWidth00 { get { return btTonicBorderWidth00; } set { SetPropertyValue(ref btTonicBorderWidth00, value); } }
   private double btTonicBorderWidth01 = 0;
   public double BtTonicBorderWidth01 { get { return btTonicBorderWidth01; } set { SetPropertyValue(ref btTonicBorderWidth01, value); } }
   private double btTonicBorderWidth02 = 0;
   public double BtTonicBorderWidth02 { get { return btTonicBorderWidth02; } set { SetPropertyValue(ref btTonicBorderWidth02, value); } }
   private double btTonicBorderWidth03 = 0;
   public double BtTonicBorderWidth03 { get { return btTonicBorderWidth03; } set { SetPropertyValue(ref btTonicBorderWidth03, value); } }
   private double btTonicBorderWidth04 = 0;
   public double BtTonicBorderWidth04 { get { return btTonicBorderWidth04; } set { SetPropertyValue(ref btTonicBorderWidth04, value); } }
   private double btTonicBorderWidth05 = 0;
   public double BtTonicBorderWidth05 { get { return btTonicBorderWidth05; } set { SetPropertyValue(ref btTonicBorderWidth05, value); } }
   private double btTonicBorderWidth06 = 0;
   public double BtTonicBorderWidth06 { get { return btTonicBorderWidth06; } set { SetPropertyValue(ref btTonicBorderWidth06, value); } }
   private double btTonicBorderWidth07 = 0;
   public double BtTonicBorderWidth07 { get { return btTonicBorderWidth07; } set { SetPropertyValue(ref btTonicBorderWidth07, value); } }
   private double btTonicBorderWidth08 = 0;
   public double BtTonicBorderWidth08 { get { return btTonicBorderWidth08; } set { SetPropertyValue(ref btTonicBorderWidth08, value); } }
   private double btTonicBorderWidth09 = 0;
   public double BtTonicBorderWidth09 { get { return btTonicBorderWidth09; } set { SetPropertyValue(ref btTonicBorderWidth09, value); } }
   private double btTonicBorderWidth10 = 0;
   public double BtTonicBorderWidth10 { get { return btTonicBorderWidth10; } set { SetPropertyValue(ref btTonicBorderWidth10, value); } }
   private double btTonicBorderWidth11 = 0;
   public double BtTonicBorderWidth11 { get { return btTonicBorderWidth11; } set { SetPropertyValue(ref btTonicBorderWidth11, value); } }

   private Color btTonicBackgroundColor00 = Colors.Transparent;
   public Color BtTonicBackgroundColor00 { get { return btTonicBackgroundColor00; } set { SetPropertyValue(ref btTonicBackgroundColor00, value); } }
   private Color btTonicBackgroundColor01 = Colors.Transparent;
   public Color BtTonicBackgroundColor01 { get { return btTonicBackgroundColor01; } set { SetPropertyValue(ref btTonicBackgroundColor01, value); } }
   private Color btTonicBackgroundColor02 = Colors.Transparent;
   public Color BtTonicBackgroundColor02 { get { return btTonicBackgroundColor02; } set { SetPropertyValue(ref btTonicBackgroundColor02, value); } }
   private Color btTonicBackgroundColor03 = Colors.Transparent;
   public Color BtTonicBackgroundColor03 { get { return btTonicBackgroundColor03; } set { SetPropertyValue(ref btTonicBackgroundColor03, value); } }
   private Color btTonicBackgroundColor04 = Colors.Transparent;
   public Color BtTonicBackgroundColor04 { get { return btTonicBackgroundColor04; } set { SetPropertyValue(ref btTonicBackgroundColor04, value); } }
   private Color btTonicBackgroundColor05 = Colors.Transparent;
   public Color BtTonicBackgroundColor05 { get { return btTonicBackgroundColor05; } set { SetPropertyValue(ref btTonicBackgroundColor05, value); } }
   private Color btTonicBackgroundColor06 = Colors.Transparent;
   public Color BtTonicBackgroundColor06 { get { return btTonicBackgroundColor06; } set { SetPropertyValue(ref btTonicBackgroundColor06, value); } }
   private Color btTonicBackgroundColor07 = Colors.Transparent;
   public Color BtTonicBackgroundColor07 { get { return btTonicBackgroundColor07; } set { SetPropertyValue(ref btTonicBackgroundColor07, value); } }
   private Color btTonicBackgroundColor08 = Colors.Transparent;
   public Color BtTonicBackgroundColor08 { get { return btTonicBackgroundColor08; } set { SetPropertyValue(ref btTonicBackgroundColor08, value); } }
   private Color btTonicBackgroundColor09 = Colors.Transparent;
   public Color BtTonicBackgroundColor09 { get { return btTonicBackgroundColor09; } set { SetPropertyValue(ref btTonicBackgroundColor09, value); } }
   private Color btTonicBackgroundColor10 = Colors.Transparent;
   public Color BtTonicBackgroundColor10 { get { return btTonicBackgroundColor10; } set { SetPropertyValue(ref btTonicBackgroundColor10, value); } }
   private Color btTonicBackgroundColor11 = Colors.Transparent;
   public Color BtTonicBackgroundColor11 { get { return btTonicBackgroundColor11; } set { SetPropertyValue(ref btTonicBackgroundColor11, value); } }

   private bool btTonicIsVisible00 = true;
   public bool BtTonicIsVisible00 { get { return btTonicIsVisible00; } set { SetPropertyValue(ref btTonicIsVisible00, value); } }
   private bool btTonicIsVisible01 = true;
   public bool BtTonicIsVisible01 { get { return btTonicIsVisible01; } set { SetPropertyValue(ref btTonicIsVisible01, value); } }
   private bool btTonicIsVisible02 = true;
   public bool BtTonicIsVisible02 { get { return btTonicIsVisible02; } set { SetPropertyValue(ref btTonicIsVisible02, value); } }
   private bool btTonicIsVisible03 = true;
   public bool BtTonicIsVisible03 { get { return btTonicIsVisible03; } set { SetPropertyValue(ref btTonicIsVisible03, value); } }
   private bool btTonicIsVisible04 = true;
   public bool BtTonicIsVisible04 { get { return btTonicIsVisible04; } set { SetPropertyValue(ref btTonicIsVisible04, value); } }
   private bool btTonicIsVisible05 = true;
   public bool BtTonicIsVisible05 { get { return btTonicIsVisible05; } set { SetPropertyValue(ref btTonicIsVisible05, value); } }
   private bool btTonicIsVisible06 = true;
   public bool BtTonicIsVisible06 { get { return btTonicIsVisible06; } set { SetPropertyValue(ref btTonicIsVisible06, value); } }
   private bool btTonicIsVisible07 = true;
   public bool BtTonicIsVisible07 { get { return btTonicIsVisible07; } set { SetPropertyValue(ref btTonicIsVisible07, value); } }
   private bool btTonicIsVisible08 = true;
   public bool BtTonicIsVisible08 { get { return btTonicIsVisible08; } set { SetPropertyValue(ref btTonicIsVisible08, value); } }
   private bool btTonicIsVisible09 = true;
   public bool BtTonicIsVisible09 { get { return btTonicIsVisible09; } set { SetPropertyValue(ref btTonicIsVisible09, value); } }
   private bool btTonicIsVisible10 = true;
   public bool BtTonicIsVisible10 { get { return btTonicIsVisible10; } set { SetPropertyValue(ref btTonicIsVisible10, value); } }
   private bool btTonicIsVisible11 = true;
   public bool BtTonicIsVisible11 { get { return btTonicIsVisible11; } set { SetPropertyValue(ref btTonicIsVisible11, value); } }

   //--------

   private string tuningPresetsText = LangResource.TuningPresets;
   public string TuningPresetsText { get { return tuningPresetsText; } set { SetPropertyValue(ref tuningPresetsText, value); } }

   private bool displayPicBool = true;

   public bool DisplayPicBool { get { return displayPicBool; } set { SetPropertyValue(ref displayPicBool, value); } }

   private double chordColorScrollHeight = MVVMView.MainPage.staticChordColorScrollHeight;
   public double ChordColorScrollHeight { get { return chordColorScrollHeight; } set { SetPropertyValue(ref chordColorScrollHeight, value); } }

   private LayoutOptions tonicVerticalOptions = LayoutOptions.Start;
   public LayoutOptions TonicVerticalOptions
   {
      get => tonicVerticalOptions;

      set
      {
         tonicVerticalOptions = value;
         RaisePropertyChanged();
      }
   }

   private bool btCancelCreaTuningIsVisible = false;
   public bool BtCancelCreaTuningIsVisible { get { return btCancelCreaTuningIsVisible; } set { SetPropertyValue(ref btCancelCreaTuningIsVisible, value); } }

   private string labelPresetTuningNameText = string.Empty;
   public string LabelPresetTuningNameText { get { return labelPresetTuningNameText; } set { SetPropertyValue(ref labelPresetTuningNameText, value); } }

   private bool labelPresetTuningNameIsVisible = true;
   public bool LabelPresetTuningNameIsVisible { get { return labelPresetTuningNameIsVisible; } set { SetPropertyValue(ref labelPresetTuningNameIsVisible, value); } }

   private string currentTuningName = string.Empty;
   public string CurrentTuningName { get { return currentTuningName; } set { SetPropertyValue(ref currentTuningName, value); } }

   private bool labelNextPreviousIsVisible = false;
   public bool LabelNextPreviousIsVisible { get { return labelNextPreviousIsVisible; } set { SetPropertyValue(ref labelNextPreviousIsVisible, value); } }

   private bool btNextPreviousIsVisible = false;
   public bool BtNextPreviousIsVisible { get { return btNextPreviousIsVisible; } set { SetPropertyValue(ref btNextPreviousIsVisible, value); } }

   private bool btBackToMainPageIsVisible = false;
   public bool BtBackToMainPageIsVisible { get { return btBackToMainPageIsVisible; } set { SetPropertyValue(ref btBackToMainPageIsVisible, value); } }

   private bool helpIsVisible = true;
   public bool HelpIsVisible { get { return helpIsVisible; } set { SetPropertyValue(ref helpIsVisible, value); } }

   // barre bas

   private bool quinteIsVisible = true;
   public bool QuinteIsVisible { get { return quinteIsVisible; } set { SetPropertyValue(ref quinteIsVisible, value); } }

   private bool transposerIsVisible = true;
   public bool TransposerIsVisible { get { return transposerIsVisible; } set { SetPropertyValue(ref transposerIsVisible, value); } }

   private bool btNavToGuitarNeckIsVisible = true;
   public bool BtNavToGuitarNeckIsVisible { get { return btNavToGuitarNeckIsVisible; } set { SetPropertyValue(ref btNavToGuitarNeckIsVisible, value); } }

   private bool btNavToChordsIsVisible = true;
   public bool BtNavToChordsIsVisible { get { return btNavToChordsIsVisible; } set { SetPropertyValue(ref btNavToChordsIsVisible, value); } }

   private bool btGrayFullSearchIsVisible = false;
   public bool BtGrayFullSearchIsVisible { get { return btGrayFullSearchIsVisible; } set { SetPropertyValue(ref btGrayFullSearchIsVisible, value); } }

   private bool btGrayExpressSearchIsVisible = false;
   public bool BtGrayExpressSearchIsVisible { get { return btGrayExpressSearchIsVisible; } set { SetPropertyValue(ref btGrayExpressSearchIsVisible, value); } }

   private bool btPositionsDiagIsVisible = true;
   public bool BtPositionsDiagIsVisible { get { return btPositionsDiagIsVisible; } set { SetPropertyValue(ref btPositionsDiagIsVisible, value); } }

   private bool btPositionsHandIsVisible = true;
   public bool BtPositionsHandIsVisible { get { return btPositionsHandIsVisible; } set { SetPropertyValue(ref btPositionsHandIsVisible, value); } }

   private string expressChordPositionsText = string.Empty;
   public string ExpressChordPositionsText { get { return expressChordPositionsText; } set { SetPropertyValue(ref expressChordPositionsText, value); } }


   // Info pour Lang Menu

   private Geometry quizzGeom = App.NoShapeGeom;
   public Geometry QuizGeom
   {
      get => quizzGeom;

      set
      {
         quizzGeom = value;
         RaisePropertyChanged();
      }
   }

   private Geometry idGeom = App.NoShapeGeom;
   public Geometry IdGeom
   {
      get => idGeom;

      set
      {
         idGeom = value;
         RaisePropertyChanged();
      }
   }

   private Geometry gammeGeom = App.NoShapeGeom;
   public Geometry GammeGeom
   {
      get => gammeGeom;

      set
      {
         gammeGeom = value;
         RaisePropertyChanged();
      }
   }

   private Geometry creaGeom = App.NoShapeGeom;
   public Geometry CreaGeom
   {
      get => creaGeom;

      set
      {
         creaGeom = value;
         RaisePropertyChanged();
      }
   }

   private Geometry slashGeom = App.NoShapeGeom;
   public Geometry SlashGeom
   {
      get => slashGeom;

      set
      {
         slashGeom = value;
         RaisePropertyChanged();
      }
   }

   // GuideNavigationView draws these through NullToGeomConv, which builds the shape from its parameter.
   public Geometry FullGeom { get; }
   public Geometry EclairGeom { get; }

   //--------

   private bool visibilityCacheTuningSearch = false;
   public bool VisibilityCacheTuningSearch { get { return visibilityCacheTuningSearch; } set { SetPropertyValue(ref visibilityCacheTuningSearch, value); } }

   private bool cacheDuringUpdateChordsIsVisible = false;
   public bool CacheTotalIsVisible { get { return cacheDuringUpdateChordsIsVisible; } set { SetPropertyValue(ref cacheDuringUpdateChordsIsVisible, value); } }

   public bool onTuningPresetsPage = false;

   private bool btCreaAndGammeAreVisible = true;
   public bool BtCreaAndGammeAreVisible { get { return btCreaAndGammeAreVisible; } set { SetPropertyValue(ref btCreaAndGammeAreVisible, value); } }

   private LayoutOptions chordColorBtVoptions = LayoutOptions.Start;
   public LayoutOptions ChordColorBtVoptions { get { return chordColorBtVoptions; } set { SetPropertyValue(ref chordColorBtVoptions, value); } }

   private LayoutOptions tonicsBtVoptions = LayoutOptions.Start;
   public LayoutOptions TonicsBtVoptions { get { return tonicsBtVoptions; } set { SetPropertyValue(ref tonicsBtVoptions, value); } }

   private Thickness marginGetD = new Thickness(App.staticMsize, 0);
   public Thickness MarginGetD { get { return marginGetD; } set { SetPropertyValue(ref marginGetD, value); } }
   public Thickness MarginBtCAPO { get { return new Thickness(-App.static3XLsize, 0); } }

   public Thickness MarginForReduction { get { return new Thickness(App.staticMarginLorRforeductionPourCentrerNotes, 0, App.staticMarginLorRforeductionPourCentrerNotes, 0); } }
   public double TuningBannerHeight => App.staticTuningBannerHeight;
   public double BtBackToMainPageHeight => App.staticHighBannerHeight + App.staticTuningBannerHeight;
   public double OneChordViewScale => App.staticOneChordViewScale;
   public double LowBannerHeight => App.staticLowBannerHeight;
   public double TonicViewHeight => MainPage.staticTonicViewHeight;
   public double WidthManche => App.widthManche;
   public double LargeurManche => App.largeurManche;
   public double HeightManche => App.hauteurManche;
   public double ScreenWidth => App.screenWidth;
   public double HeightRowHautManche => App.staticHauteurHautManche;
   public double FullSearchFretBtWidth => App.staticLargeurListChords / 16;
   public double FullSearchInvBtWidth => App.staticLargeurListChords / 10;
   public double ScaleCoeffForTablette => App.coeffForTablette;
   public double LargeurListChords => App.staticLargeurListChords;
   public double DemiRowFullSearchHeight => App.staticRowFretSearchHeight / 3;
   public double RowSearchHeight => App.coeffForTablette * App.screenHeight / 20;
   public double FullSearchCapoWidth => App.coeffForTablette * (App.screenWidth - (30 + 2 * App.staticColumnLatGWidth)) / 30;
   public double ChordColorAndTonicTitleHeight => App.staticChordColorAndTonicTitleHeight;
   private double chordColorAndTonicButtonHeight = App.staticChordColorAndTonicButtonHeight;
   public double ChordColorAndTonicButtonHeight { get { return chordColorAndTonicButtonHeight; } set { SetPropertyValue(ref chordColorAndTonicButtonHeight, value); } }
   private double quizCreaGammeButtonHeight = App.staticChordColorAndTonicButtonHeight * 3 / 4;
   public double QuizCreaGammeButtonHeight { get { return quizCreaGammeButtonHeight; } set { SetPropertyValue(ref quizCreaGammeButtonHeight, value); } }
   public double ColumnLatGWidthScaled => App.coeffForTablette * App.staticColumnLatGWidth;
   public double ColumnLatGWidth => App.staticColumnLatGWidth;
   public double ColumnLatDWidthScaled => App.coeffForTablette * App.staticColumnLatDWidth;
   public double ColumnLatDWidth => App.staticColumnLatDWidth;
   public double NotesWidth => App.staticNotesWidth;
   public double TonicButtonWidthScaled => App.coeffForTablette * (App.staticColumnLatDWidthRedTablette - App.largeurManche / 6);
   public double TonicButtonWidth => App.staticColumnLatDWidthRedTablette - App.largeurManche / 6;
   public double ToastExpressModeAndMainPageTranslationX => App.staticToastExpressModeAndMainPageTranslationX;
   public double X12LsizeScaled => App.static12XLsizeScaled;
   public double X11LsizeScaled => App.static11XLsizeScaled;
   public double X10LsizeScaled => App.static10XLsizeScaled;
   public double X9LsizeScaled => App.static9XLsizeScaled;
   public double X8LsizeScaled => App.static8XLsizeScaled;
   public double X7LsizeScaled => App.static7XLsizeScaled;
   public double X6LsizeScaled => App.static6XLsizeScaled;
   public double X5LsizeScaled => App.static5XLsizeScaled;
   public double X4LsizeScaled => App.static4XLsizeScaled;
   public double X4LsizeInvScaled => App.static4XLsizeInvScaled;
   public double X3LsizeScaled => App.static3XLsizeScaled;
   public double X2LsizeScaled => App.static2XLsizeScaled;
   public double XLsizeScaled => App.staticXLsizeScaled;
   public double LsizeScaled => App.staticLsizeScaled;
   public double MsizeScaled => App.staticMsizeScaled;
   public double SsizeScaled => App.staticSsizeScaled;
   public double XSsizeScaled => App.staticXSsizeScaled;
   public double X2SsizeScaled => App.staticX2SsizeScaled;
   public double X3SsizeScaled => App.staticX3SsizeScaled;
   public double X4SsizeScaled => App.staticX4SsizeScaled;
   public double X5SsizeScaled => App.staticX5SsizeScaled;
   public double X12Lsize => App.static12XLsize;
   public double X11Lsize => App.static11XLsize;
   public double X10Lsize => App.static10XLsize;
   public double X9Lsize => App.static9XLsize;
   public double X8Lsize => App.static8XLsize;
   public double X7Lsize => App.static7XLsize;
   public double X6Lsize => App.static6XLsize;
   public double X5Lsize => App.static5XLsize;
   public double X4Lsize => App.static4XLsize;
   public double X3Lsize => App.static3XLsize;
   public double X2Lsize => App.static2XLsize;
   public double XLsize => App.staticXLsize;
   public double Lsize => App.staticLsize;
   public double Msize => App.staticMsize;
   public double Ssize => App.staticSsize;
   public double XSsize => App.staticXSsize;
   public double X2Ssize => App.staticX2Ssize;
   public double X3Ssize => App.staticX3Ssize;
   public double X4Ssize => App.staticX4Ssize;
   public double X5Ssize => App.staticX5Ssize;
   public double LogoHeight => App.staticLogoHeight;
   private bool logoIsVisible = true;
   public bool LogoIsVisible { get { return logoIsVisible; } set { SetPropertyValue(ref logoIsVisible, value); } }
   private bool actIndIsRunning = false;
   public bool ActIndIsRunning { get { return actIndIsRunning; } set { SetPropertyValue(ref actIndIsRunning, value); } }
   private Color icolor = Colors.White;
   public Color Icolor { get { return icolor; } set { SetPropertyValue(ref icolor, value); } }
   private Color ncolor = Colors.White;
   public Color Ncolor { get { return ncolor; } set { SetPropertyValue(ref ncolor, value); } }
   private bool legendSymbolsIsVisible = false;
   public bool LegendSymbolsIsVisible { get { return legendSymbolsIsVisible; } set { SetPropertyValue(ref legendSymbolsIsVisible, value); } }
   private int scaleImageHautMANCHE = 1;
   public int ScaleImageHautMANCHE
   {
      get => scaleImageHautMANCHE;

      set
      {
         if (scaleImageHautMANCHE != value)
         {
            scaleImageHautMANCHE = value;
            RaisePropertyChanged();
         }
      }
   }

   public double[] rowHeightFret = new double[]{ App.staticHeigthFrets[0], App.staticHeigthFrets[1], App.staticHeigthFrets[2], App.staticHeigthFrets[3],
                                                     App.staticHeigthFrets[4], App.staticHeigthFrets[5], App.staticHeigthFrets[6], App.staticHeigthFrets[7],
                                                     App.staticHeigthFrets[8], App.staticHeigthFrets[9], App.staticHeigthFrets[10], App.staticHeigthFrets[11],
                                                     App.staticHeigthFrets[12], App.staticHeigthFrets[13], App.staticHeigthFrets[14], App.staticHeigthFrets[15], App.staticHeigthFrets[15]/2};

   public double RowHeightFret00 => rowHeightFret[0];
   public double RowHeightFret01 => rowHeightFret[1];
   public double RowHeightFret02 => rowHeightFret[2];
   public double RowHeightFret03 => rowHeightFret[3];
   public double RowHeightFret04 => rowHeightFret[4];
   public double RowHeightFret05 => rowHeightFret[5];
   public double RowHeightFret06 => rowHeightFret[6];
   public double RowHeightFret07 => rowHeightFret[7];
   public double RowHeightFret08 => rowHeightFret[8];
   public double RowHeightFret09 => rowHeightFret[9];
   public double RowHeightFret10 => rowHeightFret[10];
   public double RowHeightFret11 => rowHeightFret[11];
   public double RowHeightFret12 => rowHeightFret[12];
   public double RowHeightFret13 => rowHeightFret[13];
   public double RowHeightFret14 => rowHeightFret[14];
   public double RowHeightFret15 => rowHeightFret[15];
   public double RowHeightFret16 => rowHeightFret[16];
   public double RowOneChordHeight => 380 * App.staticOneChordViewScale + 2 * App.staticLsize;
   public double RowOneChordHeightScaled => App.coeffForTablette * 380 * App.staticOneChordViewScale + 2 * App.staticLsizeScaled;
   public double HighBannerHeight => App.staticHighBannerHeight;


   private bool bt_NI_IsVisible = true;
   public bool Bt_NI_IsVisible { get { return bt_NI_IsVisible; } set { SetPropertyValue(ref bt_NI_IsVisible, value); } }
   public double CapoHeight => App.staticHeigthFrets[13];
   public double Margin_Number_NEXT_PREVIOUS => - 40 * App.staticOneChordViewScale;
   public double Bt_NEXT_PREVIOUS_Height => 88 * App.staticOneChordViewScale;
   public double InvRefreshVoirShareHeight => 120 * App.staticOneChordViewScale;
   public double ChordsButtonStyleHeight => 40 * App.staticOneChordViewScale;

   private int scaleImageMANCHE = 1;
   public int ScaleImageMANCHEforLorRhand
   {
      get => scaleImageMANCHE;

      set
      {
         if (scaleImageMANCHE != value)
         {
            scaleImageMANCHE = value;
            RaisePropertyChanged();
         }
      }
   }

   public double ColumnBtCapoWidth => App.staticColumnBtCapoWidth;

   private bool grabGammeIsVisible = true;
   public bool GrabGammeIsVisible { get { return grabGammeIsVisible; } set { SetPropertyValue(ref grabGammeIsVisible, value); } }
   private bool grabCreaIsVisible = true;
   public bool GrabCreaIsVisible { get { return grabCreaIsVisible; } set { SetPropertyValue(ref grabCreaIsVisible, value); } }

   private bool crossCloseGammeIsVisible = false;
   public bool CrossCloseGammeIsVisible { get { return crossCloseGammeIsVisible; } set { SetPropertyValue(ref crossCloseGammeIsVisible, value); } }

   private bool crossCloseCreaIsVisible = false;
   public bool CrossCloseCreaIsVisible { get { return crossCloseCreaIsVisible; } set { SetPropertyValue(ref crossCloseCreaIsVisible, value); } }

   private bool crossCloseQuizIsVisible = false;
   public bool CrossCloseQuizIsVisible { get { return crossCloseQuizIsVisible; } set { SetPropertyValue(ref crossCloseQuizIsVisible, value); } }

   // les grab Handle (-)
   private Color grabQUIZcolor = Colors.Transparent;

   public Color GrabQUIZcolor
   {
      get => grabQUIZcolor;

      set
      {
         grabQUIZcolor = value;
         RaisePropertyChanged();
      }
   }

   private Color grabGAMMEcolor = Colors.Transparent;

   public Color GrabGAMMEcolor
   {
      get => grabGAMMEcolor;

      set
      {
         grabGAMMEcolor = value;
         RaisePropertyChanged();
      }
   }

   private Color grabCREAcolor = Colors.Transparent;

   public Color GrabCREAcolor
   {
      get => grabCREAcolor;

      set
      {
         grabCREAcolor = value;
         RaisePropertyChanged();
      }
   }

   private bool labelChordColorIsVisible = true;
   public bool LabelChordColorIsVisible { get { return labelChordColorIsVisible; } set { SetPropertyValue(ref labelChordColorIsVisible, value); } }

   private bool labelTonicIsVisible = true;
   public bool LabelTonicIsVisible { get { return labelTonicIsVisible; } set { SetPropertyValue(ref labelTonicIsVisible, value); } }
   public double ScaleImage => 1;
   public double LargeurPics => 2 * App.largeurManche * 0.95;
   public double TransposerTripleHeight => 3 * (App.screenHeight - App.staticHighBannerHeight);
   public double TransposerHeight => App.screenHeight - App.staticHighBannerHeight - App.staticStatusBarHeight;

   private double hauteurTransposerCases = 0;
   public double HauteurTransposerCases { get { return hauteurTransposerCases; } set { SetPropertyValue(ref hauteurTransposerCases, value); } }

   private double troisQuartHauteurTransposerCases = 0;
   public double TroisQuartHauteurTransposerCases { get { return troisQuartHauteurTransposerCases; } set { SetPropertyValue(ref troisQuartHauteurTransposerCases, value); } }

   private double demiHauteurTransposerCases = 0;
   public double DemiHauteurTransposerCases { get { return demiHauteurTransposerCases; } set { SetPropertyValue(ref demiHauteurTransposerCases, value); } }

   private Thickness cVPeakAreaInsets = new Thickness(0, 200, 0, 200);
   public Thickness CVPeakAreaInsets { get { return cVPeakAreaInsets; } set { SetPropertyValue(ref cVPeakAreaInsets, value); } }

   private double transposerOpacity00 = 0.75;
   public double TransposerOpacity00 { get { return transposerOpacity00; } set { SetPropertyValue(ref transposerOpacity00, value); } }
   private double transposerOpacity01 = 0.75;
   public double TransposerOpacity01 { get { return transposerOpacity01; } set { SetPropertyValue(ref transposerOpacity01, value); } }
   private double transposerOpacity02 = 0.75;
   public double TransposerOpacity02 { get { return transposerOpacity02; } set { SetPropertyValue(ref transposerOpacity02, value); } }
   private double transposerOpacity03 = 0.75;
   public double TransposerOpacity03 { get { return transposerOpacity03; } set { SetPropertyValue(ref transposerOpacity03, value); } }
   private double transposerOpacity04 = 0.75;
   public double TransposerOpacity04 { get { return transposerOpacity04; } set { SetPropertyValue(ref transposerOpacity04, value); } }
   private double transposerOpacity05 = 0.75;
   public double TransposerOpacity05 { get { return transposerOpacity05; } set { SetPropertyValue(ref transposerOpacity05, value); } }
   private double transposerOpacity06 = 0.75;
   public double TransposerOpacity06 { get { return transposerOpacity06; } set { SetPropertyValue(ref transposerOpacity06, value); } }
   private double transposerOpacity07 = 0.75;
   public double TransposerOpacity07 { get { return transposerOpacity07; } set { SetPropertyValue(ref transposerOpacity07, value); } }
   private double transposerOpacity08 = 0.75;
   public double TransposerOpacity08 { get { return transposerOpacity08; } set { SetPropertyValue(ref transposerOpacity08, value); } }
   private double transposerOpacity09 = 0.75;
   public double TransposerOpacity09 { get { return transposerOpacity09; } set { SetPropertyValue(ref transposerOpacity09, value); } }
   private double transposerOpacity10 = 0.75;
   public double TransposerOpacity10 { get { return transposerOpacity10; } set { SetPropertyValue(ref transposerOpacity10, value); } }
   private double transposerOpacity11 = 0.75;
   public double TransposerOpacity11 { get { return transposerOpacity11; } set { SetPropertyValue(ref transposerOpacity11, value); } }
   private double transposerOpacity12 = 0.75;
   public double TransposerOpacity12 { get { return transposerOpacity12; } set { SetPropertyValue(ref transposerOpacity12, value); } }
   private double transposerOpacity13 = 0.75;
   public double TransposerOpacity13 { get { return transposerOpacity13; } set { SetPropertyValue(ref transposerOpacity13, value); } }
   private double transposerOpacity14 = 0.75;
   public double TransposerOpacity14 { get { return transposerOpacity14; } set { SetPropertyValue(ref transposerOpacity14, value); } }

   private double ropeTransposerHeight00 = 2;
   public double RopeTransposerHeight00 { get { return ropeTransposerHeight00; } set { SetPropertyValue(ref ropeTransposerHeight00, value); } }

   private double ropeTransposerHeight01 = 2;
   public double RopeTransposerHeight01 { get { return ropeTransposerHeight01; } set { SetPropertyValue(ref ropeTransposerHeight01, value); } }

   private double ropeTransposerHeight02 = 2;
   public double RopeTransposerHeight02 { get { return ropeTransposerHeight02; } set { SetPropertyValue(ref ropeTransposerHeight02, value); } }

   private double ropeTransposerHeight03 = 2;
   public double RopeTransposerHeight03 { get { return ropeTransposerHeight03; } set { SetPropertyValue(ref ropeTransposerHeight03, value); } }

   private double ropeTransposerHeight04 = 2;
   public double RopeTransposerHeight04 { get { return ropeTransposerHeight04; } set { SetPropertyValue(ref ropeTransposerHeight04, value); } }

   private double ropeTransposerHeight05 = 2;
   public double RopeTransposerHeight05 { get { return ropeTransposerHeight05; } set { SetPropertyValue(ref ropeTransposerHeight05, value); } }

   private double ropeTransposerHeight06 = 2;
   public double RopeTransposerHeight06 { get { return ropeTransposerHeight06; } set { SetPropertyValue(ref ropeTransposerHeight06, value); } }

   private double ropeTransposerHeight07 = 2;
   public double RopeTransposerHeight07 { get { return ropeTransposerHeight07; } set { SetPropertyValue(ref ropeTransposerHeight07, value); } }

   private double ropeTransposerHeight08 = 2;
   public double RopeTransposerHeight08 { get { return ropeTransposerHeight08; } set { SetPropertyValue(ref ropeTransposerHeight08, value); } }

   private double ropeTransposerHeight09 = 2;
   public double RopeTransposerHeight09 { get { return ropeTransposerHeight09; } set { SetPropertyValue(ref ropeTransposerHeight09, value); } }

   private double ropeTransposerHeight10 = 2;
   public double RopeTransposerHeight10 { get { return ropeTransposerHeight10; } set { SetPropertyValue(ref ropeTransposerHeight10, value); } }

   private double ropeTransposerHeight11 = 2;
   public double RopeTransposerHeight11 { get { return ropeTransposerHeight11; } set { SetPropertyValue(ref ropeTransposerHeight11, value); } }

   private double ropeTransposerHeight12 = 2;
   public double RopeTransposerHeight12 { get { return ropeTransposerHeight12; } set { SetPropertyValue(ref ropeTransposerHeight12, value); } }

   private double ropeTransposerHeight13 = 2;
   public double RopeTransposerHeight13 { get { return ropeTransposerHeight13; } set { SetPropertyValue(ref ropeTransposerHeight13, value); } }

   private bool labelTuningNameIsVisible = true;
   public bool LabelTuningNameIsVisible { get { return labelTuningNameIsVisible; } set { SetPropertyValue(ref labelTuningNameIsVisible, value); } }

   private bool baseGroupeMainVisibleOrNotIsVisible = true;
   public bool BaseGroupeMainVisibleOrNotIsVisible { get { return baseGroupeMainVisibleOrNotIsVisible; } set { SetPropertyValue(ref baseGroupeMainVisibleOrNotIsVisible, value); } }

   private bool gridQuizzIsVisible = false;
   public bool GridQuizzIsVisible { get { return gridQuizzIsVisible; } set { SetPropertyValue(ref gridQuizzIsVisible, value); } }
   public bool OnQuizz => gridQuizzIsVisible;

   private string quizzTonicGuess = string.Empty;
   public string QuizzTonicGuess { get { return quizzTonicGuess; } set { SetPropertyValue(ref quizzTonicGuess, value); } }

   private string quizzChordColorGuess = string.Empty;
   public string QuizzChordColorGuess { get { return quizzChordColorGuess; } set { SetPropertyValue(ref quizzChordColorGuess, value); } }

   private double btChordColorQuizzOpacity00 = 1;
   public double BtChordColorQuizzOpacity00 {  get { return btChordColorQuizzOpacity00; } set { SetPropertyValue(ref btChordColorQuizzOpacity00, value); } }
   private double btChordColorQuizzOpacity01 = 1;
   public double BtChordColorQuizzOpacity01 { get { return btChordColorQuizzOpacity01; } set { SetPropertyValue(ref btChordColorQuizzOpacity01, value); } }
   private double btChordColorQuizzOpacity02 = 1;
   public double BtChordColorQuizzOpacity02 { get { return btChordColorQuizzOpacity02; } set { SetPropertyValue(ref btChordColorQuizzOpacity02, value); } }
   private double btChordColorQuizzOpacity03 = 1;
   public double BtChordColorQuizzOpacity03 { get { return btChordColorQuizzOpacity03; } set { SetPropertyValue(ref btChordColorQuizzOpacity03, value); } }
   private double btChordColorQuizzOpacity04 = 1;
   public double BtChordColorQuizzOpacity04 { get { return btChordColorQuizzOpacity04; } set { SetPropertyValue(ref btChordColorQuizzOpacity04, value); } }
   private double btChordColorQuizzOpacity05 = 1;
   public double BtChordColorQuizzOpacity05 { get { return btChordColorQuizzOpacity05; } set { SetPropertyValue(ref btChordColorQuizzOpacity05, value); } }
   private double btChordColorQuizzOpacity06 = 1;
   public double BtChordColorQuizzOpacity06 { get { return btChordColorQuizzOpacity06; } set { SetPropertyValue(ref btChordColorQuizzOpacity06, value); } }
   private double btChordColorQuizzOpacity07 = 1;
   public double BtChordColorQuizzOpacity07 { get { return btChordColorQuizzOpacity07; } set { SetPropertyValue(ref btChordColorQuizzOpacity07, value); } }
   private double btChordColorQuizzOpacity08 = 1;
   public double BtChordColorQuizzOpacity08 { get { return btChordColorQuizzOpacity08; } set { SetPropertyValue(ref btChordColorQuizzOpacity08, value); } }
   private double btChordColorQuizzOpacity09 = 1;
   public double BtChordColorQuizzOpacity09 { get { return btChordColorQuizzOpacity09; } set { SetPropertyValue(ref btChordColorQuizzOpacity09, value); } }
   private double btChordColorQuizzOpacity10 = 1;
   public double BtChordColorQuizzOpacity10 { get { return btChordColorQuizzOpacity10; } set { SetPropertyValue(ref btChordColorQuizzOpacity10, value); } }
   private double btChordColorQuizzOpacity11 = 1;
   public double BtChordColorQuizzOpacity11 { get { return btChordColorQuizzOpacity11; } set { SetPropertyValue(ref btChordColorQuizzOpacity11, value); } }
   private double btChordColorQuizzOpacity12 = 1;
   public double BtChordColorQuizzOpacity12 { get { return btChordColorQuizzOpacity12; } set { SetPropertyValue(ref btChordColorQuizzOpacity12, value); } }
   private double btChordColorQuizzOpacity13 = 1;
   public double BtChordColorQuizzOpacity13 { get { return btChordColorQuizzOpacity13; } set { SetPropertyValue(ref btChordColorQuizzOpacity13, value); } }
   private double btChordColorQuizzOpacity14 = 1;
   public double BtChordColorQuizzOpacity14 { get { return btChordColorQuizzOpacity14; } set { SetPropertyValue(ref btChordColorQuizzOpacity14, value); } }
   private double btChordColorQuizzOpacity15 = 1;
   public double BtChordColorQuizzOpacity15 { get { return btChordColorQuizzOpacity15; } set { SetPropertyValue(ref btChordColorQuizzOpacity15, value); } }
   private double btChordColorQuizzOpacity16 = 1;
   public double BtChordColorQuizzOpacity16 { get { return btChordColorQuizzOpacity16; } set { SetPropertyValue(ref btChordColorQuizzOpacity16, value); } }
   private double btChordColorQuizzOpacity17 = 1;
   public double BtChordColorQuizzOpacity17 { get { return btChordColorQuizzOpacity17; } set { SetPropertyValue(ref btChordColorQuizzOpacity17, value); } }
   private double btChordColorQuizzOpacity18 = 1;
   public double BtChordColorQuizzOpacity18 { get { return btChordColorQuizzOpacity18; } set { SetPropertyValue(ref btChordColorQuizzOpacity18, value); } }
   private double btChordColorQuizzOpacity19 = 1;
   public double BtChordColorQuizzOpacity19 { get { return btChordColorQuizzOpacity19; } set { SetPropertyValue(ref btChordColorQuizzOpacity19, value); } }
   private double btChordColorQuizzOpacity20 = 1;
   public double BtChordColorQuizzOpacity20 { get { return btChordColorQuizzOpacity20; } set { SetPropertyValue(ref btChordColorQuizzOpacity20, value); } }
   private double btChordColorQuizzOpacity21 = 1;
   public double BtChordColorQuizzOpacity21 { get { return btChordColorQuizzOpacity21; } set { SetPropertyValue(ref btChordColorQuizzOpacity21, value); } }
   private double btChordColorQuizzOpacity22 = 1;
   public double BtChordColorQuizzOpacity22 { get { return btChordColorQuizzOpacity22; } set { SetPropertyValue(ref btChordColorQuizzOpacity22, value); } }
   private double btChordColorQuizzOpacity23 = 1;
   public double BtChordColorQuizzOpacity23 { get { return btChordColorQuizzOpacity23; } set { SetPropertyValue(ref btChordColorQuizzOpacity23, value); } }
   private double btChordColorQuizzOpacity24 = 1;
   public double BtChordColorQuizzOpacity24 { get { return btChordColorQuizzOpacity24; } set { SetPropertyValue(ref btChordColorQuizzOpacity24, value); } }

   private double btTonicQuizzOpacity00 = 1;
   public double BtTonicQuizzOpacity00 { get { return btTonicQuizzOpacity00; } set { SetPropertyValue(ref btTonicQuizzOpacity00, value); } }
   private double btTonicQuizzOpacity01 = 1;
   public double BtTonicQuizzOpacity01 { get { return btTonicQuizzOpacity01; } set { SetPropertyValue(ref btTonicQuizzOpacity01, value); } }
   private double btTonicQuizzOpacity02 = 1;
   public double BtTonicQuizzOpacity02 { get { return btTonicQuizzOpacity02; } set { SetPropertyValue(ref btTonicQuizzOpacity02, value); } }
   private double btTonicQuizzOpacity03 = 1;
   public double BtTonicQuizzOpacity03 { get { return btTonicQuizzOpacity03; } set { SetPropertyValue(ref btTonicQuizzOpacity03, value); } }
   private double btTonicQuizzOpacity04 = 1;
   public double BtTonicQuizzOpacity04 { get { return btTonicQuizzOpacity04; } set { SetPropertyValue(ref btTonicQuizzOpacity04, value); } }
   private double btTonicQuizzOpacity05 = 1;
   public double BtTonicQuizzOpacity05 { get { return btTonicQuizzOpacity05; } set { SetPropertyValue(ref btTonicQuizzOpacity05, value); } }
   private double btTonicQuizzOpacity06 = 1;
   public double BtTonicQuizzOpacity06 { get { return btTonicQuizzOpacity06; } set { SetPropertyValue(ref btTonicQuizzOpacity06, value); } }
   private double btTonicQuizzOpacity07 = 1;
   public double BtTonicQuizzOpacity07 { get { return btTonicQuizzOpacity07; } set { SetPropertyValue(ref btTonicQuizzOpacity07, value); } }
   private double btTonicQuizzOpacity08 = 1;
   public double BtTonicQuizzOpacity08 { get { return btTonicQuizzOpacity08; } set { SetPropertyValue(ref btTonicQuizzOpacity08, value); } }
   private double btTonicQuizzOpacity09 = 1;
   public double BtTonicQuizzOpacity09 { get { return btTonicQuizzOpacity09; } set { SetPropertyValue(ref btTonicQuizzOpacity09, value); } }
   private double btTonicQuizzOpacity10 = 1;
   public double BtTonicQuizzOpacity10 { get { return btTonicQuizzOpacity10; } set { SetPropertyValue(ref btTonicQuizzOpacity10, value); } }
   private double btTonicQuizzOpacity11 = 1;
   public double BtTonicQuizzOpacity11 { get { return btTonicQuizzOpacity11; } set { SetPropertyValue(ref btTonicQuizzOpacity11, value); } }

   private bool gridGammeViewIsVisible = false;
   public bool GridGammeViewIsVisible { get { return gridGammeViewIsVisible; } set { SetPropertyValue(ref gridGammeViewIsVisible, value); } }

   private bool gridChordsColorViewIsVisible = true;
   public bool GridChordsColorViewIsVisible { get { return gridChordsColorViewIsVisible; } set { SetPropertyValue(ref gridChordsColorViewIsVisible, value); } }

   private bool myAccountFromQuizIsVisible = false;
   public bool MyAccountFromQuizIsVisible { get { return myAccountFromQuizIsVisible; } set { SetPropertyValue(ref myAccountFromQuizIsVisible, value); } }

   public AsyncRelayCommand ShareAppliCommand => new AsyncRelayCommand(ShareAppliCmd);
   public AsyncRelayCommand SendEmailCommand => new AsyncRelayCommand(SendEmailCmd);
   public AsyncRelayCommand NavigationToGuitarNeckCommand => new AsyncRelayCommand(NavigationToGuitarNeckAsyncCmd);
   public AsyncRelayCommand NavToFullSearchCommand => new AsyncRelayCommand(NavToFullSearchCmd);
   public AsyncRelayCommand NavigationToTuningsCommand => new AsyncRelayCommand(NavigationToTuningsAsyncCmd);
   public AsyncRelayCommand NavigationToTransposerCommand => new AsyncRelayCommand(NavigationToTransposerAsyncCmd);
   public AsyncRelayCommand NavigationToQuinteCommand => new AsyncRelayCommand(NavigationToQuinteAsyncCmd);
   public AsyncRelayCommand NavigationToHelpCommand => new AsyncRelayCommand(NavigationToHelpAsyncCmd);

   public AsyncRelayCommand MyAccountFromQuizCommand => new AsyncRelayCommand(MyAccountFromQuizAsyncCmd);
   public async Task MyAccountFromQuizAsyncCmd()
   {
      await TransversNavigation.NavigateToAccountAsync("Quizz");
   }

   public ObservableCollection<string> TagsSuggestions { get; set; } = new ObservableCollection<string>();
   public AsyncRelayCommand<string> LongPressChordColorButtonCommand => new AsyncRelayCommand<string>(LongPressChordColorButtonAsyncCmd);

   public int[] memoCVpositions = new int[2];
   public void SetmemoQCVposition(int position)
   {
      memoQCVposition = position;
   }
   public void SetmemoCVpositions(int[] positions)
   {
      if (positions == null || positions.Length < 2) { return; }
      memoCVpositions[0] = positions[0];
      memoCVpositions[1] = positions[1];
      memoCVpositions = memoCVpositions.ToArray();
   }

   private readonly IAppRating appRating;
   public int memoQCVposition = 0;

   private async Task RateApplicationInApp()
   {
      await MainThread.InvokeOnMainThreadAsync(async () =>
      {
         await appRating.PerformInAppRateAsync(false);
      });
   }

   public void CheckAppCountAndRate()
   {
      if ((App.OpenMainPageFromOnBoarding != "" || (Transvers.numberOfChordPicShown > 0 || Transvers.numberOfChordsSearch > 0 ||
         Transvers.numberOfTuningPresetsChange > 1 || Transvers.numberOfMainPageAccess > App.seuilAskForRate || Transvers.numberOfQuizPlay > 4)) && (App.userPrefAlertRating != "Done"))
      {
         string mess = LangResource.DoYouLikeFab;
         string yes = LangResource.Yes;
         string no = LangResource.No;

         App.userPrefAlertRating = "Done";
         Transvers.SaveUserPrefAlertRatingInDevice();

         try
         {
            MainThread.BeginInvokeOnMainThread(() =>
            {
               App.currentAppMainPage.DisplayAlert("", mess, yes, no).ContinueWith(async t =>
               {
                  if (t.Result)
                  {
                     await RateApplicationInApp();
                  }
                  else
                  {
                     string mess2 = LangResource.Improvements;
                     string yes2 = LangResource.Ok;
                     string no2 = LangResource.No;

                     if (await App.currentAppMainPage.DisplayAlert(mess2, LangResource.MailForImprovements, yes2, no2))
                     {
                        await Transvers.SendEmail();
                     }
                  }

               });
            });
         }
         catch
         {
            // non bloquant
         }
      }

   }
   private bool onGuide = false;

   private void Initialize()
   {
      chordColorScrollHeight = MVVMView.MainPage.staticChordColorScrollHeight;
      tonicVerticalOptions = LayoutOptions.Start;
      btCancelCreaTuningIsVisible = false;
      labelPresetTuningNameText = "Standard";
      labelNextPreviousIsVisible = false;
      btNextPreviousIsVisible = false;
      btBackToMainPageIsVisible = false;
      helpIsVisible = true;
      transposerIsVisible = true;
      btNavToGuitarNeckIsVisible = true;
      btNavToChordsIsVisible = true;
      MyAccountFromQuizIsVisible = false;
      btGrayFullSearchIsVisible = false;
      btGrayExpressSearchIsVisible = false;
      btPositionsHandIsVisible = false;
      expressChordPositionsText = LangResource.ChordPositions;
      gridChordsColorViewIsVisible = true;
      cacheDuringUpdateChordsIsVisible = false;
      onTuningPresetsPage = false;
      btCreaAndGammeAreVisible = true;
      chordColorBtVoptions = LayoutOptions.Start;
      tonicsBtVoptions = LayoutOptions.Start;
      marginGetD = new Thickness(App.staticMsize, 0);
      logoIsVisible = true;
      actIndIsRunning = false;
      chordColorAndTonicButtonHeight = App.staticChordColorAndTonicButtonHeight;
      legendSymbolsIsVisible = false;
      scaleImageHautMANCHE = 1;
      scaleImageMANCHE = 1;
      grabGammeIsVisible = true;
      grabCreaIsVisible = true;
      crossCloseGammeIsVisible = false;
      crossCloseCreaIsVisible = false;
      crossCloseQuizIsVisible = false;
      grabQUIZcolor = Colors.Aqua;
      grabCREAcolor = Colors.Aqua;
      grabGAMMEcolor = Colors.Aqua;
      labelChordColorIsVisible = true;
      labelTonicIsVisible = true;
      labelPresetTuningNameIsVisible = true;
      currentTuningName = "Standard";
      cVPeakAreaInsets = new Thickness(0, 200, 0, 200);
      labelTuningNameIsVisible = true;
      baseGroupeMainVisibleOrNotIsVisible = true;
      doBlinkTransposerIcon = false;
      memoCVpositions = new int[2];
      memoQCVposition = 0;
      skipAlertNoTag = false;
   }

   public BaseVM()
   {
      Initialize();
   }
   public static async Task ShareAppliCmd()
   {
      await Transvers.ShareAppli();
   }
   public static async Task SendEmailCmd()
   {
      await Transvers.SendEmail();
   }

   public bool doBlinkTransposerIcon;

   public async Task MakeBlinkTransposerIconAsync()
   {
      try
      {
         MainThread.BeginInvokeOnMainThread(async () =>
         {
            while (doBlinkTransposerIcon)
            {
               TransposerIsVisible = true;
               await Task.Delay(1500);
               TransposerIsVisible = false;
               await Task.Delay(1500);
            }
         });
      }
      catch
      {
         // non bloquant
      }
   }

   private async Task LongPressChordColorButtonAsyncCmd(string i)
   {
      if (string.IsNullOrEmpty(i)) { return; }
      if(App.onVerifyQuizz) { return; }
         string infos = "";

      switch (i)
      {
         case "0": infos = LangResource.Infos_Sus2; break;
         case "1": infos = LangResource.Infos_m; break;
         case "2": infos = LangResource.Infos_Sus4; break;
         case "3": infos = LangResource.Infos_Dim; break;
         case "4": infos = LangResource.Infos_b5; break;
         case "5": infos = LangResource.Infos_5; break;
         case "6": infos = LangResource.Infos_Aug; break;
         case "7": infos = LangResource.Infos_b6; break;
         case "8": infos = LangResource.Infos_6; break;
         case "9": infos = LangResource.Infos_Dim7; break;
         case "10": infos = LangResource.Infos_7; break;
         case "11": infos = LangResource.Infos_DemiDim7; break;
         case "12": infos = LangResource.Infos_Maj7; break;
         case "13": infos = LangResource.Infos_b9; break;
         case "14": infos = LangResource.Infos_9; break;
         case "15": infos = LangResource.Infos_Add9; break;
         case "16": infos = LangResource.Infos_diese9; break;
         case "18": infos = LangResource.Infos_11; break;
         case "19": infos = LangResource.Infos_Add11; break;
         case "20": infos = LangResource.Infos_diese11; break;
         case "21": infos = LangResource.Infos_b13; break;
         case "22": infos = LangResource.Infos_13; break;
         case "23": infos = LangResource.Infos_Add13; break;
         case "24": infos = LangResource.Infos_Basic; break;
      }
      MainThread.BeginInvokeOnMainThread(async () =>
      {
         if (App.currentAppMainPage != null)
         {
            await App.currentAppMainPage.DisplayAlert(LangResource.Information, infos, LangResource.Ok);
         }
      });
   }
   public void RefreshBtChordColorQuizzOpacity(int num, double d)
   {
      switch (num)
      {
         case 0: BtChordColorQuizzOpacity00 = d; return;
         case 1: BtChordColorQuizzOpacity01 = d; return;
         case 2: BtChordColorQuizzOpacity02 = d; return;
         case 3: BtChordColorQuizzOpacity03 = d; return;
         case 4: BtChordColorQuizzOpacity04 = d; return;
         case 5: BtChordColorQuizzOpacity05 = d; return;
         case 6: BtChordColorQuizzOpacity06 = d; return;
         case 7: BtChordColorQuizzOpacity07 = d; return;
         case 8: BtChordColorQuizzOpacity08 = d; return;
         case 9: BtChordColorQuizzOpacity09 = d; return;
         case 10: BtChordColorQuizzOpacity10 = d; return;
         case 11: BtChordColorQuizzOpacity11 = d; return;
         case 12: BtChordColorQuizzOpacity12 = d; return;
         case 13: BtChordColorQuizzOpacity13 = d; return;
         case 14: BtChordColorQuizzOpacity14 = d; return;
         case 15: BtChordColorQuizzOpacity15 = d; return;
         case 16: BtChordColorQuizzOpacity16 = d; return;
         case 17: BtChordColorQuizzOpacity17 = d; return;
         case 18: BtChordColorQuizzOpacity18 = d; return;
         case 19: BtChordColorQuizzOpacity19 = d; return;
         case 20: BtChordColorQuizzOpacity20 = d; return;
         case 21: BtChordColorQuizzOpacity21 = d; return;
         case 22: BtChordColorQuizzOpacity22 = d; return;
         case 23: BtChordColorQuizzOpacity23 = d; return;
         case 24: BtChordColorQuizzOpacity24 = d; return;
      }
   }
   public void RefreshTransposerOpacity(int num, double d)
   {
      switch (num)
      {
         case 0: TransposerOpacity00 = d; return;
         case 1: TransposerOpacity01 = d; return;
         case 2: TransposerOpacity02 = d; return;
         case 3: TransposerOpacity03 = d; return;
         case 4: TransposerOpacity04 = d; return;
         case 5: TransposerOpacity05 = d; return;
         case 6: TransposerOpacity06 = d; return;
         case 7: TransposerOpacity07 = d; return;
         case 8: TransposerOpacity08 = d; return;
         case 9: TransposerOpacity09 = d; return;
         case 10: TransposerOpacity10 = d; return;
         case 11: TransposerOpacity11 = d; return;
         case 12: TransposerOpacity12 = d; return;
         case 13: TransposerOpacity13 = d; return;
         case 14: TransposerOpacity14 = d; return;
      }
   }
   public void RefreshRopeTransposerHeight(int num, double d)
   {
      switch (num)
      {
         case 0: RopeTransposerHeight00 = d; return;
         case 1: RopeTransposerHeight01 = d; return;
         case 2: RopeTransposerHeight02 = d; return;
         case 3: RopeTransposerHeight03 = d; return;
         case 4: RopeTransposerHeight04 = d; return;
         case 5: RopeTransposerHeight05 = d; return;
         case 6: RopeTransposerHeight06 = d; return;
         case 7: RopeTransposerHeight07 = d; return;
         case 8: RopeTransposerHeight08 = d; return;
         case 9: RopeTransposerHeight09 = d; return;
         case 10: RopeTransposerHeight10 = d; return;
         case 11: RopeTransposerHeight11 = d; return;
         case 12: RopeTransposerHeight12 = d; return;
         case 13: RopeTransposerHeight13 = d; return;
      }
   }
   public bool skipAlertNoTag = false;
   public async Task<bool> AlertNoTagCancelNav()
   {
      if (skipAlertNoTag) { return false; }
      var mess = LangResource.AlertNoTag;
      var yes = LangResource.ItsOk;
      var backToTag = LangResource.BackToTag;
      var NoAlert = LangResource.NoMoreAlert;
      var cancel = LangResource.Cancel;
      var action = await App.currentAppMainPage.DisplayActionSheet(mess, cancel, null, yes, backToTag, NoAlert);
      if (action == backToTag) { return true; }
      if (action == NoAlert)
      {
         App.userPrefAlertTag = "Off";
         Transvers.SaveUserPrefAlertTagInDevice();
         return false;
      }
      return false;
   }
   private async Task NavigationToGuitarNeckAsyncCmd()
   {
      await RunActInd();
      await TransversNavigation.NavigateToGuitarNeckAsync();
      await StopActInd();
   }
   public async Task NavigationToTuningsAsyncCmd() // Public car appelé aussi en cas d'incertitude sur la réponse pendant OneChordVM
   {
      await RunActInd();
      await TransversNavigation.NavigateToTuningsAsync();
      await StopActInd();
   }
   private async Task NavigationToQuinteAsyncCmd()
   {
      await RunActInd();
      await TransversNavigation.NavigateToQuinteAsync();
      await StopActInd();
   }
   private async Task NavigationToTransposerAsyncCmd()
   {
      await RunActInd();
      await TransversNavigation.NavigateToTransposeAsync();
      await StopActInd();
   }
   private async Task NavToFullSearchCmd()
   {
      await RunActInd();
      await TransversNavigation.NavigateToChordsAsync(false);
      if (selectedBasicChord != null)
      {
         WeakReferenceMessenger.Default.Send(new ChordToFullSearchMessage(selectedBasicChord));
      }
      await StopActInd();
   }
   private async Task NavigationToHelpAsyncCmd()
   {
      await RunActInd();
      await TransversNavigation.NavigateToQuestionsAsync();
      await StopActInd();
   }
   public Chord selectedBasicChord = new Chord();
   public async Task RunActInd()
   {
      LogoIsVisible = false;
      ActIndIsRunning = true;
      CacheTotalIsVisible = true;
      await Task.Delay(100);
   }
   public async Task StopActInd()
   {
      LogoIsVisible = true;
      ActIndIsRunning = false;
      CacheTotalIsVisible = false;
      await Task.Delay(100);
   }

   public double RopeTransposerHeight(int num)
   {
      switch (num)
      {
         case 0: return RopeTransposerHeight00;
         case 1: return RopeTransposerHeight01;
         case 2: return RopeTransposerHeight02;
         case 3: return RopeTransposerHeight03;
         case 4: return RopeTransposerHeight04;
         case 5: return RopeTransposerHeight05;
         case 6: return RopeTransposerHeight06;
         case 7: return RopeTransposerHeight07;
         case 8: return RopeTransposerHeight08;
         case 9: return RopeTransposerHeight09;
         case 10: return RopeTransposerHeight10;
         case 11: return RopeTransposerHeight11;
         case 12: return RopeTransposerHeight12;
         case 13: return RopeTransposerHeight13;
      }
      return 0;
   }
   public void RopeTapedCmd(string i)
   {
      if (string.IsNullOrEmpty(i)) { return; }
      int n = int.Parse(i);

      if (n == 0 || n == 1)
      {
         if (RopeTransposerHeight(n) == dixiemeHauteurCases)
         {
            RefreshRopeTransposerHeight(n, DemiHauteurTransposerCases);
            RefreshTransposerOpacity(n, 0);
            RefreshRopeTransposerHeight(n + 12, DemiHauteurTransposerCases);
            RefreshTransposerOpacity(n + 12, 0);
         }
         else
         {
            RefreshRopeTransposerHeight(n, dixiemeHauteurCases);
            RefreshTransposerOpacity(n, 0.75);
            RefreshRopeTransposerHeight(n + 12, dixiemeHauteurCases);
            RefreshTransposerOpacity(n + 12, 0.75);
         }
      }
      else if (n == 12 || n == 13)
      {
         if (RopeTransposerHeight(n) == dixiemeHauteurCases)
         {
            RefreshRopeTransposerHeight(n, DemiHauteurTransposerCases);
            RefreshTransposerOpacity(n, 0);
            RefreshRopeTransposerHeight(n - 12, DemiHauteurTransposerCases);
            RefreshTransposerOpacity(n - 12, 0);
         }
         else
         {
            RefreshRopeTransposerHeight(n, dixiemeHauteurCases);
            RefreshTransposerOpacity(n, 0.75);
            RefreshRopeTransposerHeight(n - 12, dixiemeHauteurCases);
            RefreshTransposerOpacity(n - 12, 0.75);
         }
      }
      else
      {
         if (RopeTransposerHeight(n) == dixiemeHauteurCases)
         {
            RefreshRopeTransposerHeight(n, DemiHauteurTransposerCases);
            RefreshTransposerOpacity(n, 0);
         }
         else
         {
            RefreshRopeTransposerHeight(n, dixiemeHauteurCases);
            RefreshTransposerOpacity(n, 0.75);
         }
      }
      if (!onGuide)
      {
         string[] table = Array.ConvertAll(new double[] { RopeTransposerHeight00, RopeTransposerHeight01, RopeTransposerHeight02,
                                                            RopeTransposerHeight03, RopeTransposerHeight04, RopeTransposerHeight05,
                                                            RopeTransposerHeight06, RopeTransposerHeight07, RopeTransposerHeight08,
                                                            RopeTransposerHeight09, RopeTransposerHeight10, RopeTransposerHeight11,
                                                            RopeTransposerHeight12, RopeTransposerHeight13}, x => x.ToString(CultureInfo.InvariantCulture));
         var stringHeight = string.Join("*", table);
         Preferences.Set("TransposerRopes", stringHeight);
      }
   }
   public void ClearRopes()
   {
      for (int x = 0; x < 14; x++)
      {
         RefreshRopeTransposerHeight(x, dixiemeHauteurCases);
         RefreshTransposerOpacity(x, 0.75);
      }
      RefreshRopeTransposerHeight(4, DemiHauteurTransposerCases);
      RefreshTransposerOpacity(4, 0);
   }
   public void ADEtoCFG_Ropes()
   {
      ClearRopes();
      RefreshRopeTransposerHeight(9, DemiHauteurTransposerCases);
      RefreshRopeTransposerHeight(11, DemiHauteurTransposerCases);
   }


   private const double NBRE_RECTANGLES = 14d;
   public double dixiemeHauteurCases;
   public void SetHauteurCasesEtCVPeakAreaInsets(bool guide)
   {
      onGuide = guide;
      double peak = 1d * 13 / 28;
      double peakPixels = TransposerHeight * peak;
      CVPeakAreaInsets = new Thickness(0, peakPixels, 0, peakPixels);
      HauteurTransposerCases = TransposerHeight - 2 * peakPixels;
      DemiHauteurTransposerCases = HauteurTransposerCases / 2;
      TroisQuartHauteurTransposerCases = HauteurTransposerCases * 3 / 4;
      dixiemeHauteurCases = HauteurTransposerCases / 16;


      double[] table = Array.ConvertAll(Preferences.Get("TransposerRopes", "2*2*2*2*2*2*2*2*2*2*2*2*2*2").Split("*", StringSplitOptions.None),
                                       s => double.Parse(s, CultureInfo.InvariantCulture));

      if (table[0] == 2 | guide)
      {
         ClearRopes();
         return;
      }

      for (int x = 0; x < 14; x++)
      {
         if (table[x] != dixiemeHauteurCases) // le jour où on décide de placer un élastique au centre de la transposerView
         {
            RefreshTransposerOpacity(x, 0);
         }
      }
      RopeTransposerHeight00 = table[0];
      RopeTransposerHeight01 = table[1];
      RopeTransposerHeight02 = table[2];
      RopeTransposerHeight03 = table[3];
      RopeTransposerHeight04 = table[4];
      RopeTransposerHeight05 = table[5];
      RopeTransposerHeight06 = table[6];
      RopeTransposerHeight07 = table[7];
      RopeTransposerHeight08 = table[8];
      RopeTransposerHeight09 = table[9];
      RopeTransposerHeight10 = table[10];
      RopeTransposerHeight11 = table[11];
      RopeTransposerHeight12 = table[12];
      RopeTransposerHeight13 = table[13];
   }
   public async Task ShareFrom_OneChord_Or_ChordsList_Async(Chord item, string oneChord_Or_ChordsList)
   {
      await RunActInd();
      Transvers.OpenFromChordsPage = true;
      await TransversNavigation.NavigateToGuitarNeckAsync();
      await Task.Delay(200);
      Tuning tuning = Transvers.ConvertTuningStrToTuning(item.Tuning);
      string name = Transvers.TuningToTuningName(tuning);
      string tuningStr = Transvers.ConvertTuningToTuningStr(tuning);
      TuningPreset tps = new TuningPreset(tuning, name, tuningStr);

      if (BasicChords.allBasicChordNames.Contains(item.ChordColor) && App.ExpressOrNotExpressSearch == "ExpressSearch" && tuning.IsStandard())
      {
         int[] basicChordAcc = Transvers.IndexIfIsBasicChord(item);
         if (Transvers.IndexIfIsBasicChord(item)[2] != -1)
         {
            WeakReferenceMessenger.Default.Send(new OpenAndShareBasicChordMessage(new KeyValuePair<string, int[]>(oneChord_Or_ChordsList, basicChordAcc)));
         }
         else
         {
            WeakReferenceMessenger.Default.Send(new OpenAndShareBasicChordColorMessage(new KeyValuePair<string, Chord>(oneChord_Or_ChordsList, item)));
         }
      }
      else
      {
         WeakReferenceMessenger.Default.Send(new TuningToGuitarNeckMessage(tps.Tuning));
         WeakReferenceMessenger.Default.Send(new OpenAndShareNotBasicChordMessage(new KeyValuePair<string, Chord>(oneChord_Or_ChordsList, item)));
      }

      Transvers.OpenFromChordsPage = false;
      await StopActInd();
   }
   public async Task OpenChordFromChordsListAsync(Chord item)
   {
      await RunActInd();

      Transvers.OpenFromChordsPage = true;
      await TransversNavigation.NavigateToGuitarNeckAsync();

      await Task.Delay(200);
      Tuning tuning = Transvers.ConvertTuningStrToTuning(item.Tuning);
      string name = Transvers.TuningToTuningName(tuning);
      string tuningStr = Transvers.ConvertTuningToTuningStr(tuning);
      TuningPreset tps = new TuningPreset(tuning, name, tuningStr);

      if ((item.Capo == "0") && BasicChords.allBasicChordNames.Contains(item.ChordColor) && App.ExpressOrNotExpressSearch == "ExpressSearch" && tuning.IsStandard())
      {
         int tonicBt = Transvers.ConvertTonicStrToNumBt(item.Tonic);
         int colorBt = Array.IndexOf(BasicChords.allBasicChordNames, item.ChordColor);
         if (Transvers.IndexIfIsBasicChord(item)[2] != -1)
         {
            WeakReferenceMessenger.Default.Send(new OpenBasicChordMessage(new int[] { tonicBt, colorBt, Transvers.IndexIfIsBasicChord(item)[2] }));
         }
         else
         {
            WeakReferenceMessenger.Default.Send(new OpenBasicChordColorMessage(item));
         }
      }
      else
      {
         WeakReferenceMessenger.Default.Send(new TuningToGuitarNeckMessage(tps.Tuning));
         WeakReferenceMessenger.Default.Send(new OpenNotBasicChordMessage(item));
      }

      Transvers.OpenFromChordsPage = false;
      await StopActInd();
   }

   public BaseVM(IAppRating appRating)
   {
      this.appRating = appRating ?? throw new ArgumentNullException(nameof(appRating));
      Initialize();
   }
}
