/*
 * A binding converter that turns a path string into an image source. Values starting with 'http'
 * or 'file' become a UriImageSource cached for one day, and anything else is loaded with
 * ImageSource.FromFile.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Media;

namespace DorveMex.Converters;

public class ImageSourceConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter,CultureInfo culture)
    {
        if (value is string filePath && !String.IsNullOrEmpty(filePath))
        {
            // The prefix test is case-sensitive and only checks the start, so 'HTTP...' goes to
            // FromFile, and new Uri throws if the string is not a valid absolute URI.
            if (filePath.StartsWith("http") || (filePath.StartsWith("file")))

                return new UriImageSource
                {
                    Uri = new Uri(filePath),
                    CachingEnabled = true,
                    CacheValidity = TimeSpan.FromDays(1)
                };
            else
                return ImageSource.FromFile(filePath);

        }

        // Non-string, null and empty values give no image.
        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
