/*
 * Picks a DataTemplate for each list item by matching the item, as a note name string, against
 * twelve names and returning the template property assigned to that name. Anything that is not a
 * string, or a string outside the listed names, falls back to the F template.
 */
using Microsoft.Maui.Controls;
using DorveMex.MVVMModel;


namespace DorveMex.Controls;

public class QuinteNotesDataTemplateSelector : DataTemplateSelector
{
    /// <summary>
    /// Templates are assigned by whoever declares the selector, and any template left unset makes
    /// the selector return null for its note.
    /// </summary>
    public DataTemplate QuinteTemplateA {  get; set; }
    public DataTemplate QuinteTemplateBb {  get; set; }
    public DataTemplate QuinteTemplateB { get; set; }
    public DataTemplate QuinteTemplateC { get; set; }
    public DataTemplate QuinteTemplateCd { get; set; }
    public DataTemplate QuinteTemplateD { get; set; }
    public DataTemplate QuinteTemplateEb { get; set; }
    public DataTemplate QuinteTemplateE { get; set; }
    public DataTemplate QuinteTemplateF { get; set; }
    public DataTemplate QuinteTemplateFd { get; set; }
    public DataTemplate QuinteTemplateG { get; set; }
    public DataTemplate QuinteTemplateGd {  get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        if(item is string) 
        {
            string test=item as string;
            if (test!=null) 
            {
                // Matching is exact and case-sensitive. Sharps use '#' ('C#', 'F#', 'G#') and
                // flats use 'b' ('Bb', 'Eb'), so spellings such as 'Db' or a lowercase 'c' fall
                // through to the default.
                switch (test)
                {
                    case "B": return QuinteTemplateB;
                    case "C": return QuinteTemplateC;
                    case "C#": return QuinteTemplateCd;
                    case "D": return QuinteTemplateD;
                    case "Eb": return QuinteTemplateEb;
                    case "E": return QuinteTemplateE;
                    case "F": return QuinteTemplateF;
                    case "F#": return QuinteTemplateFd;
                    case "G": return QuinteTemplateG;
                    case "G#": return QuinteTemplateGd;
                    case "A": return QuinteTemplateA;
                    case "Bb": return QuinteTemplateBb;
                }
            }
        }
        // For example, the item 'Ab' matches no case and gets QuinteTemplateF, the same template
        // as an 'F' item.
        return QuinteTemplateF;
    }
}
