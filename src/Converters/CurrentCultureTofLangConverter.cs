/*
 * Maps a culture code string to that language's name written in the language itself. Null or
 * non-string input returns null.
 */
using System.Globalization;
namespace DorveMex.Converters;

public class CurrentCultureTofLangConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
            return null;
        var currentCulture = value as string;
        if(currentCulture == null) return null;
        // Codes with no case, including region forms such as "fr-FR", keep this default, spelled
        // "English" rather than the "ENGLISH" that "en" returns.
        string textReturn = "English";
        switch(currentCulture)
        {
            case "en":
                textReturn = "ENGLISH";
                break;
            case "fr":
                textReturn = "FRANÇAIS";
                break;
            // Matching is exact and case-sensitive, so "pt-PT" and "pt" get separate Portuguese
            // labels, and "zh-CN" is the only Chinese code recognized.
            case "pt-PT":
                textReturn = "PORTUGUÊS PT";
                break;
            case "pt":
                textReturn = "PORTUGUÊS BR";
                break;
            case "es":
                textReturn = "ESPAÑOL";
                break;
            case "de":
                textReturn = "DEUTSCH";
                break;
            case "zh-CN":
                textReturn = "中文";
                break;
            case "ru":
                textReturn = "РУССКИЙ";
                break;
            case "ja":
                textReturn = "日本語";
                break;
            case "ko":
                textReturn = "한국어";
                break;
            case "it":
                textReturn = "ITALIANO";
                break;
        }
        return textReturn;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
