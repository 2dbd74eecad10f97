/*
 * Exposes named, typed settings over BaseAppSettings, each property bound to one appSettings key,
 * with a shared instance reachable through Default.
 */
namespace TPDUploader
{
    internal partial class MyAppSettings : NorleRio.BaseAppSettings
    {
        public static MyAppSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        /// <summary>
        /// Opens path plus ".config" in the assembly's folder, as the base constructor resolves it.
        /// </summary>
        public MyAppSettings(string path)
            : base(path)
        {
        }

        /// <summary>
        /// Stored as "Yes" or "No"; a missing key reads as false and is inserted as "No".
        /// </summary>
        public bool Commissioned
        {
            get
            {
                return GetKeyDefault("Commissioned", false);
            }
            set
            {
                ChangeKey("Commissioned", value);
            }
        }

        public string TODKey
        {
            get
            {
                return GetKeyDefault("TODKey", "");
            }
            set
            {
                ChangeKey("TODKey", value);
            }
        }

        public string CountryCode
        {
            get
            {
                return GetKeyDefault("CountryCode", "");
            }
            set
            {
                ChangeKey("CountryCode", value);
            }
        }
        /// <summary>
        /// Reads 30 when the key is absent or not an integer, and that 30 is written into the
        /// section.
        /// </summary>
        public int PollDelay
        {
            get
            {
                return GetKeyDefault("PollDelay", 30);
            }
            set
            {
                ChangeKey("PollDelay", value);
            }
        }
        public string PollDir
        {
            get
            {
                return GetKeyDefault("PollDir", "");
            }
            set
            {
                ChangeKey("PollDir", value);
            }
        }

        /// <summary>
        /// Addresses of the upload service and of the TOD device service.
        /// </summary>
        public string TPDServiceUrl
        {
            // Read-only; the first read of a missing key inserts the built-in address, which Save
            // then persists.
            get
            {
                return GetKeyDefault("TPDServiceUrl", "https://tpdweb.example/tpd/TPDService");
            }
        }
        public string TODServiceUrl
        {
            get
            {
                return GetKeyDefault("TODServiceUrl", "https://tod.example/tod/TODService");
            }
        }

        /// <summary>
        /// Created once when the class is initialised and shared by every caller of Default.
        /// </summary>
        private static MyAppSettings defaultInstance = new MyAppSettings();
    }
}
