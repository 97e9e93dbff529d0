namespace DorveMex.MVVMView;

/// <summary>
/// Some views name the extension under this namespace (xmlns:local / xmlns:loc).
/// </summary>
public class LocalizationExtension : DorveMex.LocalizationExtension
{
}
