// Stand-in for the product's CompoundDatabaseClassLibrary, which can't be had here: only the
// types and members that the WizardData library uses; the database itself is not rebuilt.
namespace CompoundDatabaseClassLibrary
{
    /// <summary>
    /// The compound database.
    /// </summary>
    public class CompoundDatabase
    {
        /// <summary>
        /// The transaction mode the datasets are used in.
        /// </summary>
        public enum TransMode
        {
        }
    }

    /// <summary>
    /// A compound row; CompoundID is its database id.
    /// </summary>
    public class CompoundDataRow
    {
        /// <summary>
        /// Gets or sets the compound's database id.
        /// </summary>
        public int CompoundID { get; set; }
    }

    /// <summary>
    /// Ion details dataset, used in a transaction mode.
    /// </summary>
    public class IonDetailsDataSet
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IonDetailsDataSet(CompoundDatabase.TransMode mode)
        {
        }
    }

    /// <summary>
    /// The analyses of a compound, used in a transaction mode.
    /// </summary>
    public class AnalysesForCompoundDataset
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AnalysesForCompoundDataset(CompoundDatabase.TransMode mode)
        {
        }
    }

    /// <summary>A methods row.</summary>
    public class MethodsDataRow { }
    /// <summary>A column row.</summary>
    public class ColumnDataRow { }
    /// <summary>The compounds in groups.</summary>
    public class CompoundsInGroupDataset { }
    /// <summary>A group row.</summary>
    public class GroupDataRow { }
    /// <summary>An ion mode row.</summary>
    public class IonModeDataRow { }
    /// <summary>An acquisition details row.</summary>
    public class AcquisitionDetailsBaseDataRow { }
    /// <summary>A spectrum row.</summary>
    public class SpectrumDataRow { }
    /// <summary>Analyses with their details.</summary>
    public class CompositeAnalysisDataSet { }
    /// <summary>Compounds with their details.</summary>
    public class CompositeCompoundDataSet { }
    /// <summary>The columns.</summary>
    public class ColumnDataset { }
    /// <summary>The column chemistries.</summary>
    public class ColumnChemistryDataset { }
    /// <summary>The column lengths.</summary>
    public class ColumnLengthDataset { }
    /// <summary>The column diameters.</summary>
    public class ColumnDiameterDataset { }
    /// <summary>The column particle sizes.</summary>
    public class ColumnParticleDataset { }
    /// <summary>The method blobs.</summary>
    public class MethodBlobsDataset { }
    /// <summary>The analyses.</summary>
    public class AnalysesDataset { }
    /// <summary>The compounds in analyses.</summary>
    public class CompoundsInAnalysesDataSet { }
    /// <summary>The compounds.</summary>
    public class CompoundsDataset { }
}
