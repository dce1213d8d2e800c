// Stand-in for the product's ConeVoltageConversionClassLibrary, which can't be had here: only
// the types that the conversion pages and the imports hold.
namespace ConeVoltageConversionClassLibrary
{
    /// <summary>A conversion's configuration.</summary>
    public class Configuration { }
    /// <summary>An item to convert.</summary>
    public class ConeVoltageConversionItem { }
    /// <summary>The container of conversion datasets.</summary>
    public class ConversionData { }
    /// <summary>Provides the conversion of items.</summary>
    public class ConversionProvider<T> { }
    /// <summary>The analysis data of a conversion.</summary>
    public class ConversionAnalysisData<T> { }
}
