/*
 * On iOS, gives each native table cell built for a view cell a background view and a
 * selected-background view, colored from the cell's BackgroundColor and SelectedBackgroundColor.
 */
using UIKit;
using Foundation;
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Platform;


namespace DorveMex.Platforms.iOS;

// via https://learn.microsoft.com/en-us/dotnet/maui/user-interface/backgroundcolor
public class CustomViewCellHandler : Microsoft.Maui.Controls.Handlers.Compatibility.ViewCellRenderer
{
    /// <summary>
    /// The item must be a CustomViewCell, or the casts throw; the colored views are created anew on
    /// each call, even for a reused cell.
    /// </summary>
    public override UITableViewCell GetCell(Cell item, UITableViewCell reusableCell, UITableView tv)
    {
        // Get the default cell
        var nativeCell = base.GetCell(item, reusableCell, tv);

        // Modify the cell's background color
        nativeCell.BackgroundView = new UIView { BackgroundColor = ((DorveMex.MVVMView.CustomViewCell)item).BackgroundColor.ToPlatform() };

        // Modify the selected background color
        nativeCell.SelectedBackgroundView = new UIView { BackgroundColor = ((DorveMex.MVVMView.CustomViewCell)item).SelectedBackgroundColor.ToPlatform() };


        return nativeCell;
    }
}
