using CompoundDatabaseClassLibrary;
using ConeVoltageConversionClassLibrary;
using Microsoft.Win32;
using MassSpectrometerClassLibrary;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UtilityClassLibrary;

namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing stuff from a multiple files.
    /// </summary>
    public abstract class ImportBaseFilesWizardData : ImportWizardData
    {
        #region Members

        /// <summary>
        /// Gets or sets the list of filenames from the selected dialog
        /// </summary>
        public List<string> FileNames
        {
            // File names are held for the session only and are not persisted; CurrentPath and the
            // instrument title are.
            get { return fileNames; }
            set { fileNames = value; }
        }

        /// <summary>
        /// Gets or sets the current location of the file dialog
        /// </summary>
        public string CurrentPath
        {
            get { return currentPath; }
            set { currentPath = value; }
        }

        /// <summary>
        /// Gets or sets the instrument that we are importing from.
        /// </summary>
        public MSInstrument SourceInstrument
        {
            get { return sourceInstrument; }
            set { sourceInstrument = value; }
        }

        /// <summary>
        /// Gets or sets the regular expression that will choose specific files from
        /// the directory.
        /// </summary>
        public Regex FileFilter
        {
            get { return fileFilter; }
            set { fileFilter = value; }
        }

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Constructor. Registry needs to be read, hence caller has to set filters etc.
        /// </summary>
        protected ImportBaseFilesWizardData(bool showIonDetailsPage, Regex fileFilter) : base(showIonDetailsPage)
        {
            // The registry read has already run in the base constructor, so the filter cannot
            // affect what was read.
            this.fileFilter = fileFilter;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ImportBaseFilesWizardData(bool showIonDetailsPage) : base(showIonDetailsPage)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ImportBaseFilesWizardData() : base()
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads the member variables from the registry
        /// </summary>
        public override void ReadFromRegistry()
        {
            RegistryKey key = GetRegKey();

            // The dialog location is restored across sessions; a missing field gives an empty
            // path.
            CurrentPath = GetString(key, "CurrentPath", "");

            string instrumentTitle = GetString(key, "InstrumentTitle", "");
            // A title that matches no available instrument, including an empty one, leaves the
            // instrument taken from MSGlobals.CurrentInstrument.
            MSInstrument instrument = MSGlobals.AvailableInstruments.FindInstrumentByTitle(instrumentTitle);
            if(instrument != null)
            {
                // The field is set directly; an instrument set through the property before this
                // read is replaced when a stored title matches.
                sourceInstrument = instrument;
            }
        }

        /// <summary>
        /// Writes the member variables from to the registry
        /// </summary>
        public override void WriteToRegistry()
        {
            RegistryKey key = GetRegKey();

            // Written even when empty, unlike the directory and file name classes, so an empty
            // path replaces a stored one.
            SetValue(key, "CurrentPath", CurrentPath);
            // A null instrument throws here while writing, so SourceInstrument must not be cleared
            // before Dispose.
            SetValue(key, "InstrumentTitle", this.sourceInstrument.InstrumentTitle);
        }

        #endregion

        #region Class membership

        /// <summary>
        /// The directories or files selected from the dialog.
        /// </summary>
        private List<string> fileNames = new List<string>();

        /// <summary>
        /// The current location of the file dialog.
        /// </summary>
        private string currentPath = "";

        /// <summary>
        /// The instrument that we are importing from.
        /// </summary>
        private MSInstrument sourceInstrument = MSGlobals.CurrentInstrument;

        /// <summary>
        /// The file filter regural expression.
        /// </summary>
        private Regex fileFilter = null;

        #endregion
    }
}
