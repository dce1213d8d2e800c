using System;
using Microsoft.Win32;
using UtilityClassLibrary;
using MassSpectrometerClassLibrary;
using CompoundDatabaseClassLibrary;
using CompoundDatabaseClassLibrary.Actions;
using ImporterClassLibrary;
using ImporterClassLibrary.Preferences;
using ConeVoltageConversionClassLibrary;
using System.IO;

namespace WizardData
{
    /// <summary>
    /// base class for all the import wizard data items. Holds common information between the import wizards.
    /// </summary>
    public abstract class ImportWizardData : WizardData, IDisposable
    {
        #region Members

        /// <summary>
        /// Gets a value representing the keybase string used to write out the information stored in this object.
        /// </summary>
        protected override string Keybase
        {
            // Every import wizard that does not override the keybase shares this registry key.
            get { return "ImportWizardData"; }
        }

        /// <summary>
        /// Gets the registry keybase used to store information.
        /// </summary>
        public string GetRegistryKeybase()
        {
            // This exposes the protected keybase as resolved by the most derived override.
            return Keybase;
        }

        /// <summary>
        /// Gets or sets a flag indicating wether to show the ion details page for this import wizard.
        /// </summary>
        public bool ShowIonDetailsPage
        {
            get { return showIonDetailsPage; }
            set { showIonDetailsPage = value; }
        }

        /// <summary>
        /// Gets or sets a summary of this import.
        /// </summary>
        public string Summary
        {
            get { return summary; }
            set { summary = value; }
        }

        /// <summary>
        /// Gets or sets the report file name used when the report page is displayed.
        /// </summary>
        public string ReportFileName
        {
            get { return reportFileName; }
            set { reportFileName = value; }
        }

        /// <summary>
        /// Gets or sets the summary builder to use when creating the report.html file.
        /// </summary>
        public SummaryBuilder SummaryBuilder
        {
            get { return summaryBuilder; }
            set { summaryBuilder = value; }
        }

        /// <summary>
        /// Gets or sets reference to the NewAnalysisData object used when the user needs to create a new analysis.
        /// </summary>
        public ModifyAnalysisWizardData NewAnalysisData
        {
            get { return newAnalysisData; }
            set { newAnalysisData = value; }
        }

        /// <summary>
        /// Gets or sets a Access to the database methods
        /// </summary>
        public AnalysisData AnalysisActionData
        {
            get { return analysisActionData; }
            set { analysisActionData = value; }
        }

        /// <summary>
        /// Gets or sets a Access to the database methods
        /// </summary>
        public MethodData MethodActionData
        {
            get { return methodActionData; }
            set { methodActionData = value; }
        }

        /// <summary>
        /// Gets or sets reference to the core library
        /// </summary>
        public DBUpdater DBUpdater
        {
            get { return dbUpdater; }
            set { dbUpdater = value; }
        }

        /// <summary>
        /// Gets or sets a reference to the import preferences manager
        /// </summary>
        public ImportPreferencesManager ImportPrefsMgr
        {
            get { return importPrefsMgr; }
            set { importPrefsMgr = value; }
        }

        /// <summary>
        /// Gets or sets the container of conversion dataset objects
        /// </summary>
        public ConversionData ConversionData
        {
            get { return conversionData; }
            set { conversionData = value; }
        }

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Constructor, does not read from the registry
        /// </summary>
        protected ImportWizardData() : base(false)
        {
            // create the data ancestory
            newAnalysisData = new ModifyAnalysisWizardData(ModifyAnalysisWizardData.ModifyType.MT_IMPORT);
            // The back reference lets the analysis data reach the import that owns it; the two
            // objects refer to each other.
            newAnalysisData.Parent = this;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        protected ImportWizardData(bool showIonDetailsPage) : this()
        {
            // save the flag value in the property, this will be use when the ReadFromRegistry() function is called next
            this.ShowIonDetailsPage = showIonDetailsPage;

            // create the preference manager
            importPrefsMgr = new ImportPreferencesManager(ImportPreferencesManager.Instance);

            // read in any values form from the registry
            ReadFromRegistry();
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ImportWizardData()
        {
            // if the report files exists, delete it, ignoring any exception, which would end the
            // process here
            if (File.Exists(ReportFileName) == true)
            {
                // File.Exists returns false for null or an empty name, so an unset report name is
                // skipped. A file that is locked or removed between the check and the delete is
                // left as it is.
                try
                {
                    File.Delete(ReportFileName);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Disposes this object and also writes the values to the registry
        /// </summary>
        public override void Dispose()
        {
            // Registry values are written before the report file is removed; the finalizer is
            // suppressed here, so the ImportWizardData finalizer does not run after Dispose.
            base.Dispose();

            // if the report files exists, delete it, ignoring any exception from a file that can't
            // be deleted
            if (File.Exists(ReportFileName) == true)
            {
                // The report file is deleted here on Dispose and in the finalizer only when
                // Dispose was not called.
                try
                {
                    File.Delete(ReportFileName);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        #endregion

        #region Class membership

        /// <summary>
        /// Flag indicating if the ion details page should be visible.
        /// </summary>
        protected bool showIonDetailsPage;

        /// <summary>
        /// Fields start empty or null; later values are set through the properties by the wizard
        /// pages.
        /// </summary>
        private string summary = "";
        private string reportFileName = "";
        private SummaryBuilder summaryBuilder = null;
        /// <summary>
        /// The constructor always replaces this null with a new import-type analysis data object.
        /// </summary>
        private ModifyAnalysisWizardData newAnalysisData = null;
        private AnalysisData analysisActionData = null;
        private MethodData methodActionData = null;
        private DBUpdater dbUpdater = null;
        private ImportPreferencesManager importPrefsMgr = null;
        private ConversionData conversionData = null;

        #endregion
    }
}
