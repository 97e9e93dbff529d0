/*
 * A content view that only loads its XAML-defined component tree.
 */
namespace DorveMex {
    public partial class NoteData : ContentView {
        public NoteData() {
            InitializeComponent();
        }
    }
}
