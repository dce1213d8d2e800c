using System;
using MassSpectrometerClassLibrary;
using WizardData;

namespace Example
{
    /// <summary>
    /// Uses the library as a program would: it lists its instruments, then shows the multi-file
    /// import's path and instrument as read back from the registry, and saves the path and
    /// instrument title given on its command line.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            MSGlobals.AvailableInstruments.Add(new MSInstrument("Ultima"));
            MSGlobals.AvailableInstruments.Add(new MSInstrument("Quattro Micro"));
            MSGlobals.CurrentInstrument = MSGlobals.AvailableInstruments[0];

            using (ImportQuanOptimiseFilesWizardData data = new ImportQuanOptimiseFilesWizardData(true))
            {
                Console.WriteLine("CurrentPath: " + data.CurrentPath);
                Console.WriteLine("Instrument: " + data.SourceInstrument.InstrumentTitle);

                if (args.Length == 2)
                {
                    data.CurrentPath = args[0];
                    // A title that no listed instrument has leaves the instrument as it was.
                    MSInstrument instrument = MSGlobals.AvailableInstruments.FindInstrumentByTitle(args[1]);
                    if (instrument != null)
                    {
                        data.SourceInstrument = instrument;
                    }
                }
            }
        }
    }
}
