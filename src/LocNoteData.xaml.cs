/*
 * A content view for one fret position that shows a list of note names, taken from the current
 * pitch of the supplied ModelView when one is set, and binds its six F children to that pitch.
 */
namespace DorveMex {
    public partial class LocNoteData : ContentView {
        private ModelView modelview;
        public int F1strFret { get; set; }
        /// <summary>
        /// These default notes stay in place when the parameterless constructor is used or the
        /// model view has no current pitch.
        /// </summary>
        public List<string> listNotes = ["D", "Gᵇ", "G", "A", "B", "D"]; //maqam Bayat on D for example
        public int stringId { get; set; } 

        public LocNoteData() {
            InitializeComponent();
        }

        public LocNoteData(int f1strFret, ModelView modelView) {
            InitializeComponent();

            this.F1strFret = f1strFret;
            if (modelView.vCurrentCasePitch.CurrentPitch != null) {
                // This assigns a reference to the pitch's own list, so later changes to that list
                // show here.
                this.listNotes = modelView.vCurrentCasePitch.CurrentPitch.listNotes;
            }
            this.modelview = modelView;
            // This must follow the assignment above, because databindings dereferences modelview.
            this.databindings();
        }
        public void databindings() {
            this.BindingContext = modelview;

            // The F children bind to the current case pitch, not the model view inherited from
            // this view.
            F6th.BindingContext = modelview.vCurrentCasePitch; // activability
            F5th.BindingContext = modelview.vCurrentCasePitch; // activability
            F4th.BindingContext = modelview.vCurrentCasePitch; // activability
            F3th.BindingContext = modelview.vCurrentCasePitch; // activability
            F2th.BindingContext = modelview.vCurrentCasePitch; // activability
            F1th.BindingContext = modelview.vCurrentCasePitch; // activability
        }  
    } //class
} //namespace
