using Microsoft.Win32;
using ConeVoltageConversionClassLibrary;

namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing from Masslynx
    /// </summary>
    public class ImportFileWizardData : ImportBaseFileWizardData
    {
        #region Constructor and destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportFileWizardData(bool showIonDetailsPage) : base(showIonDetailsPage)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportFileWizardData() : base()
        {
        }

        #endregion 

        #region Members

        /// <summary>
        /// mode to put the compounds and ions in, e.g. single analysis
        /// </summary>
        protected ImporterClassLibrary.CompoundAndIonImporter.IMPORT_MODE importMode;

        /// <summary>
        /// Gets the keybase used to store this wizards settings
        /// </summary>
        protected override string Keybase
        {
            // Overrides the shared import keybase, so these settings live under their own key.
            get { return "ImportFileWizardData"; }
        }

        /// <summary>
        /// Gets or sets the import mode.
        /// </summary>
        public ImporterClassLibrary.CompoundAndIonImporter.IMPORT_MODE ImportMode
        {
            get { return importMode; }
            set { importMode = value; }
        }

        // analysis name to use (when importing into a new analysis)
        private string analysisName = "";

        /// <summary>
        /// Gets or sets the import analysis name.
        /// </summary>
        public string AnalysisName
        {
            get { return analysisName; }
            set { analysisName = value; }
        }

        // method name to associate with the analysis (when importing into a new analysis
        private string methodName = "";

        /// <summary>
        /// Gets or sets the import method name.
        /// </summary>
        public string MethodName
        {
            get { return methodName; }
            set { methodName = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads the member variables from the registry
        /// </summary>
        public override void ReadFromRegistry()
        {
            // call the base first
            base.ReadFromRegistry();

            // read the specialisations of this import method
            RegistryKey key = GetRegKey();

            // if these don't exist set default values
            AnalysisName = GetString(key, "AnalysisName", "Analysis1");
            // Defaults apply only when the field is missing; a stored empty string is returned as
            // empty.
            MethodName = GetString(key, "MethodName", "Method1");
        }

        /// <summary>
        /// Writes the member variables from to the registry
        /// </summary>
        public override void WriteToRegistry()
        {
            // call the base first
            base.WriteToRegistry();

            // write the specialisations of this import method
            RegistryKey key = GetRegKey();

            // Unlike the file name, these are written even when empty. A null value throws in
            // SetValue.
            SetValue(key, "AnalysisName", AnalysisName);
            SetValue(key, "MethodName", MethodName);
        }

        #endregion
    }
}
