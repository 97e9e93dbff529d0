namespace DorveMex.MVVMView;

/// <summary>
/// A ViewCell with the two colours that Platforms/iOS/CustomViewCellHandler gives the native cell:
/// BackgroundColor, and SelectedBackgroundColor while the cell is selected.
/// </summary>
public class CustomViewCell : ViewCell
{
    public Color BackgroundColor { get; set; }
    public Color SelectedBackgroundColor { get; set; }
}
