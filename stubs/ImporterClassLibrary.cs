// Stand-in for the product's ImporterClassLibrary, which can't be had here: only the import
// modes that the WizardData library holds.
namespace ImporterClassLibrary
{
    /// <summary>Imports compounds and ions.</summary>
    public class CompoundAndIonImporter
    {
        /// <summary>Where to put the compounds and ions.</summary>
        public enum IMPORT_MODE
        {
            /// <summary>Into a single analysis</summary>
            SINGLE_ANALYSIS,

            /// <summary>Into a new analysis</summary>
            NEW_ANALYSIS
        }
    }

    /// <summary>Imports libraries.</summary>
    public class LibraryImporter
    {
        /// <summary>Where to put the compounds and ions.</summary>
        public enum IMPORT_MODE
        {
            /// <summary>Into a single analysis</summary>
            SINGLE_ANALYSIS
        }
    }
}
