using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;

namespace WelvaRio.DataObjects
{
    /// <summary>
    /// Adds the patient, markers and per-channel settings to the series data. The data collection
    /// section is written first and the case section follows.
    /// </summary>
    public class CCaseFile : CDataCollection
    {
        // File and object versions
        const int CASE_FILE_VER = 2;
        /// <summary>
        /// Case section tag. It must stay distinct from the collection (1) and series (3) tags.
        /// </summary>
        const int CASE_FILE_FLAG = 2;

        /// <summary>
        /// Filename for this case
        /// Filename is not saved to the case file
        /// </summary>
        private String m_Filename;

        /// <summary>
        /// CPatientInfo object for this case file
        /// </summary>
        private CPatientInfo m_PatientInfo;

        /// <summary>
        /// List of markers in this case
        /// </summary>
        private List<CMarker> m_MarkerList;

        /// <summary>
        /// Added on 7/5/2004 to add a baseline feature to the UCC file management program
        /// </summary>
        private double[] m_PreBaseline;

        /// <summary>
        /// Both baseline arrays use -1.0 to mean the baseline has not been set.
        /// </summary>
        private double[] m_PostBaseline;

        /// <summary>
        /// Added on 5/20/2014 to allow displaying channel 1 signal on channel 2
        /// </summary>
        private int[] m_LabelChannelBL;

        /// <summary>
        /// Added on 8/23/2014 to allow plotting denoted channels
        /// </summary>
        private int[] m_ChannelGraph;

        /// <summary>
        /// Is fist indication enabled for this case
        /// Changed 23 August 2004 - to be specific to case file rather than to baseline
        /// </summary>
        private bool m_FirstIndication;

        /// <summary>
        /// Pod Associated Information
        /// </summary>
        private int m_numPods;
        /// <summary>
        /// The pod arrays are all sized for six channels. Indexes 0-5 are valid, and accessors
        /// without a guard throw on any other index.
        /// </summary>
        private int[] m_podID;
        private int[] m_podNum;
        private string[] m_PodLocation;
        private string m_DevName;
        private int[] m_refLevel;

        /// <summary>
        /// Allows the user to choose a ref level
        /// </summary>
        private int[] m_userRefLevel;     

        /// <summary>
        /// Default constructor
        /// </summary>
        public CCaseFile()
        {
            m_Filename = "";

            // Initialize the patient info
            m_PatientInfo = new CPatientInfo();
            m_PatientInfo.ParentObject = this;

            // Initialize the marker list
            m_MarkerList = new List<CMarker>();

            // Six channels are fixed here and in every Read/Write loop. Changing the count means
            // changing them all and the file format.
            m_PreBaseline = new double[6];
            m_PostBaseline = new double[6];

            // baseline added (8/20/2014)
            m_LabelChannelBL = new int[6];
            // Default mapping: channel i is graphed as i+1.
            m_ChannelGraph = new int[6];

            // Added 3/28/2014 for use in Pod Management
            m_PodLocation = new string[6];
            m_podID = new int[6];
            m_podNum = new int[6];
            m_refLevel = new int[6];
            m_userRefLevel = new int[6];

            for (int i = 0; i < 6; i++)
            {
                m_PreBaseline[i] = -1.0;
                m_PostBaseline[i] = -1.0;
                m_LabelChannelBL[i] = -1;
                // Zero-based index i maps to graph channel i+1, for example index 0 to 1.
                m_ChannelGraph[i] = i + 1;
                m_podID[i] = 0;
                m_PodLocation[i] = "";
                m_podNum[i] = 0;
                m_refLevel[i] = 0;
                // -1 means the user has not chosen a level, so GetRefLevel falls back to
                // m_refLevel.
                m_userRefLevel[i] = -1;
            }
            m_FirstIndication = false;
            m_numPods = 0;
            m_DevName = "";
        }

        // Declare the OnChange event
        private DataChildEventHandler m_OnMarkerAdded;
        private DataChildEventHandler m_OnMarkerRemoved;
        private DataEventHandler m_OnMarkersCleared;

        #region Protected Class Methods

        // Events raised for the markers
        private void DoMarkerAdded(CMarker Marker)
        {
            if (m_OnMarkerAdded != null)
                m_OnMarkerAdded(this, Marker);
        }

        private void DoMarkerRemoved(CMarker Marker)
        {
            if (m_OnMarkerRemoved != null)
                m_OnMarkerRemoved(this, Marker);
        }

        private void DoMarkersCleared()
        {
            if (m_OnMarkersCleared != null)
                m_OnMarkersCleared(this);
        }

        /// <summary>
        /// Adds an Events column. -2 is the header row, -1 the units row, and any other value is a
        /// data row index.
        /// </summary>
        protected override string GetAdditionalOutputText(int DataIndex)
        {
            // Get the default data line
            String retval = base.GetAdditionalOutputText(DataIndex);
         
            // Add the column header for events
            if (DataIndex == -2)
                return retval + CultureInfo.CurrentCulture.TextInfo.ListSeparator + Universal.Properties.Resources.EventsString;

            // Units - do nothing
            if (DataIndex == -1)
                return retval;

            // The first marker within plus or minus 0.05 s of this row's time in series 0 is
            // attached to the row. A later marker in the same window is ignored.
            CDataSeries dataseries = this.GetDataSeries(0);
            if (DataIndex < dataseries.DataCount)
            {
                double value = dataseries.GetData(DataIndex);
                for (int i = 0; i < m_MarkerList.Count; i++)
                {
                    // 0.05 / 86400 turns 0.05 s into days, the unit of OA dates, which is about
                    // 5.8e-7.
                    if (m_MarkerList[i].MarkerTime.ToOADate() >= (value - 0.05 / (24 * 60 * 60)))
                        if (m_MarkerList[i].MarkerTime.ToOADate() <= (value + 0.05 / (24 * 60 * 60)))
                            return retval + CultureInfo.CurrentCulture.TextInfo.ListSeparator + m_MarkerList[i].MarkerLabel;
                }
            }
           
            return retval;
        }
        #endregion

        #region Public Class Methods

        /// <summary>
        /// Also dirty when the patient info or any marker is dirty.
        /// </summary>
        public override bool IsDirty()
        {
            // Check the patient info
            if (m_PatientInfo.IsDirty())
                return true;

            // Check the markers
            for (int i = 0; i < m_MarkerList.Count; i++)
            {
                if (m_MarkerList[i].IsDirty())
                    return true;
            }

            // Now check myself
            return base.IsDirty();
        }

        // Written and read just like any other C object except that the object calls the underlying
        // CDataSeries that it is based on to handle the storage for individual arrays of data
        public override void Write(BinaryWriter Writer)
        {
            // Inheritance
            base.Write(Writer);

            // Overall version for the data collection
            Writer.Write(CASE_FILE_FLAG);
            // After the collection section comes the case flag and version, filename, patient,
            // marker count and markers, six channel blocks, six graph/pod blocks, the device name,
            // six locations, FirstIndication, then the pod count.
            Writer.Write(CASE_FILE_VER);

            // Write the filename
            Writer.Write(m_Filename);

            // Write the patient info
            m_PatientInfo.Write(Writer);

            // Write the markers
            Writer.Write(m_MarkerList.Count);
            for (int i = 0; i < m_MarkerList.Count; i++)
                m_MarkerList[i].Write(Writer);

            // Added for version 4 - baseline temps
            for (int i = 0; i < 6; i++)
            {
                // The order within each channel block must match Read exactly.
                Writer.Write(m_PreBaseline[i]);
                Writer.Write(m_PostBaseline[i]);
                // added 8/20/2014 for case UCC files
                Writer.Write(m_LabelChannelBL[i]);
                // 10/11/2014 store refLevel as well for accurate recording
                Writer.Write(m_refLevel[i]);
                // Saved apart from m_refLevel so the user's choice survives a save and reload.
                Writer.Write(m_userRefLevel[i]);
            }

            // added for version 5 - channel graph
            for (int i = 0; i < 6; i++)
            {
                // Saved here, but overwritten on Read from m_numPods.
                Writer.Write(m_ChannelGraph[i]);
                Writer.Write(m_podID[i]);
                Writer.Write(m_podNum[i]);
            }

            // Read takes this name, the pod locations and the flags at every version, not only
            // when ver > 1.
            Writer.Write(m_DevName);
            // Added version 5 - pod information
            for (int i = 0; i < 6; i++)
            {
                Writer.Write(m_PodLocation[i]);
            }
            // Added in version 4 - This affects the baselines
            Writer.Write(m_FirstIndication);
            // Read rebuilds the channel graph from this value.
            Writer.Write(m_numPods);
        }

        // Write information tot the output file in text format for import to Excel or other analysis software
        public override void Write(TextWriter Writer)
        {
            // Write the patient info
            m_PatientInfo.Write(Writer);

            // Add the first indication flag
            if (m_FirstIndication)
                Writer.WriteLine(Universal.Properties.Resources.FirstIndicationString);

            // Assumes series 0 is time and every channel has three series. For example, 7 series
            // give (7-1)/3 = 2 channels.
            int n_channels = (this.DataSeriesCount - 1) / 3;

            // Coloumn Units
            string writestring = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            for (int i = 0; i < n_channels; i++ )
            {
                int ch = this.GetPodNum(i);
                // Each channel label is followed by two empty fields so it spans that channel's
                // three columns.
                writestring += CultureInfo.CurrentCulture.TextInfo.ListSeparator + Universal.Properties.Resources.ChannelString + " " + ch.ToString() + CultureInfo.CurrentCulture.TextInfo.ListSeparator + CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            }

            Writer.WriteLine(writestring);

            // Write the data series
            base.Write(Writer);
        }

        // Read data for this case file
        public override void Read(BinaryReader Reader)
        {
            // Inheritance           
            base.Read(Reader);

            // Check the flag
            int flag = Reader.ReadInt32();
            // The base collection section has already been read by this point. A mismatch here
            // means the case section is corrupt or the file is of another kind.
            if (flag != CASE_FILE_FLAG)
                throw new FileLoadException("Case File - Attempt to load invalid file section: " + flag.ToString());

            // Check the version
            int ver = Reader.ReadInt32();
            // Version 1 files leave out the per-channel ref and graph fields. Those keep the
            // values set in the constructor.
            if (ver <= 0 || ver > CASE_FILE_VER)
                throw new FileLoadException("Case File - Unknown File Version: " + ver.ToString());

            // Read the filename
            this.m_Filename = Reader.ReadString();

            // Read the patient info
            m_PatientInfo.Read(Reader);

            // Read the markers
            int MarkerCount = Reader.ReadInt32();
            // Markers read from the file get no parent and raise no events.
            this.m_MarkerList.Clear();
            for (int i = 0; i < MarkerCount; i++)
            {
                CMarker marker = new CMarker();
                marker.Read(Reader);
                this.m_MarkerList.Add(marker);
            }

            // Version 4 and above of the reader read pre and post baseline
            for (int i = 0; i < 6; i++)
            {
                m_PreBaseline[i] = Reader.ReadDouble();
                m_PostBaseline[i] = Reader.ReadDouble();
                // The fields read under ver > 1 follow the same order as Write.
                if (ver > 1)
                {
                    m_LabelChannelBL[i] = Reader.ReadInt32();
                    m_refLevel[i] = Reader.ReadInt32();
                    m_userRefLevel[i]=Reader.ReadInt32();
                }
            }
            // Six graph/pod blocks, read only for files newer than version 1.
            if (ver > 1)
            {
                for (int i = 0; i < 6; i++)
                {
                    m_ChannelGraph[i] = Reader.ReadInt32();
                    m_podID[i] = Reader.ReadInt32();
                    m_podNum[i] = Reader.ReadInt32();
                }
            }
            // Read for every version.
            m_DevName = Reader.ReadString();
            for (int i = 0; i < 6; i++)
                {
                    m_PodLocation[i] = Reader.ReadString();
                }
            // added in version 4
            m_FirstIndication = Reader.ReadBoolean();
            // Overwrites any stored channel graph: the first m_numPods channels map to i+1 and the
            // rest to 0.
            this.m_numPods = Reader.ReadInt32();
            for (int i = 0; i < 6; i++)
            {
                if (i < this.m_numPods)
                {
                    // For example, with 3 pods the graph becomes 1,2,3,0,0,0.
                    this.m_ChannelGraph[i] = i + 1;
                }
                else
                {
                    this.m_ChannelGraph[i] = 0;
                }
            }


        }

        /// <summary>
        /// Get the channel graph corresponding to the index (base channel)
        /// index should be zero indexed
        /// </summary>
        /// <param name="Index">zero indexed value</param>
        /// <returns>channel noted for graphing</returns>
        public int GetChanGraph(int Index)
        {
            // Indexes of 6 and above give 0. Negative indexes still throw.
            if (Index >= 6)
                return 0;
            return m_ChannelGraph[Index];
        }

        // added 8/20/2014 to enable custom channel graphing
        public void SetChanGraph(int GraphVal, int Index)
        {
            // Indexes of 6 and above are ignored silently.
            if (Index < 6)
                m_ChannelGraph[Index] = GraphVal;
        }

        /// <summary>
        /// Get a marker at a specific index
        /// </summary>
        /// <param name="Index">Index to retrieve marker from</param>
        /// <returns>CMarker object</returns>
        public CMarker GetMarker(int Index)
        {
            return m_MarkerList[Index];
        }

        /// <summary>
        /// Add a Marker to this dataset
        /// </summary>
        /// <param name="Marker">CMarker to add to the dataset</param>
        public void AddMarker(CMarker Marker)
        {
            if (!m_MarkerList.Contains(Marker))
            {
                this.m_MarkerList.Add(Marker);
                Marker.ParentObject = this;

                // Raise the necessary events
                DoMarkerAdded(Marker);
                DoChange();
            }
        }

        /// <summary>
        /// Remove a Marker from this dataset
        /// </summary>
        /// <param name="Marker">CMarker to remove from the dataset</param>
        public void RemoveMarker(CMarker Marker)
        {
            if (m_MarkerList.Contains(Marker))
            {
                this.m_MarkerList.Remove(Marker);
                Marker.ParentObject = null;

                DoMarkerRemoved(Marker);
                DoChange();
            }
        }

        /// <summary>
        /// Remove a marker attached to this case file based on its index
        /// </summary>
        /// <param name="Index">int index of marker</param>
        public void RemoveMarker(int Index)
        {
            CMarker marker = m_MarkerList[Index];
            this.RemoveMarker(marker);
        }

        /// <summary>
        /// Clear all markers attached to this case file
        /// </summary>
        public void ClearMarkers()
        {
            // First, make sure that our object is not the parent of this markerinfo
            for (int i = 0; i < m_MarkerList.Count; i++)
            {
                this.m_MarkerList[i].ParentObject = null;
            } 
            // Now clear out the list
            this.m_MarkerList.Clear();

            // Raise the event
            this.DoMarkersCleared();
            
            // Raise the OnChange event
            this.DoChange();
        }
        #endregion

        #region Public Property Get/Set methods

        /// <summary>
        /// Get or set the filename
        /// </summary>
        public String Filename
        {
            get { return m_Filename; }
            set
            {
                if (m_Filename != value)
                {
                    m_Filename = value;
                    DoChange();
                }
            }
        }
        /// <summary>
        /// Get the number of markers contained in this case file
        /// </summary>
        public int MarkerCount
        {
            get { return m_MarkerList.Count; }
        }

        /// <summary>
        /// Get or set the patinet information for this case file
        /// </summary>
        public CPatientInfo PatientInformation
        {
            get { return m_PatientInfo; }
            set 
            {
                if (!m_PatientInfo.Equals(value))
                {
                    m_PatientInfo = value;
                    m_PatientInfo.ParentObject = this;

                    DoChange();
                }
            }
        }

        // Added for convenience of accessing the recording time + date
        public DateTime RecordingDate
        {
            // Needs at least one series. With an empty series 0 the value is 0, which is the OA
            // date epoch.
            get { return DateTime.FromOADate(this.GetDataSeries(0).MinValue); }
        }

        public TimeSpan RecordingTime
        {
            // The span runs from the smallest to the largest time value in series 0.
            get
            {
                DateTime startdate = DateTime.FromOADate(this.GetDataSeries(0).MinValue);
                DateTime enddate = DateTime.FromOADate(this.GetDataSeries(0).MaxValue);

                return enddate.Subtract(startdate);
            }
        }

        // Added for convenience of accessing pre / post baseline
        public double GetPreBaseline(int Channel)
        {
            return m_PreBaseline[Channel];
        }
        public double GetPostBaseline(int Channel)
        {
            return m_PostBaseline[Channel];
        }
        public double GetLabelChannelBL(int Channel)
        {
            return m_LabelChannelBL[Channel];
        }
        // Pod Associated info
        public void SetRefLevel(int Channel, int Value)
        {
            // These pod and ref setters raise no change event, so they do not make the case dirty.
            m_refLevel[Channel] = Value;
        }
        public void SetLabelChannelBL(int Channel, int Value)
        {
            m_LabelChannelBL[Channel] = Value;
        }
        public void SetPreBaseline(int Channel, double Value)
        {
            if (m_PreBaseline[Channel] != Value)
            {
                m_PreBaseline[Channel] = Value;
                DoChange();
            }
        }
        public void SetPostBaseline(int Channel, double Value)
        {
            if (m_PostBaseline[Channel] != Value)
            {
                m_PostBaseline[Channel] = Value;
                DoChange();
            }
        }
        public void SetPodID(int Channel, int Value)
        {
            m_podID[Channel] = Value;
        }
        public int GetPodID(int Channel)
        {
            return m_podID[Channel];
        }
        public void SetPodNum(int Channel, int Value)
        {
            // Stores the value plus one. SetPodNum(c, 0) reads back as 1 from GetPodNum.
            m_podNum[Channel] = Value+1;
        }
        public int GetRefLevel(int Channel)
        {
            int refLevel = 0;
            // A user level of 0 or more overrides the stored level.
            if (m_userRefLevel[Channel] >= 0)
                refLevel = m_userRefLevel[Channel];
            else
                refLevel = m_refLevel[Channel];

            // The result is never negative.
            refLevel = Math.Max(refLevel, 0);
            return refLevel;
        }
        public int GetPodNum(int Channel)
        {
            return m_podNum[Channel];
        }
        public void SetPodLoc(int Channel, String Value)
        {
            m_PodLocation[Channel] = Value;
        }
        public String GetPodLoc(int Channel)
        {
            return m_PodLocation[Channel];
        }
        public void SetUserRefLevel(int Channel, int Value)
        {
            m_userRefLevel[Channel] = Value;
        }


        public bool FirstIndication
        {
            get { return m_FirstIndication; }
            set
            {
                if (m_FirstIndication != value)
                {
                    m_FirstIndication = value;
                    DoChange();
                }
            }
        }
        public int NumberOfPods
        {
            get { return m_numPods; }
            set { m_numPods = value; }
        }
        public String DeviceName
        {
            get { return m_DevName; }
            set { m_DevName = value; }
        }

        #endregion

        #region Public Events

        // Event definitions	
        public event DataChildEventHandler OnMarkerAdded
        {
            add { m_OnMarkerAdded += value; }
            remove { m_OnMarkerAdded -= value; }
        }
        public event DataChildEventHandler OnMarkerRemoved
        {
            add { m_OnMarkerRemoved += value; }
            remove { m_OnMarkerRemoved -= value; }
        }

        public event DataEventHandler OnMarkersCleared
        {
            add { m_OnMarkersCleared += value; }
            remove { m_OnMarkersCleared -= value; }
        }
        #endregion
    }
}
