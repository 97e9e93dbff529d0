/*
 * A grid view that keeps the ModelView it is constructed with.
 */
namespace DorveMex;

public partial class LocNote : Grid {
    private ModelView modelview;

    public LocNote(ModelView modelview) {
        this.modelview = modelview;
        InitializeComponent();
    }
}
