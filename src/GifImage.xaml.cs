using Microsoft.Maui.Controls;

public partial class GifImage : Image {
    private int _width;

    // propriété personnalisée
    public int GifWidth {
        get => _width;
        set {
            // Equal values are ignored, so the image and web view widths are only written when the
            // width really changes.
            if (value != _width) {
                _width = value;
                this.WidthRequest = value; // réellement affecté à la vue
                // Keeps the web view the same width as the image.
                WebView1.WidthRequest = this.WidthRequest;
            }
        }
    } //prop
    

    public GifImage() {
        InitializeComponent();
        Console.WriteLine("0.3");

    } //ctor
} //class
