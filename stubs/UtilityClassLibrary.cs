// Stand-in for the product's UtilityClassLibrary, which can't be had here: only what the
// WizardData library uses.
namespace UtilityClassLibrary
{
    /// <summary>
    /// Builds the summary of a wizard's work; held by the wizard data objects.
    /// </summary>
    public class SummaryBuilder
    {
    }
}
