/*
 * Builds a fretboard grid in code and adds note markers to three of its fret rows. Column widths
 * and row heights are read once from binding paths on the inherited binding context. Each fret row
 * is a six-column sub-grid placed in the neck column, and its visibility is bound to a flag. Each
 * note stacks styled path shapes taken from resources.
 */
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DorveMex.MVVMViewModel;
using Shape = Microsoft.Maui.Controls.Shapes.Shape;
using ShapePath = Microsoft.Maui.Controls.Shapes.Path;

namespace DorveMex.MVVMView;

public partial class GuideIdNotesPage03: Grid
{
    public GuideIdNotesPage03()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        var fretboard = new Grid
        {
            RowSpacing = 0,
            ColumnSpacing = 0
        };

        fretboard.ColumnDefinitions.Add(BoundColumn("ColumnLatGWidth"));
        fretboard.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        fretboard.ColumnDefinitions.Add(BoundColumn("LargeurManche"));
        fretboard.ColumnDefinitions.Add(BoundColumn("ColumnLatDWidth"));

        fretboard.RowDefinitions.Add(BoundRow("HighBannerHeight"));
        fretboard.RowDefinitions.Add(BoundRow("TuningBannerHeight"));
        fretboard.RowDefinitions.Add(BoundRow("HeightRowHautManche"));
        for (int fret = 1; fret <= 15; fret++)
        {
            fretboard.RowDefinitions.Add(BoundRow($"RowHeightFret{fret:00}"));
        }
        fretboard.RowDefinitions.Add(new RowDefinition(GridLength.Star));

        var blocked = new ShapePath();
        blocked.SetValue(VisualElement.StyleProperty, GetStaticResource("BlockedHdeManche"));
        Grid.SetColumn(blocked, 5);
        blocked.SetBinding(View.MarginProperty, new Binding("MarginSelectedFret02", BindingMode.OneTime));
        blocked.SetBinding(VisualElement.WidthRequestProperty, new Binding("NotesWidth", BindingMode.OneTime));
        blocked.HorizontalOptions = LayoutOptions.Center;

        fretboard.Children.Add(CreateFretRow(4,
            blocked,
            CreateNote(2, "MarginSelectedFret02", "color_E", "QuinteSymbole", "E_path"),
            CreateNote(3, "MarginSelectedFret02", "color_A", "RootSymbole", "A_path"),
            CreateNote(4, "MarginSelectedFret02", "color_Cd", "TierceSymbole", "Cd_path")));

        fretboard.Children.Add(CreateFretRow(6,
            CreateNote(1, "MarginSelectedFret04", "color_Cd", "TierceSymbole", "Cd_path")));

        fretboard.Children.Add(CreateFretRow(7,
            CreateNote(0, "MarginSelectedFret05", "color_A", "RootSymbole", "A_path")));

        Children.Add(fretboard);
    }

    private static ColumnDefinition BoundColumn(string path)
    {
        var column = new ColumnDefinition();
        column.SetBinding(ColumnDefinition.WidthProperty, new Binding(path, BindingMode.OneTime));
        return column;
    }

    private static RowDefinition BoundRow(string path)
    {
        var row = new RowDefinition();
        row.SetBinding(RowDefinition.HeightProperty, new Binding(path, BindingMode.OneTime));
        return row;
    }

    private static Grid CreateFretRow(int row, params View[] children)
    {
        var fretRow = new Grid { ColumnSpacing = 0 };
        Grid.SetRow(fretRow, row);
        Grid.SetColumn(fretRow, 2);
        for (int i = 0; i < 6; i++)
        {
            fretRow.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        }
        // This binding keeps the default mode instead of OneTime, so visibility can follow later
        // change notifications while sizes stay fixed.
        fretRow.SetBinding(VisualElement.IsVisibleProperty, new Binding("IdGuidePageIsVisible02"));
        foreach (var child in children)
        {
            fretRow.Children.Add(child);
        }
        return fretRow;
    }

    private Grid CreateNote(int column, string marginPath, string colorKey, string symbolKey, string notePathKey)
    {
        var note = new Grid();
        Grid.SetColumn(note, column);
        note.SetBinding(View.MarginProperty, new Binding(marginPath, BindingMode.OneTime));

        // Children added later draw on top, so the colored disk sits at the bottom and the note
        // path at the top. SelectedDisk is the only layer whose width is not bound.
        var disk = CreateShape("DiskNote", true);
        disk.SetValue(Shape.FillProperty, GetStaticResource(colorKey));
        note.Children.Add(disk);
        note.Children.Add(CreateShape(symbolKey, true));
        note.Children.Add(CreateShape("SelectedDisk", false));
        note.Children.Add(CreateShape(notePathKey, true));
        return note;
    }

    private ShapePath CreateShape(string styleKey, bool bindWidth)
    {
        var shape = new ShapePath();
        shape.SetValue(VisualElement.StyleProperty, GetStaticResource(styleKey));
        if (bindWidth)
        {
            shape.SetBinding(VisualElement.WidthRequestProperty, new Binding("NotesWidth", BindingMode.OneTime));
        }
        return shape;
    }

    /// <summary>
    /// The element's own resources are checked before the application's, so a local key overrides a
    /// global one. If neither has the key, construction fails with KeyNotFoundException.
    /// </summary>
    private object GetStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
