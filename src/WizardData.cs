using System;
using System.Collections.Generic;
using Microsoft.Win32;

using UtilityClassLibrary;
using MassSpectrometerClassLibrary;

using CompoundDatabaseClassLibrary;

using MSMethodClassLibrary;

using ImporterClassLibrary;
using ImporterClassLibrary.Preferences;

using ConeVoltageConversionClassLibrary;


namespace WizardData
{
    /// <summary>
    /// Base class for all wizard pages
    /// </summary>
    public abstract class WizardData : IDisposable
    {
        /// <summary>
        /// Gets a value representing the keybase string used to write out the information stored in this object.
        /// </summary>
        protected abstract string Keybase { get; }

        /// <summary>
        /// Reads the sub data items from the registry.
        /// </summary>
        public abstract void ReadFromRegistry();

        /// <summary>
        /// Writes the sub data items to the registry.
        /// </summary>
        public abstract void WriteToRegistry();

        /// <summary>
        /// Constructor
        /// </summary>
        protected WizardData() : this(true)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="readFromRegistry">Read this item and it's sub items from the registry</param>
        protected WizardData(bool readFromRegistry)
        {
            // Reading here runs before any derived constructor body, so an override of
            // ReadFromRegistry sees only field initialisers, not values a derived constructor
            // sets.
            if (readFromRegistry)
            {
                // This is a virtual call from a base constructor, so the most derived override
                // runs on a partly built object.
                ReadFromRegistry();
            }
        }

        /// <summary>
        /// Finalizer, disposes this object
        /// </summary>
        ~WizardData()
        {
            // Dispose(false) writes nothing, as the finalizer thread may run after other managed
            // objects have been collected.
            Dispose(false);
        }

        /// <summary>
        /// Disposes this object and also writes the values to the registry
        /// </summary>
        public virtual void Dispose()
        {
            // Dispose(true) writes the values out; suppressing finalization afterwards stops the
            // finalizer running when the object is collected.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes this object and also writes the values to the registry
        /// </summary>
        /// <param name="disposing">Dispose the child items; false from the finalizer, which writes nothing</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only Dispose persists the current values; an object that is finalized without it
            // leaves the registry as it was.
            if (disposing)
            {
                WriteToRegistry();
            }
        }

        /// <summary>
        /// Gets the registry key to read from or write to.
        /// </summary>
        /// <returns>A RegistryKey</returns>
        protected RegistryKey GetRegKey()
        {
            // CreateSubKey opens the key or creates it when missing, under HKEY_LOCAL_MACHINE,
            // which may need elevated rights to write. An empty Keybase leaves a trailing
            // separator on the path.
            return Registry.LocalMachine.CreateSubKey("Software\\Velrevel\\CompoundDatabase\\" + Keybase);
        }

        /// <summary>
        /// Gets a string from the specified registry key
        /// </summary>
        /// <param name="key">The registry key</param>
        /// <param name="field">The field to read the string from</param>
        /// <param name="defaultString">A default string to use if field is not available</param>
        /// <returns></returns>
        protected string GetString(RegistryKey key, string field, string defaultString)
        {
            // A missing field yields the default; Convert.ToString turns a null value into an
            // empty string.
            return Convert.ToString(key.GetValue(field, defaultString));
        }

        /// <summary>
        /// Gets an int from the specified registry key
        /// </summary>
        /// <param name="key">The registry key</param>
        /// <param name="field">The field to read the int from</param>
        /// <param name="defaultInt">A default int to use if field is not available</param>
        /// <returns></returns>
        protected int GetInt(RegistryKey key, string field, int defaultInt)
        {
            // A stored string that is not an integer makes Convert.ToInt32 throw FormatException;
            // SetValue stores every value as a string.
            return Convert.ToInt32(key.GetValue(field, defaultInt));
        }

        /// <summary>
        /// Gets a float from the specified registry key
        /// </summary>
        /// <param name="key">The registry key</param>
        /// <param name="field">The field to read the float from</param>
        /// <param name="defaultFloat">A default flat to use if field is not available</param>
        /// <returns></returns>
        protected float GetFloat(RegistryKey key, string field, float defaultFloat)
        {
            // Convert.ToSingle parses with the current culture, so a value written under another
            // decimal separator may read back differently or throw.
            return Convert.ToSingle(key.GetValue(field, defaultFloat));
        }

        /// <summary>
        /// Gets a bool from the specified registry key
        /// </summary>
        /// <param name="key">The registry key</param>
        /// <param name="field">The field to read the bool from</param>
        /// <param name="defaultBool">A default bool to use if field is not available</param>
        /// <returns></returns>
        protected bool GetBool(RegistryKey key, string field, bool defaultBool)
        {
            // Convert.ToBoolean accepts "True" and "False" as written by SetValue through
            // ToString; other text throws FormatException.
            return Convert.ToBoolean(key.GetValue(field, defaultBool));
        }

        /// <summary>
        /// Gets a List of the generic type object specified from the comma seperated list stored
        /// in the specified registry key
        /// </summary>
        /// <param name="key">The registry key</param>
        /// <param name="field">The field to read the comma sperated list from</param>
        /// <returns>A list</returns>
        /// <remarks>Any error during conversion of the types will result in an empty list for that type</remarks>
        protected List<T> GetList<T>(RegistryKey key, string field)
        {
            // A missing field, like an empty list, gives an empty string, which holds no items.
            string value = GetString(key, field, "");
            char[] sep = { ',' };
            // Items are split only on commas; an item whose text itself holds a comma comes back
            // as two items.
            string[] vals = value.Length == 0 ? new string[0] : value.Split(sep);
            List<T> lst = new List<T>();

            foreach (string val in vals)
            {
                try
                {
                    // For a numeric T an empty item throws FormatException and is skipped; for
                    // string the empty item is kept.
                    T valItem = (T)Convert.ChangeType(val, typeof(T));
                    // Only FormatException is caught; OverflowException or InvalidCastException
                    // from ChangeType still propagate.
                    lst.Add(valItem);
                }
                catch (FormatException) 
                {
                }
            }

            // Items that fail to convert are dropped one by one, so the list can be shorter than
            // the stored one, for example "1,x,3" as int gives 1 and 3.
            return lst;
        }

        /// <summary>
        /// Sets a string to be written out when the registry key is written out.
        /// </summary>
        /// <param name="key">The registry key</param>
        /// <param name="field">The field to store the string in</param>
        /// <param name="value">The string to store</param>
        protected void SetValue(RegistryKey key, string field, object value)
        {
            // Everything is stored as a string value; a null value throws NullReferenceException
            // here.
            key.SetValue(field, value.ToString()); 
        }

        /// <summary>
        /// Sets a comma seperated list of items
        /// </summary>
        /// <param name="key">The registry key</param>
        /// <param name="field">The field to store the list in</param>
        /// <param name="value">The value to store</param>
        protected void SetList<T>(RegistryKey key, string field, List<T> value) 
        {
            // put the string together 
            string s = "";
            // The flag puts a comma only between items, for example 1, 2 and 3 become "1,2,3"; an
            // empty list writes an empty string.
            bool first = true;
            foreach (T item in value)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    s += ",";
                }

                // Items are joined with ToString, so GetList reads them back only when ChangeType
                // can parse that text.
                s += item.ToString();
            }

            // A null list throws at the foreach before anything is written.
            key.SetValue(field, s); 
        }

    }
}
