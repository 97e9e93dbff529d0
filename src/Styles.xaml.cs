/*
 * Builds one row of three chord cells in code and returns it as an object. Each cell is a Grid
 * that stacks a rectangle filled with a colour from the app resources, an ellipse, a label and a
 * button. Every button feeds the shared QButton_clicked handler and carries its chord as a string
 * CommandParameter.
 */
using Microsoft.Maui.Controls.Shapes;
namespace DorveMex;
public partial class App{
	private object LoadChordRowTemplate() {
var gridStyle = new Style(typeof (Grid)) {
Setters= {
new Setter () {
Property = View.MarginProperty,
Value = new Thickness(1)}}};
// The star weights split the width 3:2:1, so a row 600 wide gives cells of 300, 200 and 100.
var rowGrid = new Grid () {
ColumnDefinitions= {
new ColumnDefinition () {
Width = new GridLength(3, GridUnitType.Star)},
new ColumnDefinition () {
Width = new GridLength(2, GridUnitType.Star)},
new ColumnDefinition () {
Width = GridLength.Star}}};
// The Style has no key, which makes it implicit, so Grids under this row, such as the three cells,
// get a margin of 1.
rowGrid.Resources.Add(gridStyle);

var ebGrid = new Grid ();
ebGrid.SetValue(Grid.ColumnProperty, 0);
var ebRectangle = new Rectangle ();
ebRectangle.SetValue(Shape.FillProperty, Resources["color_Eb"]);
ebGrid.Children.Add(ebRectangle);
ebGrid.Children.Add(new Ellipse ());
var ebLabel = new Label () {
Text = global::DorveMex.Resources.Lang.LangResource.Eb};
ebGrid.Children.Add(ebLabel);
// The button is added last, so it is drawn above the rectangle, ellipse and label.
var ebButton = new Button ();
ebButton.Clicked += QButton_clicked;
// All three buttons share one handler, so this parameter is what tells the cells apart.
ebButton.SetValue(Button.CommandParameterProperty, "Eb");
ebGrid.Children.Add(ebButton);
rowGrid.Children.Add(ebGrid);

var cmGrid = new Grid ();
cmGrid.SetValue(Grid.ColumnProperty, 1);
var cmRectangle = new Rectangle ();
cmRectangle.SetValue(Shape.FillProperty, Resources["color_C"]);
cmGrid.Children.Add(cmRectangle);
cmGrid.Children.Add(new Ellipse ());
// The root is a separate span so that only the note name comes from localized resources, while the
// "m" suffix stays fixed.
var cmRootSpan = new Span () {
Text = global::DorveMex.Resources.Lang.LangResource.C};
var cmQualitySpan = new Span () {
Text = "m"};
var cmText = new FormattedString () {
Spans= {
cmRootSpan,
cmQualitySpan}};
var cmLabel = new Label () {
FormattedText = cmText};
cmGrid.Children.Add(cmLabel);
var cmButton = new Button ();
cmButton.Clicked += QButton_clicked;
cmButton.SetValue(Button.CommandParameterProperty, "Cm");
cmGrid.Children.Add(cmButton);
rowGrid.Children.Add(cmGrid);

var ddimGrid = new Grid ();
ddimGrid.SetValue(Grid.ColumnProperty, 2);
var ddimRectangle = new Rectangle ();
ddimRectangle.SetValue(Shape.FillProperty, Resources["color_D"]);
ddimGrid.Children.Add(ddimRectangle);
ddimGrid.Children.Add(new Ellipse ());
var ddimRootSpan = new Span () {
Text = global::DorveMex.Resources.Lang.LangResource.D};
var ddimQualitySpan = new Span () {
Text = "°"};
var ddimText = new FormattedString () {
Spans= {
ddimRootSpan,
ddimQualitySpan}};
var ddimLabel = new Label () {
FormattedText = ddimText};
ddimGrid.Children.Add(ddimLabel);
var ddimButton = new Button ();
ddimButton.Clicked += QButton_clicked;
// Unlike the label's localized root, this parameter is a fixed string.
ddimButton.SetValue(Button.CommandParameterProperty, "D°");
ddimGrid.Children.Add(ddimButton);
rowGrid.Children.Add(ddimGrid);

return rowGrid;
}
}
