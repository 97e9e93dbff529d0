/*
 * Holds one item's title, image and description as three settable strings, with no validation.
 */
namespace DorveMex.MVVMViewModel;

public class OnboardingItem
{
    public string Title { get; set; }
    public string Image { get; set; }
    public string Description { get; set; }
}
