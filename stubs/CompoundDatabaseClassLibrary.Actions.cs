// Stand-in for the product's CompoundDatabaseClassLibrary.Actions, which can't be had here:
// the access to the database methods and the core library, held by the import wizard data.
namespace CompoundDatabaseClassLibrary.Actions
{
    /// <summary>Access to the analysis database methods.</summary>
    public class AnalysisData { }
    /// <summary>Access to the method database methods.</summary>
    public class MethodData { }
    /// <summary>The core library.</summary>
    public class DBUpdater { }
}
