/*
 * Chooses a per-note DataTemplate for transposer list items by mapping twelve note name strings to
 * the matching Template property, using the same names and fallback as the quinte selector.
 */
using Microsoft.Maui.Controls;
using DorveMex.MVVMModel;


namespace DorveMex.Controls;

public class TransposerNotesDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate TemplateA { get; set; }
    public DataTemplate TemplateBb { get; set; }
    public DataTemplate TemplateB { get; set; }
    public DataTemplate TemplateC { get; set; }
    public DataTemplate TemplateCd { get; set; }
    public DataTemplate TemplateD { get; set; }
    public DataTemplate TemplateEb { get; set; }
    public DataTemplate TemplateE { get; set; }
    public DataTemplate TemplateF { get; set; }
    public DataTemplate TemplateFd { get; set; }
    public DataTemplate TemplateG { get; set; }
    public DataTemplate TemplateGd { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        if (item is string)
        {
            string test = item as string;
            if (test != null)
            {
                // The property suffixes Cd, Fd and Gd hold the templates for the sharp names 'C#',
                // 'F#' and 'G#'. The lookup is exact, so an enharmonic spelling such as 'A#' is
                // not matched.
                switch (test)
                {
                    case "B": return TemplateB;
                    case "C": return TemplateC;
                    case "C#": return TemplateCd;
                    case "D": return TemplateD;
                    case "Eb": return TemplateEb;
                    case "E": return TemplateE;
                    case "F": return TemplateF;
                    case "F#": return TemplateFd;
                    case "G": return TemplateG;
                    case "G#": return TemplateGd;
                    case "A": return TemplateA;
                    case "Bb": return TemplateBb;
                }
            }
        }
        // Non-string items, including null, and unknown names all get TemplateF.
        return TemplateF;
    }
}
