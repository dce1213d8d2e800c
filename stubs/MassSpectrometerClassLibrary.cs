// Stand-in for the product's MassSpectrometerClassLibrary, which can't be had here: only what
// the WizardData library uses. The program that uses the library makes its instruments, lists
// them in MSGlobals.AvailableInstruments and sets MSGlobals.CurrentInstrument.
using System.Collections.Generic;

namespace MassSpectrometerClassLibrary
{
    /// <summary>
    /// A mass spectrometer, known by its title.
    /// </summary>
    public class MSInstrument
    {
        private readonly string instrumentTitle;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="instrumentTitle">The instrument's title</param>
        public MSInstrument(string instrumentTitle)
        {
            this.instrumentTitle = instrumentTitle;
        }

        /// <summary>
        /// Gets the instrument's title.
        /// </summary>
        public string InstrumentTitle
        {
            get { return instrumentTitle; }
        }
    }

    /// <summary>
    /// A list of instruments that can be searched by title.
    /// </summary>
    public class MSInstrumentList : List<MSInstrument>
    {
        /// <summary>
        /// Finds the listed instrument with the given title.
        /// </summary>
        /// <returns>The instrument, or null when none has that title</returns>
        public MSInstrument FindInstrumentByTitle(string title)
        {
            return Find(instrument => instrument.InstrumentTitle == title);
        }
    }

    /// <summary>
    /// The instruments the program knows of, and the one in use.
    /// </summary>
    public static class MSGlobals
    {
        /// <summary>
        /// The instrument in use, set by the program.
        /// </summary>
        public static MSInstrument CurrentInstrument;

        /// <summary>
        /// The instruments the program has added.
        /// </summary>
        public static readonly MSInstrumentList AvailableInstruments = new MSInstrumentList();
    }

    /// <summary>
    /// Definitions shared by the instruments.
    /// </summary>
    public static class MSDefinitions
    {
        /// <summary>
        /// Which ions are exported for an analysis.
        /// </summary>
        public enum IonExportMode
        {
        }
    }
}
