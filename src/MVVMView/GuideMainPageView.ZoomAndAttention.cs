/*
 * Adds to this Grid-based view a set of shared static gesture values and a bindable boolean flag
 * that defaults to false.
 */
namespace DorveMex.MVVMView;

public partial class GuideMainPageView : Grid
{
	#region les gestes tactiles pour le zoom sur la partie chord
    /// <summary>
    /// These fields are static, so every instance of this view shares one scale and set of offsets;
    /// the scale starts at 1 and the offsets at 0.
    /// </summary>
    private static double lastScale = 1,
        lastX = 0,
        lastY = 0,
        nYDrag = 0,
        nXDrag = 0,
        nYPrinc = 0; 
	#endregion

    #region ici on lance l'animation de l'attention grande preferences au demarrage
    public bool etoileLancementAttention
    {
        get { return (bool)GetValue(etoileLancementAttentionProperty); }
        set { SetValue(etoileLancementAttentionProperty, value); }
    }
    /// <summary>
    /// Registered with a default of false, so the getter's cast to bool works before any value is
    /// set.
    /// </summary>
    public static readonly BindableProperty etoileLancementAttentionProperty =
        BindableProperty.Create(nameof(etoileLancementAttention), typeof(bool), typeof(GuideMainPageView), false); 
    #endregion
}
