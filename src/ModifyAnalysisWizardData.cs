using System.Collections.Generic;
using Microsoft.Win32;
using UtilityClassLibrary;
using MassSpectrometerClassLibrary;
using CompoundDatabaseClassLibrary;
using ConeVoltageConversionClassLibrary;

namespace WizardData
{
    /// <summary>
    /// Wizard the data holder for the ModifyAnalysisPageData page, other pages use it to set,
    /// read wizard data.
    /// </summary>
    public class ModifyAnalysisWizardData : WizardData
    {
        #region Members

        /// <summary>
        /// Gets a value representing the keybase string used to write out the information stored in this object.
        /// </summary>
        protected override string Keybase
        {
            // Nothing is read or written, so this keybase is never used by this class.
            get { return "ModifyAnalysis"; }
        }

        /// <summary>
        /// Gets or sets reference to the Column dataset.
        /// </summary>
        public ColumnDataset ColumnDS
        {
            get { return columnDS; }
            set { columnDS = value; }
        }

        /// <summary>
        /// Gets or sets reference to the ColumnChemistry dataset.
        /// </summary>
        public ColumnChemistryDataset ChemistryDS
        {
            get { return chemistryDS; }
            set { chemistryDS = value; }
        }

        /// <summary>
        /// Gets or sets reference to the ColumnLength dataset.
        /// </summary>
        public ColumnLengthDataset LengthDS
        {
            get { return lengthDS; }
            set { lengthDS = value; }
        }

        /// <summary>
        /// Gets or sets reference to the ColumnDiameter dataset.
        /// </summary>
        public ColumnDiameterDataset DiameterDS
        {
            get { return diameterDS; }
            set { diameterDS = value; }
        }

        /// <summary>
        /// Gets or sets reference to the ColumnParticle dataset.
        /// </summary>
        public ColumnParticleDataset ParticleDS
        {
            get { return particleDS; }
            set { particleDS = value; }
        }

        /// <summary>
        /// Gets or sets reference to the MethodBlobs dataset.
        /// </summary>
        public MethodBlobsDataset BlobsDS
        {
            get { return blobsDS; }
            set { blobsDS = value; }
        }

        /// <summary>
        /// Gets or sets reference to the AnalysesDataset dataset.
        /// </summary>
        public AnalysesDataset SelectedAnalysesDS
        {
            get { return selectedAnalysesDS; }
            set { selectedAnalysesDS = value; }
        }

        /// <summary>
        /// Gets or sets reference to the CompoundsInAnalyses dataset.
        /// </summary>
		public CompoundsInAnalysesDataSet CompoundsInAnalysesDS
        {
            get { return compoundsInAnalysesDS; }
            set { compoundsInAnalysesDS = value; }
        }

        /// <summary>
        /// Gets or sets reference to the Compounds dataset.
        /// </summary>
		public CompoundsDataset CompoundsDS
        {
            get { return compoundsDS; }
            set { compoundsDS = value; }
        }

        /// <summary>
        /// Gets or sets the summary text to display
        /// </summary>
		public string Summary
        {
            get { return summary; }
            set { summary = value; }
        }

        /// <summary>
        /// Gets the list of analysis IDs the analysis will be/is a member of.
        /// </summary>
        public List<int> SelectedAnalyses
        {
            // There is no setter; callers change the list in place, and the same list lives for
            // the object's lifetime.
            get { return selectedAnalyses; }
        }

        /// <summary>
        /// Gets or sets the Database AnalysisID the analysis will be set to.
        /// </summary>
        public int AnalysisID
        {
            get { return analysisID; }
            set { analysisID = value; }
        }

        /// <summary>
        /// Gets or sets the Database AnalysisName.
        /// </summary>
        public string AnalysisName
        {
            get { return analysisName; }
            set { analysisName = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating if the AnalysisName has changed
        /// </summary>
        public bool AnalysisNameChanged
        {
            get { return analysisNameChanged; }
            set { analysisNameChanged = value; }
        }

        /// <summary>
        /// Gets or sets the Database Analysis information.
        /// </summary>
        public string AnalysisInfo
        {
            get { return analysisInfo; }
            set { analysisInfo = value; }
        }

        /// <summary>
        /// Gets or sets the Database AnalysisSummary.
        /// </summary>
        public string AnalysisSummary
        {
            get { return analysisSummary; }
            set { analysisSummary = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating if the AnalysisInfo has changed
        /// </summary>
        public bool AnalysisInfoChanged
        {
            get { return analysisInfoChanged; }
            set { analysisInfoChanged = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating if the AnalysisSummary has changed
        /// </summary>
        public bool AnalysisSummaryChanged
        {
            get { return analysisSummaryChanged; }
            set { analysisSummaryChanged = value; }
        }

        /// <summary>
        /// Gets or sets which ions are to be exported for an analysis
        /// </summary>
        public MSDefinitions.IonExportMode AnalysisIonExportMode
        {
            get { return analysisIonExportMode; }
            set { analysisIonExportMode = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating if the IonExportMode has changed
        /// </summary>
        public bool AnalysisIonExportModeChanged
        {
            get { return analysisIonExportModeChanged; }
            set { analysisIonExportModeChanged = value; }
        }
		
		/// <summary>
        /// Gets or sets details for this workflow method
        /// </summary>
        public MethodsDataRow MethodDetails
        {
            get 
			{ 
				// Created lazily on first read, so the getter never returns null even after null
				// is assigned.
				if (methodDetails == null)
				{
					methodDetails = new MethodsDataRow();
				}
				return methodDetails;
			}
            set { methodDetails = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating if MethodDetails have changed
        /// </summary>
        public bool MethodDetailsChanged
        {
            get { return methodDetailsChanged; }
            set { methodDetailsChanged = value; }
        }

        /// <summary>
        /// Gets or sets row in column dataset that correspond to the analysis
        /// </summary>
        public ColumnDataRow ColumnDetails
        {
            get
            {
                // The same lazy creation as MethodDetails; reading this creates an empty row that
                // is not yet in any dataset.
                if (columnDetails == null)
                {
                    columnDetails = new ColumnDataRow();
                }
                return columnDetails;
            }
            set { columnDetails = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating if ColumnDetails have changed
        /// </summary>
        public bool ColumnDetailsChanged
        {
            get { return columnDetailsChanged; }
            set { columnDetailsChanged = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating if the column details is a new column to be
        /// stored in the database
        /// </summary>
        public bool NewColumn
        {
            get { return newColumn; }
            set { newColumn = value; }
        }

        /// <summary>
        /// Gets or sets the chemistry name to use or to update if the chemistry already exists.
        /// </summary>
        public string ChemistryName
        {
            get { return chemistryName; }
            set { chemistryName = value; }
        }

        /// <summary>
        /// Gets or sets the length name to use or to update if the chemistry already exists.
        /// </summary>
        public string LengthName
        {
            get { return lengthName; }
            set { lengthName = value; }
        }

        /// <summary>
        /// Gets or sets the diameter name to use or to update if the chemistry already exists.
        /// </summary>
        public string DiameterName
        {
            get { return diameterName; }
            set { diameterName = value; }
        }

        /// <summary>
        /// Gets or sets the particle name to use or to update if the chemistry already exists.
        /// </summary>
        public string ParticleName
        {
            get { return particleName; }
            set { particleName = value; }
        }

        /// <summary>
        /// Gets or sets the path to the blob of data.
        /// </summary>
        public string BlobPath
        {
            get { return blobPath; }
            set { blobPath = value; }
        }

        /// <summary>
        /// Gets or sets flag indicated if the blob data path has changed
        /// </summary>
        public bool BlobChanged
        {
            get { return blobChanged; }
            set { blobChanged = value; }
        }

        /// <summary>
        /// Gets or sets the list of compound retention times.
        /// </summary>
        public List<UpdateRTWizard.CompoundRTContext> CompoundRTs
        {
            get { return compoundRTs; }
            set { compoundRTs = value; }
        }

        /// <summary>
        /// Gets a lookup table of compounds retention times to update, based on the QuanDetail Compound Ids.
        /// </summary>
        public Dictionary<int, UpdateRTWizard.CompoundRTContext> QuanDetailRTUpdateLookup
        {
            // Read-only; the dictionary is filled in place, and adding a compound id twice throws
            // ArgumentException.
            get { return quanDetailRTUpdateLookup; }
        }

        /// <summary>
        /// Gets a lookup table of compounds retention times to update, based on the Compound names.
        /// </summary>
        public Dictionary<string, UpdateRTWizard.CompoundRTContext> CompoundNameRTUpdateLookup
        {
            // Keys are compared with the default string comparer, so names differing only in case
            // are separate entries.
            get { return compoundNameRTUpdateLookup; }
        }

        /// <summary>
        /// Gets or sets the flag indicating if the retention times table was updated
        /// </summary>
        public bool RetentionTimesUpdated
        {
            get { return retentionTimesUpdated; }
            set { retentionTimesUpdated = value; }
        }

        /// <summary>
        /// Store the list of Ion Details IDs to work on.
        /// </summary>
        public List<int> IonDetailsIDs
        {
            get { return ionDetailsIDs; }
            set { ionDetailsIDs = value; }
        }

        /// <summary>
        /// Holder for the Ion Details dataset reference
        /// </summary>
        public IonDetailsDataSet IonDetailsDS
        {
            get { return ionDetailsDS; }
            set { ionDetailsDS = value; }
        }

        /// <summary>
        /// Gets the modification type this class was created for.
        /// </summary>
        public ModifyType ModificationType
        {
            get { return modificationType; }
        }

        /// <summary>
        /// Gets or sets the member variable referring to the parent of this wizard
        /// </summary>
        public ImportWizardData Parent
        {
            get { return parent; }
            // Set by ImportWizardData for import-type objects; for other types it stays null
            // unless a caller sets it.
            set { parent = value; }
        }

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ModifyAnalysisWizardData(ModifyType modifyType) : base()
        {
            // The type is fixed at construction, since ModificationType has no setter.
            modificationType = modifyType;
            
            // if it's this type we need to wipe the Analysis ID
            if ((modifyType == ModifyType.MT_NEW) || (modifyType == ModifyType.MT_NEW_FROM_EXISTING))
            {
                // Creating a new analysis starts with ID zero; the field already defaults to zero,
                // so this only matters if a derived read sets it first.
                AnalysisID = 0;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads the sub data items from the registry.
        /// </summary>
        public override void ReadFromRegistry()
        {
        }

        /// <summary>
        /// Writes the sub data items to the registry.
        /// </summary>
        public override void WriteToRegistry()
        {
        }

        #endregion

        #region Variables

        /// <summary>
        /// The kinds of modification this wizard data can be created for.
        /// </summary>
        public enum ModifyType
        {
            /// <summary>
            /// A new analysis is being created
            /// </summary>
            MT_NEW,

            /// <summary>
            /// A new analysis is being created from an existing one
            /// </summary>
            MT_NEW_FROM_EXISTING,

            /// <summary>
            /// An existing analysis is being modified
            /// </summary>
            MT_MODIFY,

            /// <summary>
            /// A cycle of analysis configuration from an imported file
            /// </summary>
            MT_IMPORT
        }

        // the column dataset
        private ColumnDataset columnDS;

        // the column chemistry dataset
        private ColumnChemistryDataset chemistryDS;

        // the column length dataset
        private ColumnLengthDataset lengthDS;

        // the column diameter dataset
        private ColumnDiameterDataset diameterDS;

        // the column particle dataset
        private ColumnParticleDataset particleDS;

        // the method blobs dataset
        private MethodBlobsDataset blobsDS;

        // the selected analyses dataset
        private AnalysesDataset selectedAnalysesDS;

        // the compounds in analyses dataset
        private CompoundsInAnalysesDataSet compoundsInAnalysesDS;

        // the compounds dataset
        private CompoundsDataset compoundsDS;

        // the summary text to display
        private string summary = "";

        // the analysis IDs the analysis is a member of
        private List<int> selectedAnalyses = new List<int>();

        // the database analysis ID
        private int analysisID;

        // the database analysis name
        private string analysisName = "";

        // flag indicating if the analysis name has changed
        private bool analysisNameChanged;

        // the database analysis information
        private string analysisInfo = "";

        // flag indicating if the analysis information has changed
        private bool analysisInfoChanged;

        // the database analysis summary
        private string analysisSummary = "";

        // flag indicating if the analysis summary has changed
        private bool analysisSummaryChanged;

        // analysis ion export mode
        private MSDefinitions.IonExportMode analysisIonExportMode;

        // flag indicating if the ion export mode has changed
        private bool analysisIonExportModeChanged;

        // details for the workflow method
        private MethodsDataRow methodDetails;

        // flag indicating if the method details have changed
        private bool methodDetailsChanged;

        // the column details of the analysis
        private ColumnDataRow columnDetails;

        // flag indicating if the column details have changed
        private bool columnDetailsChanged;

        // flag indicating if the column is a new one
        private bool newColumn;

        // analysis chemistry - for when an analysis is being created
        private string chemistryName = "";

        // analysis length - for when an analysis is being created
        private string lengthName = "";

        // analysis diameter - for when an analysis is being created
        private string diameterName = "";

        // analysis particle - for when an analysis is being created
        private string particleName = "";

        // the path to the blob of data
        private string blobPath = "";

        // flag indicating if the blob data path has changed
        private bool blobChanged;

        // the compound retention times
        private List<UpdateRTWizard.CompoundRTContext> compoundRTs = new List<UpdateRTWizard.CompoundRTContext>();

        // retention times to update, keyed on the QuanDetail compound ids
        private Dictionary<int, UpdateRTWizard.CompoundRTContext> quanDetailRTUpdateLookup = new Dictionary<int, UpdateRTWizard.CompoundRTContext>();

        // retention times to update, keyed on the compound names
        private Dictionary<string, UpdateRTWizard.CompoundRTContext> compoundNameRTUpdateLookup = new Dictionary<string, UpdateRTWizard.CompoundRTContext>();

        // flag indicating if the retention times table was updated
        private bool retentionTimesUpdated;

        // the ion details IDs to work on
        private List<int> ionDetailsIDs = new List<int>();

        // the ion details dataset
        private IonDetailsDataSet ionDetailsDS;

        // the modification type this class was created for
        private ModifyType modificationType;

        // the parent of this wizard
        private ImportWizardData parent;

        #endregion
    }
}
