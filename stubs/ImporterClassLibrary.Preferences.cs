// Stand-in for the product's ImporterClassLibrary.Preferences, which can't be had here: only
// what the WizardData library uses.
namespace ImporterClassLibrary.Preferences
{
    /// <summary>
    /// The import preferences; each import works on its own copy of the shared instance.
    /// </summary>
    public class ImportPreferencesManager
    {
        private static readonly ImportPreferencesManager instance = new ImportPreferencesManager();

        /// <summary>
        /// Gets the shared preferences.
        /// </summary>
        public static ImportPreferencesManager Instance
        {
            get { return instance; }
        }

        private ImportPreferencesManager()
        {
        }

        /// <summary>
        /// Constructor, copies the given preferences.
        /// </summary>
        public ImportPreferencesManager(ImportPreferencesManager other)
        {
        }
    }
}
