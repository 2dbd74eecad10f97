/*
 * Reads and writes the appSettings section of a .config file opened through ConfigurationManager,
 * keeping every value as a string. The constructor picks the file once and caches the
 * Configuration and its AppSettings section. The typed GetKeyDefault overloads parse the stored
 * text; when reading or parsing throws, they put the default into the section and return it.
 * ChangeKey and AddKey only alter the in-memory section, so writes and inserted defaults reach
 * disk only when Save is called.
 */
namespace NorleRio
{
    public abstract class BaseAppSettings
    {
        /// <summary>
        /// Reading an absent key through the indexer goes through GetKeyDefault with an empty
        /// default, so it also inserts that key with an empty value.
        /// </summary>
        public string this[string propertyName] // Indexer definition
        {
            get
            {
                return GetKeyDefault(propertyName, "");
            }
            set
            {
                ChangeKey(propertyName, value);
            }
        }
        private void SetConfig(string path)
        {
            if (path != null)
            {
                System.Configuration.ExeConfigurationFileMap ecfm = new System.Configuration.ExeConfigurationFileMap();
                ecfm.ExeConfigFilename = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + @"\" + path + ".config";
                _config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(ecfm, System.Configuration.ConfigurationUserLevel.None);
            }
            else
            {
                System.Configuration.ExeConfigurationFileMap ecfm = new System.Configuration.ExeConfigurationFileMap();
                ecfm.ExeConfigFilename = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName + ".config";
                _config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(ecfm, System.Configuration.ConfigurationUserLevel.None);
            }
            // If _section stays null, every later read throws inside its try and falls to the
            // default or null branch.
            if (_config != null)
                _section = _config.AppSettings;
        }

        System.Configuration.Configuration _config = null;
        System.Configuration.AppSettingsSection _section = null;

        public BaseAppSettings(string path)
        {
            SetConfig(path);
        }

        public BaseAppSettings()
        {
            SetConfig(null);
        }
        /// <summary>
        /// Any exception, a missing key included, yields null; AddKey and ChangeKey use that null
        /// to decide between adding and updating.
        /// </summary>
        private string GetKey(string Key)
        {
            string res = "";
            try
            {
                res = _section.Settings[Key].Value;
            }
            catch
            {
                res = null;
            }
            return res;
        }

        public System.DateTime GetKeyDateTime(string key)
        {
            System.DateTime res = System.DateTime.MinValue;
            try
            {
                // Fourteen digits with no separators, the form ChangeKey(DateTime) and AddKey
                // write; anything else gives DateTime.MinValue.
                res = System.DateTime.ParseExact(GetKey(key), "yyyyMMddHHmmss", null);
            }
            catch
            {
            }
            return res;
        }

        /// <summary>
        /// Only a throw counts as missing, so a key stored with an empty value returns empty and is
        /// left as it is.
        /// </summary>
        public string GetKeyDefault(string Key, string Default)
        {
            string res = "";
            try
            {
                res = _section.Settings[Key].Value;
            }
            catch
            {
                AddKey(Key, Default);
                res = Default;
            }
            return res;
        }

        /// <summary>
        /// Unparsable or out-of-range text counts as a missing key. With "30x" stored and a default
        /// of 30, ToInt32 throws, 30 is returned, and AddKey finds the key present and overwrites
        /// it with "30".
        /// </summary>
        public int GetKeyDefault(string Key, int Default)
        {
            int res = 0;
            try
            {
                res = System.Convert.ToInt32(_section.Settings[Key].Value);
            }
            catch
            {
                res = Default;
                AddKey(Key, Default);
            }
            return res;
        }

        public double GetKeyDefault(string Key, double Default)
        {
            double res = 0;
            try
            {
                res = System.Convert.ToDouble(_section.Settings[Key].Value);
            }
            catch
            {
                res = Default;
                AddKey(Key, Default);
            }
            return res;
        }

        /// <summary>
        /// Only the exact text "Yes" reads as true. A present "yes" or "true" returns false and
        /// leaves the entry alone, because the default is used only when the read throws.
        /// </summary>
        public bool GetKeyDefault(string Key, bool Default)
        {
            bool res = false;
            try
            {
                res = (_section.Settings[Key].Value == "Yes");
            }
            catch
            {
                res = Default;
                AddKey(Key, Default);

            }
            return res;
        }

        /// <summary>
        /// A present value that is not fourteen digits in the yyyyMMddHHmmss form makes ParseExact
        /// throw, so the default is returned and written over the stored text.
        /// </summary>
        public System.DateTime GetKeyDefault(string Key, System.DateTime Default)
        {
            System.DateTime res = System.DateTime.MinValue;
            try
            {
                res = System.DateTime.ParseExact(_section.Settings[Key].Value, "yyyyMMddHHmmss", null);
            }
            catch
            {
                res = Default;
                AddKey(Key, Default);
            }
            return res;
        }

        #region AddKey
        /// <summary>
        /// Never adds a duplicate: an existing key is handed to ChangeKey, and every failure is
        /// swallowed.
        /// </summary>
        private void AddKey(string Key, string Value)
        {
            try
            {
                if (GetKey(Key) == null)
                {
                    _section.Settings.Add(Key, Value);
                }
                else
                    ChangeKey(Key, Value); // exists already
            }
            catch
            {
            }
        }

        private void AddKey(string Key, int Value)
        {
            AddKey(Key, System.Convert.ToString(Value));
        }

        private void AddKey(string Key, double Value)
        {
            AddKey(Key, Value.ToString());
        }

        /// <summary>
        /// Stores "Yes" or "No", the only forms GetKeyDefault(bool) tells apart.
        /// </summary>
        private void AddKey(string Key, bool Value)
        {
            string val;
            if (Value)
                val = "Yes";
            else
                val = "No";
            AddKey(Key, val);
        }

        private void AddKey(string Key, System.DateTime Value)
        {
            AddKey(Key, Value.ToString("yyyyMMddHHmmss"));
        }
        #endregion AddKey

        /// <summary>
        /// Writes the cached configuration back to its file; failures are swallowed, so the caller
        /// gets no sign that nothing was written.
        /// </summary>
        public void Save()
        {
            try
            {
                _config.Save();
            }
            catch
            {
            }
        }

        #region ChangeKey
        /// <summary>
        /// Updates the entry if GetKey finds it and adds it otherwise; the change stays in memory
        /// until Save.
        /// </summary>
        public void ChangeKey(string Key, string Value)
        {
            try
            {
                if (GetKey(Key) != null)
                    _section.Settings[Key].Value = Value; // exists already
                else
                    _section.Settings.Add(Key, Value);
            }
            catch
            {
            }
        }

        public void ChangeKey(string Key, int Value)
        {
            ChangeKey(Key, System.Convert.ToString(Value));
        }

        public void ChangeKey(string Key, double Value)
        {
            ChangeKey(Key, Value.ToString());
        }

        public void ChangeKey(string Key, bool Value)
        {
            string val;
            if (Value)
                val = "Yes";
            else
                val = "No";
            ChangeKey(Key, val);
        }

        public void ChangeKey(string Key, System.DateTime Value)
        {
            string val = Value.ToString("yyyyMMddHHmmss");
            ChangeKey(Key, val);
        }
        #endregion ChangeKey
    }
}
