/*
 * Builds the chord list of the nested view model once, at construction, by wrapping each chord
 * string from static MainPage sources in a new collection item.
 */
namespace DorveMex.MVVMView;

public partial class ChordsPage : ContentPage
{


public partial class ViewModel : ViewModelBase
    {
        public ViewModel(bool onlyShowChords)
        {
            if (onlyShowChords)
            {
                foreach (var item in MainPage.OnlyUseStockIllustrationChordsSorted())
                {
                    MyChordCollection.Add(new() { ChordString = item });
                }
            }
            else
            {
                foreach (var item in MainPage.GetChordsSorted())
                {
                    MyChordCollection.Add(new() { ChordString = item });
                }
                // Equivalent chords are appended after all main chords, so the collection holds
                // the two lists back to back rather than merged.
                foreach (var item in MainPage.GetEquivalentChordsSorted())
                {
                    MyChordCollection.Add(new() { ChordString = item });
                }
            }
        }
    }
}
