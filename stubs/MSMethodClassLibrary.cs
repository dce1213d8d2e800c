// Stand-in for the product's MSMethodClassLibrary, which can't be had here: only what the
// WizardData library holds.
namespace MSMethodClassLibrary
{
    /// <summary>Generates MS methods.</summary>
    public class MSMethodGenerator { }
}
