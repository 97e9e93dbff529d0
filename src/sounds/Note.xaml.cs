namespace DorveMex.sounds;

// The row of chords of B in the circle of fifths (B, Gdm, Bb°); its buttons play their chord as
// App's rows do.
public partial class Note : Grid
{
	public Note()
	{
		InitializeComponent();
	}

	void QButton_clicked(object sender, EventArgs e) => App.currentApp.QButton_clicked(sender, e);
}
