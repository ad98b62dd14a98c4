// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telerik.Personalization
{
    /// <summary>
    /// Stores personalization values in memory: module values per module and key, and global values per key.
    /// A value read as another type than it was saved with is converted with the invariant culture.
    /// </summary>
    public class PersonalizationManager
    {
        private static readonly PersonalizationManager defaultInstance = new PersonalizationManager();

        private readonly object syncRoot = new object();
        private readonly Dictionary<string, object> moduleValues = new Dictionary<string, object>();
        private readonly Dictionary<string, object> globalValues = new Dictionary<string, object>();

        /// <summary>
        /// Gets the manager the host uses.
        /// </summary>
        public static PersonalizationManager DefaultInstance
        {
            get { return PersonalizationManager.defaultInstance; }
        }

        /// <summary>
        /// Gets a module value.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="key">The key of the value.</param>
        /// <param name="module">The name of the module.</param>
        /// <returns>The value, or the default of <typeparamref name="T"/> when none is saved.</returns>
        public T GetModuleValue<T>(string key, string module)
        {
            return this.GetModuleValue<T>(key, module, default(T));
        }

        /// <summary>
        /// Gets a module value.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="key">The key of the value.</param>
        /// <param name="module">The name of the module.</param>
        /// <param name="defaultValue">The value returned when none is saved.</param>
        /// <returns>The value, or <paramref name="defaultValue"/>.</returns>
        public T GetModuleValue<T>(string key, string module, T defaultValue)
        {
            return this.Read<T>(this.moduleValues, PersonalizationManager.ModuleKey(key, module), defaultValue);
        }

        /// <summary>
        /// Saves a module value.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="key">The key of the value.</param>
        /// <param name="module">The name of the module.</param>
        /// <param name="value">The value.</param>
        public void SaveModuleValue<T>(string key, string module, T value)
        {
            lock (this.syncRoot)
            {
                this.moduleValues[PersonalizationManager.ModuleKey(key, module)] = value;
            }
        }

        /// <summary>
        /// Gets a global value.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="key">The key of the value.</param>
        /// <param name="defaultValue">The value returned when none is saved.</param>
        /// <returns>The value, or <paramref name="defaultValue"/>.</returns>
        public T GetGlobalValue<T>(string key, T defaultValue)
        {
            return this.Read<T>(this.globalValues, key, defaultValue);
        }

        /// <summary>
        /// Saves a global value.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="key">The key of the value.</param>
        /// <param name="value">The value.</param>
        public void SaveGlobalValue<T>(string key, T value)
        {
            lock (this.syncRoot)
            {
                this.globalValues[key] = value;
            }
        }

        /// <summary>
        /// Makes the store key of a module value.
        /// </summary>
        /// <param name="key">The key of the value.</param>
        /// <param name="module">The name of the module.</param>
        /// <returns>The store key.</returns>
        private static string ModuleKey(string key, string module)
        {
            return module + "\n" + key;
        }

        /// <summary>
        /// Reads a stored value as <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <param name="store">The store.</param>
        /// <param name="storeKey">The store key.</param>
        /// <param name="defaultValue">The value returned when none is stored.</param>
        /// <returns>The value, or <paramref name="defaultValue"/>.</returns>
        private T Read<T>(Dictionary<string, object> store, string storeKey, T defaultValue)
        {
            object value;
            lock (this.syncRoot)
            {
                if (!store.TryGetValue(storeKey, out value))
                {
                    return defaultValue;
                }
            }

            if (value is T)
            {
                return (T)value;
            }

            if (value == null)
            {
                return default(T);
            }

            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
