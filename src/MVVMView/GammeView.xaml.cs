using CommunityToolkit.Maui.Core.Extensions;
using DorveMex.Tools;
using DorveMex.ViewModels;
using Microsoft.Extensions.DependencyInjection;

namespace DorveMex.MVVMView;

/// <summary>
/// Vue pour la gestion de la gamme de notes.
/// </summary>
public partial class GammeView : Grid
{
    /// <summary>
    /// Constructeur par défaut de la vue <see cref="GammeView"/>.
    /// </summary>
    public GammeView()
    {
        // Builds the XAML tree; named elements such as FretBoard2 and the Self reference stay null
        // until this runs.
        this.InitializeComponent();  // Initialisation des composants de la vue
    }
}
