using System.ComponentModel;
using System.Globalization;

namespace DorveMex.Resources.Lang;

/// <summary>
/// Gives the LangResource strings by key to bindings. SetCulture changes the culture of
/// LangResource and tells every binding to read its text again.
/// </summary>
public class LocalizationResourceManager : INotifyPropertyChanged
{
    public static LocalizationResourceManager Instance { get; } = new LocalizationResourceManager();

    public string this[string key] => LangResource.ResourceManager.GetString(key, LangResource.Culture);

    public void SetCulture(CultureInfo culture)
    {
        LangResource.Culture = culture;
        // A null name refreshes every binding on this object, whatever its key.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
    }

    public event PropertyChangedEventHandler PropertyChanged;
}
