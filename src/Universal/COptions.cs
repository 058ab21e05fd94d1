/*
 * Holds user settings in memory, backed by the current-user registry key. The constructor loads
 * every value once, each from a typed read helper that falls back to a constant default when the
 * key or value is missing or will not convert. Properties only change the in-memory fields.
 * SaveOptions writes all fields back and then raises OnChange, so subscribers see values that are
 * already persisted. The three Get methods bypass the fields and query the registry directly,
 * returning the last saved value rather than any unsaved edit.
 */
using System;
using System.Text;
using Microsoft.Win32;

using System.Runtime.InteropServices;		// File path

namespace Universal
{
    /// <summary>
    /// Class to hold options specified by the user.
    /// </summary>
    public class COptions
    {

        #region "Registry Names"

        private const string LM_REGISTRY_PATH = 
            @"HKEY_LOCAL_MACHINE\SOFTWARE\Elratro Medical\uVision";
        /// <summary>
        /// Every read and write in this class uses this key, so settings are kept separately for
        /// each Windows user; the leading hive name is how Registry.GetValue and SetValue choose
        /// the root key.
        /// </summary>
        private const string CU_REGISTRY_PATH =
            @"HKEY_CURRENT_USER\SOFTWARE\Elratro Medical\uVision";

        private const string PATIENT_FILE_NAME = "Patient Information File";
        /// <summary>
        /// LoadOptions appends this directly to the public documents folder path, so it carries its
        /// own leading separator.
        /// </summary>
        private const string PATIENT_FILE_DEFAULT = @"\Elratro Medical\SenSmart\PatientData.dat";
        private const string COM_PORT_NAME = "Bluetooth COM Port";
        private const string COM_PORT_DEFAULT = "COM1";
        private const string REPORT_LANDSCAPE_NAME = "Report Printing Landscape";
        private const bool REPORT_LANDSCAPE_DEFAULT = false;
        private const string REPORT_TITLE_NAME = "Report Title";
        private const string REPORT_TITLE_DEFAULT = "SenSmart by Elratro Medical";

        private const string PRE_TIME_NAME = "Pre Time";
        private const double PRE_TIME_DEFAULT = 0.00023148148148148146;
        private const string POST_TIME_NAME = "Post Time";
        private const double POST_TIME_DEFAULT = 0.0020833333333333333;

        // These are the same as defaults in uV2.  They will really take effect on very first run
        // Afterwards other changes will be possible.  Usually grid will begin with these values.
        private const string RSO2_AXIS_MIN_NAME = "rSO2 Axis Minimum";
        private const double RSO2_AXIS_MIN_DEFAULT = 0;
        private const string RSO2_AXIS_MAX_NAME = "rSO2 Axis Maximum";
        private const double RSO2_AXIS_MAX_DEFAULT = 110;
        private const string HBI_AXIS_MIN_NAME = "HbI Axis Minimum";
        private const double HBI_AXIS_MIN_DEFAULT = 0;
        private const string HBI_AXIS_MAX_NAME = "HbI Axis Maximum";
        private const double HBI_AXIS_MAX_DEFAULT = 25;

        private const string DISPLAY_UNITS_METRIC_NAME = "Use Metric";
        private const bool DISPLAY_UNITS_METRIC_DEFAULT = true;

        private const string HBI_VISIBLE_NAME = "HbI Visible";
        private const bool HBI_VISIBLE_DEFAULT = false;

        private const string PULSE_VISIBLE_NAME = "Pulse Visible";
        private const bool PULSE_VISIBLE_DEFAULT = false;

        private const string DESAT_VALUE_NAME = "Desat Value";
        private const int DESAT_VALUE_DEFAULT = 88;

        #endregion

        #region "File Path Getter"

        [DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderPath")]
        static extern bool SHGetSpecialFolderPath( IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate );
        /// <summary>
        /// The returned path is used only as the prefix of the default patient file in LoadOptions.
        /// </summary>
        private string GetPublicDocumentsPath() {
            // 260 characters is MAX_PATH, the buffer size the shell call expects; the bool result
            // is not checked, so on failure the builder stays empty and the default path reduces
            // to the bare suffix.
            StringBuilder path = new StringBuilder( 260 );
            SHGetSpecialFolderPath( IntPtr.Zero, path, 0x002E, false );
            // 0x001A for application data
            // 0x002E for public documents
            return ( path.ToString() );
        }
        #endregion

        #region "Member Variables"

        private string m_PatientFile;
        private string m_PortName;
        private bool m_ReportLandscape;
        private string m_ReportTitle;
        private double m_PreTime;
        private double m_PostTime;
        private double m_rSO2Min;
        private double m_rSO2Max;
        private double m_HbIMin;
        private double m_HbIMax;
        private bool m_Metric;
        private bool m_HbiVis;
        private bool m_PulseVis;
        private int m_DesatVal;

        #endregion

        #region "Event Handling"

        /// <summary>Callback to be called when options are adjusted</summary>
        public OptionsEventHandler OnChange; // call to change options

        /// <summary>
        /// In the shown code only SaveOptions calls this; property setters change fields without
        /// notifying anyone.
        /// </summary>
        private void DoChange() {
            if ( OnChange != null ) {
                OnChange( this );
            }
        }

        #endregion

        #region "Constructor"
        /// <summary>
        /// Loading here makes every property valid as soon as the object exists; each new instance
        /// reads the registry again.
        /// </summary>
        public COptions() {
            LoadOptions();
        }
        #endregion


        /// <summary>
        /// Reads the registry on each call instead of returning m_HbiVis, so a value set through
        /// HbiVis but not yet saved is not seen here.
        /// </summary>
        public bool GetHbiVis()
        {
            return ReadRegistryBool(CU_REGISTRY_PATH, HBI_VISIBLE_NAME, HBI_VISIBLE_DEFAULT);
        }

        public bool GetPulseVis()
        {
            return ReadRegistryBool(CU_REGISTRY_PATH, PULSE_VISIBLE_NAME, PULSE_VISIBLE_DEFAULT);
        }
        public int GetDesatVal()
        {
            return ReadRegistryInt(CU_REGISTRY_PATH, DESAT_VALUE_NAME, DESAT_VALUE_DEFAULT);
        }


        #region "Utilities"

        // Reads a string value from the registry
        private string ReadRegistryString( string Key, string Name, string Default ) {

            object ret;

            // GetValue returns null when the key itself does not exist, and returns Default when
            // the key exists but the named value does not; both cases end in Default.
            ret = Microsoft.Win32.Registry.GetValue( Key, Name, Default );

            if ( ret == null ) {
                return Default;
            }

            // No try block is needed here, since converting a stored string or number to text does
            // not fail.
            return Convert.ToString( ret );

        }
        // Reads a double value from the registry
        private double ReadRegistryDouble( string Key, string Name, double Default ) {

            object ret;

            ret = Microsoft.Win32.Registry.GetValue( Key, Name, Default );

            if ( ret == null ) {
                return Default;
            }

            try {
                // Text that does not parse, such as a value written under a culture with a
                // different decimal separator, throws and is replaced by Default.
                return Convert.ToDouble( ret );
            } catch {
                return Default;
            }
        }
        // Reads a integer value from the registry
        private int ReadRegistryInt( string Key, string Name, int Default ) {

            object ret;

            // Ints are saved as DWORD values and come back as int, so for example a stored 88
            // converts directly.
            ret = Microsoft.Win32.Registry.GetValue( Key, Name, Default );

            if ( ret == null ) {
                return Default;
            }

            try {
                // A string or out-of-range value that cannot become an Int32 throws and falls back
                // to Default.
                return Convert.ToInt32( ret );
            } catch {
                return Default;
            }

        }
        // Reads a boolean value from the registry
        private bool ReadRegistryBool( string Key, string Name, bool Default ) {

            object ret;

            // Bools are saved as the strings "True" or "False", which Convert.ToBoolean parses
            // without regard to case.
            ret = Microsoft.Win32.Registry.GetValue( Key, Name, Default );

            if ( ret == null ) {
                return Default;
            }

            try {
                // Any other text, for example "1", throws and yields Default.
                return Convert.ToBoolean( ret );
            } catch {
                return Default;
            }
        }

        /// <summary>Reads the options from the registry</summary>
        public void LoadOptions() {

            // The folder is looked up on every load, so the patient file default follows the
            // current machine's public documents location.
            string base_path = GetPublicDocumentsPath();

            // The full default path is only used when no value was stored; once saved, the stored
            // path wins even if the folder moves.
            m_PatientFile = ReadRegistryString( CU_REGISTRY_PATH, PATIENT_FILE_NAME, base_path + PATIENT_FILE_DEFAULT );
            m_PortName = ReadRegistryString( CU_REGISTRY_PATH, COM_PORT_NAME, COM_PORT_DEFAULT );
            m_ReportLandscape = ReadRegistryBool( CU_REGISTRY_PATH, REPORT_LANDSCAPE_NAME, REPORT_LANDSCAPE_DEFAULT );
            m_ReportTitle = ReadRegistryString( CU_REGISTRY_PATH, REPORT_TITLE_NAME, REPORT_TITLE_DEFAULT );
            m_PreTime = ReadRegistryDouble( CU_REGISTRY_PATH, PRE_TIME_NAME, PRE_TIME_DEFAULT );
            m_PostTime = ReadRegistryDouble( CU_REGISTRY_PATH, POST_TIME_NAME, POST_TIME_DEFAULT );
            m_rSO2Min = ReadRegistryDouble( CU_REGISTRY_PATH, RSO2_AXIS_MIN_NAME, RSO2_AXIS_MIN_DEFAULT );
            m_rSO2Max = ReadRegistryDouble( CU_REGISTRY_PATH, RSO2_AXIS_MAX_NAME, RSO2_AXIS_MAX_DEFAULT );
            m_HbIMin = ReadRegistryDouble( CU_REGISTRY_PATH, HBI_AXIS_MIN_NAME, HBI_AXIS_MIN_DEFAULT );
            m_HbIMax = ReadRegistryDouble( CU_REGISTRY_PATH, HBI_AXIS_MAX_NAME, HBI_AXIS_MAX_DEFAULT );
            m_Metric = ReadRegistryBool( CU_REGISTRY_PATH, DISPLAY_UNITS_METRIC_NAME, DISPLAY_UNITS_METRIC_DEFAULT );

            // These three are cached here as well, so the HbiVis, PulseVis and DesatVal properties
            // start from the stored values.
            m_HbiVis = ReadRegistryBool(CU_REGISTRY_PATH, HBI_VISIBLE_NAME, HBI_VISIBLE_DEFAULT);
            m_PulseVis = ReadRegistryBool(CU_REGISTRY_PATH, PULSE_VISIBLE_NAME, PULSE_VISIBLE_DEFAULT);
            m_DesatVal = ReadRegistryInt(CU_REGISTRY_PATH, DESAT_VALUE_NAME, DESAT_VALUE_DEFAULT);

        }

        /// <summary>Saves the options to the registry</summary>
        public void SaveOptions() {

            // SetValue creates the key if it is missing; if a write throws partway through, the
            // earlier values stay written and DoChange is not reached.
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, PATIENT_FILE_NAME, m_PatientFile );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, COM_PORT_NAME, m_PortName );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, REPORT_LANDSCAPE_NAME, m_ReportLandscape );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, REPORT_TITLE_NAME, m_ReportTitle );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, PRE_TIME_NAME, m_PreTime );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, POST_TIME_NAME, m_PostTime );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, RSO2_AXIS_MIN_NAME, m_rSO2Min );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, RSO2_AXIS_MAX_NAME, m_rSO2Max );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, HBI_AXIS_MIN_NAME, m_HbIMin );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, HBI_AXIS_MAX_NAME, m_HbIMax );
            Microsoft.Win32.Registry.SetValue( CU_REGISTRY_PATH, DISPLAY_UNITS_METRIC_NAME, m_Metric );
            Microsoft.Win32.Registry.SetValue(CU_REGISTRY_PATH, HBI_VISIBLE_NAME, m_HbiVis);
            Microsoft.Win32.Registry.SetValue(CU_REGISTRY_PATH, PULSE_VISIBLE_NAME, m_PulseVis);
            Microsoft.Win32.Registry.SetValue(CU_REGISTRY_PATH, DESAT_VALUE_NAME, m_DesatVal);


            // Raised only after every value is written, so a handler that reloads options from the
            // registry gets the new values.
            DoChange();

        }

        #endregion

        /// <summary>
        /// Setters on these properties change memory only; SaveOptions must be called to persist
        /// them and to raise OnChange.
        /// </summary>
        public string PatientFile {
            get { return m_PatientFile; }
            set { m_PatientFile = value; }
        }

        public string COMPort {
            get { return m_PortName; }
            set { m_PortName = value; }
        }

        public bool ReportLandscape {
            get { return m_ReportLandscape; }
            set { m_ReportLandscape = value; }
        }

        public string ReportTitle {
            get { return m_ReportTitle; }
            set { m_ReportTitle = value; }
        }

        /// <summary>
        /// Stored and reloaded as a double through the string round trip described in
        /// ReadRegistryDouble.
        /// </summary>
        public double PreTime {
            get { return m_PreTime; }
            set { m_PreTime = value; }
        }

        public double PostTime {
            get { return m_PostTime; }
            set { m_PostTime = value; }
        }

        /// <summary>
        /// The axis limits are not checked against each other, so a minimum above its maximum is
        /// stored as given.
        /// </summary>
        public double rSO2Min {
            get { return m_rSO2Min; }
            set { m_rSO2Min = value; }
        }

        public double rSO2Max {
            get { return m_rSO2Max; }
            set { m_rSO2Max = value; }
        }

        public double HbIMin {
            get { return m_HbIMin; }
            set { m_HbIMin = value; }
        }

        public double HbIMax {
            get { return m_HbIMax; }
            set { m_HbIMax = value; }
        }

        public bool Metric {
            get { return m_Metric; }
            set { m_Metric = value; }
        }

        /// <summary>
        /// Persisted as a DWORD, so only whole numbers survive a save and reload.
        /// </summary>
        public int DesatVal
        {
            get { return m_DesatVal; }
            set { m_DesatVal = value; }
        }

        /// <summary>
        /// HbiVis and PulseVis hold the visibility flags read from the HbI and Pulse visible
        /// settings.
        /// </summary>
        public bool HbiVis
        {
            get { return m_HbiVis; }
            set { m_HbiVis = value; }
        }

        public bool PulseVis
        {
            get { return m_PulseVis; }
            set { m_PulseVis = value; }
        }
    }
}
