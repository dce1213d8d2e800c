/*
 * Holds the state a wizard for creating or editing a compound builds up: the compound row, its
 * group memberships, retention times and ion details keyed by int, plus two options kept between
 * runs. The constructor fixes the transaction mode for the two datasets it creates. Every other
 * collection is allocated at declaration and handed out by reference, so callers fill and read the
 * same instances. Only UpdateMatchingChromatography and UseAdditionalGroups pass through
 * ReadFromRegistry and WriteToRegistry; everything else lasts only as long as this object.
 */
#region Using Directives

using System.Collections.Generic;

using Microsoft.Win32;

using CompoundDatabaseClassLibrary;
using MSMethodClassLibrary;
using UtilityClassLibrary;

#endregion

namespace WizardData
{
    public class ModifyCompoundWizardData : WizardData
    {
        #region Members

        /// <summary>
        /// Starts as an empty string, so Summary is never null unless a caller assigns null.
        /// </summary>
        private string summary = "";

        /// <summary>
        /// Assigned only in the constructor and exposed without a setter, so the mode it was built
        /// with cannot change afterwards.
        /// </summary>
        AnalysesForCompoundDataset analysesForCompound;
        CompoundsInGroupDataset compoundGroups = new CompoundsInGroupDataset();
        List<GroupDataRow> groups = new List<GroupDataRow>();
        /// <summary>
        /// AnalysisRT is a struct, so each entry is stored by value (see the note on AnalysisRT).
        /// </summary>
        Dictionary<int, AnalysisRT> retentionTimes = new Dictionary<int, AnalysisRT>();
        IonDetailsDataSet ionDetailsDS;
        Dictionary<int, IonDetailsData> ionDetails = new Dictionary<int, IonDetailsData>();
        Dictionary<int, IonModeDataRow> availableIonModes = new Dictionary<int, IonModeDataRow>();
        /// <summary>
        /// Stays null until it is assigned directly, or until CompoundID is set, which creates it.
        /// </summary>
        CompoundDataRow compoundDetails;
        bool compoundDetailsChanged;
        bool updateMatchingChromatography;
        private bool useAdditionalGroups;

        #endregion

        #region Accessors

        protected override string Keybase
        {
            get
            {
                return "ModifyCompound";
            }
        }


        /// <summary>
        /// Reads and writes the ID on CompoundDetails. Reading with no row yields 0. Writing with
        /// no row first creates an empty CompoundDataRow, so setting CompoundID = 5 on a fresh
        /// object leaves CompoundDetails non-null with ID 5.
        /// </summary>
        public int CompoundID
        {
            get
            {
                if (CompoundDetails == null)
                {
                    return 0;
                }
                else
                {
                    return CompoundDetails.CompoundID;
                }
            }
            set
            {
                if (CompoundDetails == null)
                {
                    CompoundDetails = new CompoundDataRow();
                }
                CompoundDetails.CompoundID = value;
            }
        }

        public string Summary { get { return summary; } set { summary = value; } }
        public AnalysesForCompoundDataset AnalysesForCompound { get { return analysesForCompound; } }



        public CompoundsInGroupDataset CompoundGroups { get { return compoundGroups; } }
        public IonDetailsDataSet IonDetailsDS { get { return ionDetailsDS; } }

        public List<GroupDataRow> Groups { get { return groups; } }
        public Dictionary<int, AnalysisRT> RetentionTimes { get { return retentionTimes; } }

        public CompoundDataRow CompoundDetails
        {
            get
            {
                return compoundDetails;
            }
            set
            {
                compoundDetails = value;
            }
        }


        public bool CompoundDetailsChanged
        {
            get
            {
                return compoundDetailsChanged;
            }
            set
            {
                compoundDetailsChanged = value;
            }
        }


        public bool UpdateMatchingChromatography
        {
            get
            {
                return updateMatchingChromatography;
            }
            set
            {
                updateMatchingChromatography = value;
            }
        }

        public Dictionary<int, IonDetailsData> IonDetails { get { return ionDetails; } }
        public Dictionary<int, IonModeDataRow> AvailableIonModes { get { return availableIonModes; } }

        public bool UseAdditionalGroups
        {
            get
            {
                return useAdditionalGroups;
            }
            set
            {
                useAdditionalGroups = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// With newCompound true, CompoundID = 0 runs the creating setter, so CompoundDetails
        /// starts as a blank row with ID 0. With false it stays null, and CompoundID reads 0 until
        /// a caller assigns CompoundDetails. The mode goes to both datasets here because they have
        /// no setters and cannot be replaced later.
        /// </summary>
        public ModifyCompoundWizardData(bool newCompound, CompoundDatabase.TransMode mode)
        {
            if (newCompound)
            {
                CompoundID = 0;
            }
            ionDetailsDS = new IonDetailsDataSet(mode);
            analysesForCompound = new AnalysesForCompoundDataset(mode);
        }

        #endregion

        #region Virtual Methods

        /// <summary>
        /// The key "MatchingChromatography" backs the property UpdateMatchingChromatography.
        /// Renaming either the key or the property must keep that pairing identical in
        /// WriteToRegistry, or the value will not round-trip.
        /// </summary>
        public override void ReadFromRegistry()
        {
            RegistryKey key = GetRegKey();
            UpdateMatchingChromatography = GetBool(key, "MatchingChromatography", UpdateMatchingChromatography);
            UseAdditionalGroups = GetBool(key, "AdditionalGroups", UseAdditionalGroups);
        }

        public override void WriteToRegistry()
        {
            RegistryKey key = GetRegKey();
            SetValue(key, "MatchingChromatography", UpdateMatchingChromatography);
            SetValue(key, "AdditionalGroups", UseAdditionalGroups);
        }

        #endregion

        #region Nested Classes

        /// <summary>
        /// A mutable holder with public fields and no constructor. The arrays, spectra and row
        /// start null and the flags start false until a caller fills them.
        /// </summary>
        public class IonDetailsData
        {
            public int ionDetailsID;
            public AcquisitionDetailsBaseDataRow[] row;
            public bool[] isDirty;
            public bool[] toDelete;
            public SpectrumDataRow spectra;
            public bool dirtySpectrum;
            public bool deleteSpectrum;
        }


        /// <summary>
        /// Because this is a struct, a value read from RetentionTimes is a copy. To change rt or
        /// dirty, read the entry, change the local copy, and store it back through the indexer;
        /// changing the fetched copy leaves the dictionary as it was.
        /// </summary>
        public struct AnalysisRT
        {
            public float rt;
            public float oldRT;
            public bool dirty;
        }

        #endregion
    }
}
