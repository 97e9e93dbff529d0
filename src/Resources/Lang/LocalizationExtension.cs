using DorveMex.Resources.Lang;

namespace DorveMex;

/// <summary>
/// {loc:Localization Key=...}: binds a text to the LangResource string of that key, so the text
/// follows the culture set by LocalizationResourceManager.SetCulture.
/// </summary>
public class LocalizationExtension : IMarkupExtension<BindingBase>
{
    public string Key { get; set; }

    public BindingBase ProvideValue(IServiceProvider serviceProvider)
        => new Binding($"[{Key}]", BindingMode.OneWay, source: LocalizationResourceManager.Instance);

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}
