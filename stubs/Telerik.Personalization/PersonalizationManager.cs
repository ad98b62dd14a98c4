// Plain stand-in for the content management host that loads the news module; not the host itself.

using System.Collections.Generic;
using System.Web;

namespace Telerik.Personalization
{
    /// <summary>Keeps each signed-in user's personal values in memory: module values per module, and global values.</summary>
    public class PersonalizationManager
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>Gets the manager the host uses.</summary>
        public static PersonalizationManager DefaultInstance { get; } = new PersonalizationManager();

        /// <summary>Gets a module value, or the default of T when none is saved.</summary>
        public T GetModuleValue<T>(string key, string module)
        {
            return this.GetModuleValue<T>(key, module, default(T));
        }

        /// <summary>Gets a module value, or the given default when none is saved.</summary>
        public T GetModuleValue<T>(string key, string module, T defaultValue)
        {
            return this.GetGlobalValue<T>(module + "/" + key, defaultValue);
        }

        /// <summary>Saves a module value.</summary>
        public void SaveModuleValue<T>(string key, string module, T value)
        {
            this.SaveGlobalValue<T>(module + "/" + key, value);
        }

        /// <summary>Gets a global value, or the given default when none is saved.</summary>
        public T GetGlobalValue<T>(string key, T defaultValue)
        {
            object value;
            lock (this.values)
            {
                return this.values.TryGetValue(PersonalizationManager.UserKey(key), out value) ? (T)value : defaultValue;
            }
        }

        /// <summary>Saves a global value.</summary>
        public void SaveGlobalValue<T>(string key, T value)
        {
            lock (this.values)
            {
                this.values[PersonalizationManager.UserKey(key)] = value;
            }
        }

        /// <summary>Prefixes a key with the signed-in user's name (none outside a request).</summary>
        private static string UserKey(string key)
        {
            HttpContext context = HttpContext.Current;
            return (context != null && context.User != null ? context.User.Identity.Name : string.Empty) + "\n" + key;
        }
    }
}
