/*
 * Static helpers that move between pages on the navigation stack of App.currentAppMainPage and
 * record in OnChordsPage whether ChordsPage was the last page they showed. Each flag update runs
 * after the awaited push or pop finishes, so during a transition the flag still holds its earlier
 * value.
 */
using DorveMex.MVVMModel;
using DorveMex.MVVMView;

namespace DorveMex
{
    public class TransversNavigation
    {
        /// <summary>
        /// Set to true only by NavigateToChordsAsync and to false by the other methods here that
        /// push or pop a page.
        /// </summary>
        public static bool OnChordsPage;

        /// <summary>
        /// Waits 100 ms, then pushes the account page wrapped in its own NavigationPage without
        /// animation. The bar is transparent with aqua text, and pageFrom goes to the AccountPage
        /// constructor.
        /// </summary>
        public async static Task NavigateToAccountAsync(String pageFrom)
        {
            await Task.Delay(100);
            await App.currentAppMainPage.Navigation.PushAsync(new NavigationPage(new AccountPage(pageFrom))
            {
                BarBackgroundColor = Colors.Transparent,
                BarTextColor = Colors.Aqua,
            }, false);
            TransversNavigation.OnChordsPage = false;
        }

        public async static Task NavigateToOnboardingAgeAsync()
        {
            return;
        }

        public async static Task NavigateToOnboardingWelcomeAsync()
        {
            return;
        }

        public async static Task NavigateToOnboardingMotivationAsync()
        {
            return;
        }

        public async static Task NavigateToOnboardingChooseFretAsync(String motivation)
        {
            return;
        }

        public async static Task NavigateToOnboardingChooseChordAsync(String motivation)
        {
            return;
        }

        public async static Task NavigateToOnboardingChooseTuningAsync(String motivation)
        {
            return;
        }




        /// <summary>
        /// Pushes ChordsPage without animation and passes byPassUpdateChords to its constructor;
        /// this is the only method here that sets OnChordsPage to true.
        /// </summary>
        public async static Task NavigateToChordsAsync(bool byPassUpdateChords)
        {
            var chordsPage = new ChordsPage(byPassUpdateChords);
            await App.currentAppMainPage.Navigation.PushAsync(chordsPage, false);
            OnChordsPage = true;
        }

        public async static Task NavigateToGuitarNeckAsync()
        {

            // Pops every page above the root, with animation, instead of pushing a new page.
            await App.currentAppMainPage.Navigation.PopToRootAsync(true);
            OnChordsPage = false;
            // Back on the neck: a chord opened from here returns here after a delete.
            App.staticPageName = "";

        }
        public async static Task NavigateToTuningsAsync()
        {
            // This method and the page methods after it push with the platform's default animation
            // and clear OnChordsPage afterwards.
            await App.currentAppMainPage.Navigation.PushAsync(new TuningPresetsPage());
            OnChordsPage = false;
        }
        public async static Task NavigateToGuideAsync()
        {
            await App.currentAppMainPage.Navigation.PushAsync(new GuidePage());
            OnChordsPage = false;
        }
        public async static Task NavigateToTransposeAsync()
        {
            await App.currentAppMainPage.Navigation.PushAsync(new TransposePage());
            OnChordsPage = false;
        }
        public async static Task NavigateToQuinteAsync()
        {
            await App.currentAppMainPage.Navigation.PushAsync(new QuintePage());
            OnChordsPage = false;
        }
        public async static Task NavigateToQuestionsAsync()
        {
            await App.currentAppMainPage.Navigation.PushAsync(new QuestionsPage());
            OnChordsPage = false;
        }
        public async static Task NavigateToOneChordAsync(Chord theChord)
        {
            var oneChordPage = new OneChordPage(theChord);
            await App.currentAppMainPage.Navigation.PushAsync(oneChordPage);
            OnChordsPage = false;
        }
    }
}
