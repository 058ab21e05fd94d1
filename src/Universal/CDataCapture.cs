/*
 * Downloads recordings from an oximeter on a serial port and turns the selected ones into a new
 * case, alongside a small patient list kept in a binary file. The port chosen in the combo is
 * saved to the options and handed to the oximeter object, which raises data and connection-lost
 * events that are marshalled onto the UI thread. While m_InCapture is set, each data event
 * rebuilds the recordings list from the whole dump, with m_ListedSegments mapping rows back to
 * segments. The flag also blocks selection handling and case generation, and it is cleared when
 * the dump is complete, on stop, on disconnect or when the connection drops. Generating a case
 * builds a time series plus three series per pod and fills them with AddSegment for each selected
 * recording, then attaches a copy of the selected patient.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;

using WelvaRio.DataObjects;
using WelvaRio;

namespace Universal
{
    public partial class CDataCapture : CReport
    {
#region "Constants"
        /// <summary>
        /// Factor applied to the third series of each non-SpO2 pod in AddSegment: for example a raw
        /// 150 is stored as 150 * 0.02 = 3.0.
        /// </summary>
        private const double HBI_SCALING = 0.02;
#endregion

        /// <summary>
        /// Device object created in InitializeMembers; its port is reassigned whenever the combo
        /// selection changes.
        /// </summary>
        private CElratroUniv                      m_TestOximeter;
        /// <summary>
        /// Latest data handed over by the oximeter's new-data event; case generation and the list
        /// only use it when it is a COxiData.
        /// </summary>
        private COximeterData                   m_OximeterDump;
        /// <summary>
        /// Patient records held in the same order as the rows of listPatients, so one index
        /// addresses both.
        /// </summary>
        private List<CPatientInfo>              m_Patients;
        /// <summary>
        /// The segment of the download that each row of the recordings list shows, by row.
        /// </summary>
        private List<int>                       m_ListedSegments;

        /// <summary>
        /// Last marker label handed out by GetNextEventLabel; an empty string means the next label
        /// is "a".
        /// </summary>
        private string                          m_EventLabel;
        /// <summary>
        /// Set while UpdateCOMCombo refills the combo, so the selection handler does not disconnect
        /// and save options for programmatic changes.
        /// </summary>
        private bool                            m_IgnoreComboEvents;
        /// <summary>
        /// True from a successful GetRecordings call until the dump is complete or capture is
        /// stopped, disconnected or lost; list selection, case generation and incoming data all
        /// check it.
        /// </summary>
        private bool                            m_InCapture;

#region "Control Events"

        public CDataCapture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: UpdateCOMCombo runs before m_TestOximeter exists, which is only
        /// harmless because the ignore flag makes the combo handler return early. m_Patients must
        /// also exist before LoadPatientFile fills it.
        /// </summary>
        public override void InitializeMembers()
        {
            m_IgnoreComboEvents = false;
            UpdateCOMCombo();

            ResetEventLabels();

            m_Patients = new List<CPatientInfo>();
            LoadPatientFile();
            m_ListedSegments = new List<int>();

            m_TestOximeter = new CElratroUniv();
            // The port comes from the saved options rather than the combo text, which may be blank
            // if that port is no longer present.
            m_TestOximeter.PortName = Options.COMPort;

            m_TestOximeter.OnNewData += new OximeterNewDataHandler(DoNewOxiData);
            m_TestOximeter.OnConnectionLost += new OximeterHandler(DoConnectionLost);
            m_InCapture = false;
            buttonStopRecordings.Enabled = false;
        }

        /// <summary>
        /// While a download is running, selection changes are ignored so the Generate Case button
        /// stays disabled until the capture finishes.
        /// </summary>
        private void listRecordings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_InCapture)
            {
                return;
            }

            COxiData oSourceData = m_OximeterDump as COxiData;

            // The selected row is mapped through m_ListedSegments because rows skip segments that
            // have no points, so row and segment numbers can differ.
            if (oSourceData.GetHeaderType(m_ListedSegments[this.listRecordings.SelectedIndex]) == Constants.CHECKSUM_ERROR)
            {
                this.buttonGenerateCase.Enabled = false;
            }
            else
            {
                this.buttonGenerateCase.Enabled = this.listRecordings.SelectedIndices.Count > 0;
            }
            this.buttonStopRecordings.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the port list from the ports the system reports and reselects the saved port
        /// only if it is still among them.
        /// </summary>
        private void UpdateCOMCombo()
        {
            m_IgnoreComboEvents = true;

            int iCount;
            string sPortName;
            string[] arrNames = SerialPort.GetPortNames();
            comboCOMPorts.Items.Clear();
            for (iCount = 0; iCount < arrNames.Length; iCount++)
            {
                sPortName = arrNames[iCount];
                // Trailing non-digit characters are stripped from each name, so "COM3x" becomes
                // "COM3". A name with no digits is reduced to empty and skipped.
                while(sPortName.Length > 0 && !Char.IsDigit(sPortName[sPortName.Length-1]))
                {
                    sPortName = sPortName.Remove(sPortName.Length-1);
                }
                if (sPortName.Length > 0)
                {
                    comboCOMPorts.Items.Add(sPortName);
                }            
            }

            if (comboCOMPorts.Items.Contains(Options.COMPort))
            {
                comboCOMPorts.Text = Options.COMPort;
            }
            else
            {
                // With no match the combo shows nothing, but Options.COMPort keeps its value.
                comboCOMPorts.Text = "";
            }
            m_IgnoreComboEvents = false;
        }

        private void comboCOMPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_IgnoreComboEvents)
            {
                return;
            }

            // Any open connection is closed before switching ports, so the device object is never
            // left connected on a port other than the one it names.
            buttonDisconnect_Click(this, new EventArgs());
            Options.COMPort = comboCOMPorts.Text;
            Options.SaveOptions();
            m_TestOximeter.PortName = Options.COMPort;
        }
#endregion

#region "Private Methods"
        /// <summary>
        /// Reads an Int32 count followed by that many patient records, the layout SavePatientFile
        /// writes. A read error is swallowed, which keeps the patients read before the error.
        /// </summary>
        private void LoadPatientFile()
        {
            m_Patients.Clear();

            if (!File.Exists(Options.PatientFile))
            {
                return;
            }

            BinaryReader cFile = new BinaryReader(File.Open(Options.PatientFile,FileMode.Open));
            try
            {
                int iCount = cFile.ReadInt32();
                listPatients.Items.Clear();
                for (int iPatient = 0; iPatient < iCount; iPatient++)
                {
                    CPatientInfo cPatient = new CPatientInfo();
                    cPatient.Read(cFile);
                    m_Patients.Add(cPatient);
                    listPatients.Items.Add(cPatient.Name);
                }
                // The first patient is selected so the edit and remove handlers have a valid
                // SelectedIndex.
                if (iCount > 0)
                {
                    listPatients.SelectedIndex = 0;
                }
            }
            catch
            { }
            cFile.Close();
        }

        /// <summary>
        /// Writes the whole list again, creating the folder taken from the text up to the last
        /// backslash in the path first. FileMode.Create truncates any existing file.
        /// </summary>
        private void SavePatientFile()
        {
            int iIndex = Options.PatientFile.LastIndexOf('\\');
            string sDefaultPath = Options.PatientFile.Substring(0,iIndex+1);
            if (!Directory.Exists(sDefaultPath))
            {
                Directory.CreateDirectory(sDefaultPath);
            }
            BinaryWriter cFile = new BinaryWriter(File.Open(Options.PatientFile, FileMode.Create));
            cFile.Write(m_Patients.Count);
            for (int iPatient = 0; iPatient < m_Patients.Count; iPatient++)
            {
                m_Patients[iPatient].Write(cFile);
            }
            cFile.Close();
        }

        private void ResetEventLabels()
        {
            m_EventLabel = "";
        }

        /// <summary>
        /// Returns labels in the sequence a, b, ... z, aa, ab, ... az, ba, and so on, stepping the
        /// last letter and carrying leftward like a counter.
        /// </summary>
        private string GetNextEventLabel()
        {
            if (m_EventLabel == "")
            {
                m_EventLabel = "a";
            }
            else
            {
                //try to increment the last letter
                int index = m_EventLabel.Length-1;
                char[] arrEventLabel = m_EventLabel.ToCharArray();
                int iNext;
                char cNext;
                bool bAppend = false;
                while (index >= 0)
                {
                    // Each position is stepped by one character code: after 'z' the next code is
                    // not a letter, so that position becomes 'a' and the carry moves left. For
                    // example "az" becomes "ba".
                    iNext = Convert.ToInt32(m_EventLabel[index])+1;
                    cNext = Convert.ToChar(iNext);
                    if (Char.IsLetter(cNext))
                    {
                        arrEventLabel[index] = cNext;
                        index = -1;
                    }
                    else
                    {
                        arrEventLabel[index] = 'a';
                        // bAppend ends up true only when the carry passes the first character. In
                        // that case every position has rolled over to 'a', so "zz" becomes "aa"
                        // plus one more "a", giving "aaa".
                        bAppend = (index == 0);
                        index--;
                    }
                }

                //construct new eventLabel            
                m_EventLabel = "";
                for (index = 0; index < arrEventLabel.Length; index++)
                {
                    m_EventLabel += arrEventLabel[index].ToString();
                }
                if (bAppend)
                {
                    m_EventLabel += "a";
                }
            }
            return m_EventLabel;
        }

        /// <summary>
        /// Runs on the UI thread after each data event and rebuilds the whole list from the current
        /// dump rather than adding to it. The list and m_ListedSegments are cleared together so
        /// their rows stay matched.
        /// </summary>
        private void AddToListControl(object Sender, EventArgs e)
        {
            if (!(m_OximeterDump is COxiData))
            {
                return;
            }

            COxiData oSourceData = m_OximeterDump as COxiData;

            listRecordings.Items.Clear();
            m_ListedSegments.Clear();
            recordCount.Text = "0 " + Universal.Properties.Resources.RecordsString;
            for (int iSegment = 0; iSegment < oSourceData.SegmentCount; iSegment++)
            {
                try 
                {
                    if (oSourceData.GetSegmentPointCount(iSegment)>0)
                    {        
                        DateTime oTime;
                        oTime = DateTime.FromOADate(oSourceData.GetSegmentStartDate(iSegment));
                        string sAdd = oTime.ToShortDateString()+" "+oTime.ToLongTimeString();
                        oTime = DateTime.FromOADate(oSourceData.GetSegmentStopDate(iSegment));
                        sAdd += " - " + oTime.ToShortDateString() + " " + oTime.ToLongTimeString();
                        // Recordings with header type 0x20 stay in the list, but show a checksum
                        // error text in place of their dates. m_ListedSegments keeps each row's
                        // segment, since recordings of no samples are left out.
                        if (oSourceData.GetHeaderType(iSegment) == Constants.CHECKSUM_ERROR)
                        {
                            sAdd = "*** Checksum Error ***";
                        }
                        listRecordings.Items.Add(sAdd);
                        m_ListedSegments.Add(iSegment);
                        recordCount.Text = listRecordings.Items.Count + " " + Universal.Properties.Resources.RecordsString;
                    }
                }
                catch
                {
                    // Any error while reading a segment ends the loop, leaving only the rows added
                    // before it.
                    iSegment = oSourceData.SegmentCount;
                }
            }

            if (listRecordings.Items.Count > 0)
            {
                // Selecting row 0 fires listRecordings_SelectedIndexChanged, but during capture
                // that handler returns at once.
                listRecordings.SelectedIndex = 0;
            }

            // Capture mode is left only once the device object reports the dump complete; earlier
            // events just refresh the list.
            if (m_OximeterDump.DataComplete)
            {
                m_InCapture = false;
                progressCapture.Value = 0;
                buttonGenerateCase.Enabled = listRecordings.SelectedIndices.Count > 0;
                buttonStopRecordings.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the controls in the same way as a disconnect, then reports the failure; it is
        /// reached only through DoConnectionLost.
        /// </summary>
        private void ConnectionLost(object Sender, EventArgs e)
        {
            m_InCapture = false;
            progressCapture.Value = 0;
            buttonConnect.Enabled = true;
            buttonDisconnect.Enabled = false;
            buttonGetRecordings.Enabled = false;
            buttonStopRecordings.Enabled = false;
            buttonGenerateCase.Enabled = listRecordings.SelectedIndices.Count > 0;
            labelConnected.Visible = false;
            MessageBox.Show(Universal.Properties.Resources.OpenFailureString, Universal.Properties.Resources.OximeterString, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Appends one recording to the case: one time row per sample, then a closing row of -1.0
        /// values in every data series one second after the last sample. Case series 3p+1, 3p+2 and
        /// 3p+3 belong to pod p and read source channels 2p and 2p-1.
        /// </summary>
        private void AddSegment(CCaseFile Case, COxiData Data, int Segment)
        {
            int iData;
            int iChannel;
            int iPod;
            int iValue;
            int iRow;
            int iSourceChannel;

            double dTime = Data.GetSegmentStopDate(Segment);
            double dTimePerPoint = Data.GetSegmentTimePerPoint(Segment);
            int iPoints = Data.GetSegmentPointCount(Segment);
            // Times are OLE Automation dates in days. Stepping back (points - 1) sample periods
            // from the stop time gives the first sample's time; for example 10 points at 1 s end 9
            // s after the start.
            dTime -= (Convert.ToDouble(iPoints)-1)*dTimePerPoint;

            // Labels start again at "a" for each recording added.
            ResetEventLabels();
            for (iData = 0; iData < Data.GetSegmentPointCount(Segment); iData++)
            {
                // SortedInsert places the time in order, so recordings can be added in any order,
                // and the returned row is where every channel's value for this sample goes.
                iRow = Case.GetDataSeries(0).SortedInsert(dTime);
                bool bAddedMarker = false;
                for (iChannel = 1; iChannel < Case.DataSeriesCount; iChannel++)
                {
                    int iChannelPod;
                    double dScale;
                    switch (iChannel)
                    {
                        case 1:
                        case 4:
                        case 7:
                        case 10:
                        case 13:
                        case 16:
                            // For the reference series, case channels 1, 4, 7... map to pods 0, 1,
                            // 2..., and a pod exists only if it is below half the source channel
                            // count. For example 4 source channels give pods 0 and 1.
                            iPod = iChannel / 3;
                            if (iPod < Data.GetSegmentChannelCount(Segment) / 2)
                            {
                                iValue = Data.GetPodReference(Segment,iPod);
                                // A stored reference of 127 is recorded as 0. SpO2 pods ignore the
                                // stored reference and take the desaturation value from the
                                // options.
                                if (iValue == 127)
                                {
                                    iValue = 0;
                                }
                                if (Case.GetPodID(iPod) == Constants.SpO2_DATA)
                                {
                                    iValue = Options.GetDesatVal();
                                }
                            }
                            else
                            {
                                iValue = 255;
                            }
                            Case.GetDataSeries(iChannel).Insert((double)iValue,iRow);
                            break;
                        case 2:
                        case 5:
                        case 8:
                        case 11:
                        case 14:
                        case 17:
                            // Case channels 2, 5, 8... read source channels 0, 2, 4.... A source
                            // byte above 0x7F carries an event flag in its top bit: 0x95 adds a
                            // marker and stores 0x15, which is 21.
                            int iPercentChannel = (iChannel/3)*2;
                            if (iPercentChannel < Data.GetSegmentChannelCount(Segment))
                            {
                                iValue = Data.GetSegmentData(Segment,iPercentChannel,iData);
                                if (iValue > 0x7F)
                                {
                                    // At most one marker is added per sample time, even when
                                    // several channels carry the flag.
                                    if(!bAddedMarker)
                                    {
                                        CMarker cMark = new CMarker();
                                        cMark.MarkerTime = DateTime.FromOADate(dTime);
                                        cMark.MarkerLabel = GetNextEventLabel();
                                        Case.AddMarker(cMark);
                                        bAddedMarker = true;
                                    }
                                    iValue -= 0x80;
                                }
                            }
                            else
                            {
                                // A missing source channel is filled with 127 so every row has a
                                // value in every series.
                                iValue = 127;
                            }
                            Case.GetDataSeries(iChannel).Insert((double)iValue,iRow);

                            break;
                        case 3:
                        case 6:
                        case 9:
                        case 12:
                        case 15:
                        case 18:
                            // Case channels 3, 6, 9... read source channels 1, 3, 5... and belong
                            // to pods 0, 1, 2....
                            iSourceChannel = (iChannel/3)*2-1;
                            iChannelPod = (iChannel/3)-1;
                            if (iSourceChannel < Data.GetSegmentChannelCount(Segment))
                            {
                                iValue = Data.GetSegmentData(Segment,iSourceChannel,iData);
                                if (Case.GetPodID(iChannelPod) == Constants.SpO2_DATA)
                                {
                                    // SpO2 pods expand the top of the raw range: values 201 to 250
                                    // are stretched by two, so 225 becomes 250, and anything above
                                    // 250 becomes 511.
                                    if (iValue > 250)
                                    {
                                        iValue = 511;
                                    }
                                    else if (iValue > 200 && iValue < 251)
                                    {
                                        iValue = 200 + (iValue - 200) * 2;
                                    }
                                }
                            }
                            else if (Case.GetPodID(iChannelPod) == Constants.SpO2_DATA)
                            {
                                iValue = 511;
                            }
                            else
                            {
                                iValue = 255;
                            }
                            // SpO2 pod values are stored unscaled; all others are multiplied by
                            // HBI_SCALING.
                            if (Case.GetPodID(iChannelPod) == Constants.SpO2_DATA)
                            {
                                dScale = 1.0;
                            }
                            else
                            {
                                dScale = HBI_SCALING;
                            }
                            Case.GetDataSeries(iChannel).Insert((double)iValue*dScale,iRow);
                            break;
                    }
                }
                dTime += dTimePerPoint;
            }
            // After the loop dTime is one period past the last sample. Adding one second minus
            // that period puts the closing row one second after the last sample.
            dTime += 1.0/(24.0*3600.0)-dTimePerPoint;
            iRow = Case.GetDataSeries(0).SortedInsert(dTime);
            for (iChannel = 0; iChannel < Case.DataSeriesCount-1; iChannel++)
            {
                Case.GetDataSeries(iChannel+1).Insert(-1.0,iRow);
            }
        }

        /// <summary>
        /// May be raised off the UI thread, so the list is updated through BeginInvoke, which
        /// queues the call without waiting. Data arriving outside capture mode is dropped.
        /// </summary>
        private void DoNewOxiData(COximeter Sender, COximeterData Data)
        {
            if (m_InCapture)
            {
                m_OximeterDump = Data;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new EventHandler(AddToListControl));
                }
                else
                {
                    this.AddToListControl(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Marshals the loss handling onto the UI thread in the same way as new data.
        /// </summary>
        private void DoConnectionLost(COximeter Sender)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(ConnectionLost));
            }
            else
            {
                this.ConnectionLost(this, new EventArgs());
            }
        }

        #endregion

        #region "Form Event Handlers"

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            UpdateCOMCombo();
        }

        /// <summary>
        /// The buttons switch and the connected label appears only if Connect returns without
        /// throwing; on failure the form stays as it was.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                m_TestOximeter.Connect();
                buttonConnect.Enabled = false;
                buttonDisconnect.Enabled = true;
                buttonGetRecordings.Enabled = true;
            }
            catch
            {
                MessageBox.Show(Universal.Properties.Resources.OpenFailureString, Universal.Properties.Resources.OximeterString, MessageBoxButtons.OK);
                return;
            }

            labelConnected.Visible = true;
        }

        /// <summary>
        /// Also called when the port selection changes, which takes the form out of capture mode
        /// before the port is swapped.
        /// </summary>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            m_InCapture = false;
            progressCapture.Value = 0;
            m_TestOximeter.Disconnect();
            buttonConnect.Enabled = true;
            buttonDisconnect.Enabled = false;
            buttonGetRecordings.Enabled = false;
            buttonStopRecordings.Enabled = false;
            buttonGenerateCase.Enabled = listRecordings.SelectedIndices.Count > 0;
            labelConnected.Visible = false;
        }

        private void buttonGetRecordings_Click(object sender, EventArgs e)
        {
            try
            {
                // A second click during a running capture does nothing.
                if (m_InCapture)
                {
                    return;
                }

                // Old data, and the rows that show it, are cleared before requesting recordings.
                // Capture state is set only after GetRecordings returns, so a throw leaves the
                // screen idle.
                m_TestOximeter.ClearData();
                listRecordings.Items.Clear();
                recordCount.Text = "0 " + Universal.Properties.Resources.RecordsString;
                m_TestOximeter.GetRecordings();
                m_InCapture = true;
                buttonGenerateCase.Enabled = false;
                buttonStopRecordings.Enabled = true;
            }
            catch
            {
                MessageBox.Show(Universal.Properties.Resources.GetFailureString, Universal.Properties.Resources.OximeterString, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds a case from every selected recording. Pod count, device name, pod details and
        /// baselines come from the first selected row, and the series count follows the widest
        /// selected recording.
        /// </summary>
        private void buttonGenerateCase_Click(object sender, EventArgs e)
        {
            int iCount;
            int iMaxChannels = 0;
            int iBaseline;

            if (!(m_OximeterDump is COxiData))
            {
                return;
            }

            if (m_InCapture)
            {
                return;
            }

            COxiData oSourceData = m_OximeterDump as COxiData;

            // Only the first selected row is checked here against the checksum error header type.
            if (oSourceData.GetHeaderType(m_ListedSegments[this.listRecordings.SelectedIndex]) == Constants.CHECKSUM_ERROR)
            {
                return;
            }

            CCaseFile oNew = new CCaseFile();

            for (iCount = 0; iCount < listRecordings.SelectedIndices.Count; iCount++)
            {
                iMaxChannels = Math.Max(iMaxChannels,
                    oSourceData.GetSegmentChannelCount(m_ListedSegments[listRecordings.SelectedIndices[iCount]]));
            }

            // Each pod uses two source channels but three case series, so the count is scaled by
            // 1.5: 4 source channels become 6 series, plus the time series at index 0 gives 7 in
            // the loop below.
            iMaxChannels = iMaxChannels + iMaxChannels / 2;

            oNew.NumberOfPods = oSourceData.GetNumPods(m_ListedSegments[listRecordings.SelectedIndex]);

            oNew.DeviceName = oSourceData.GetDevName(m_ListedSegments[listRecordings.SelectedIndex]);
            int iPodIndex;

            for (iPodIndex = 0; iPodIndex < oNew.NumberOfPods; ++iPodIndex)
            {
                oNew.SetPodID(iPodIndex, oSourceData.GetPodID(m_ListedSegments[listRecordings.SelectedIndex], iPodIndex));
                // Pod names are read with a one-based index, while the other pod properties use a
                // zero-based one.
                oNew.SetPodLoc(iPodIndex, oSourceData.GetPodName(m_ListedSegments[listRecordings.SelectedIndex], iPodIndex + 1));
                oNew.SetPodNum(iPodIndex, oSourceData.GetPodNum(m_ListedSegments[listRecordings.SelectedIndex], iPodIndex));
                oNew.SetRefLevel(iPodIndex, oSourceData.GetPodReference(m_ListedSegments[listRecordings.SelectedIndex], iPodIndex));
            }
            
            for (iCount = 0; iCount < iMaxChannels + 1; iCount++)
            {
                CDataSeries oSeries = new CDataSeries();
                switch (iCount)
                {
                    case 0:
                        oSeries.Name = "Time";
                        oSeries.Units = CUnitType.Time;
                        break;

                    case 1:
                    case 4:
                    case 7:
                    case 10:
                    case 13:
                    case 16:
                        oSeries.Name = "Ref";
                        oSeries.Units = CUnitType.Percent;
                        oSeries.MinValid = 0;
                        oSeries.MaxValid = 100;
                        break;
                    case 2:
                    case 5:
                    case 8:
                    case 11:
                    case 14:
                    case 17:
                        // The second series of each pod is named after the pod's data type: rSO2
                        // pods get "rSO2", all others "SpO2".
                        if (oNew.GetPodID((iCount/3))==Constants.rSO2_DATA)
                        {
                             oSeries.Name = "rSO2";
                        }
                        else
                        {
                            oSeries.Name = "SpO2";
                        }
                        oSeries.Units = CUnitType.Percent;
                        oSeries.MinValid = 0;
                        oSeries.MaxValid = 100;
                        break;
                    case 3:
                    case 6:
                    case 9:
                    case 12:
                    case 15:
                    case 18:
                        oSeries.Name = "HbI";
                        oSeries.Units = CUnitType.g_dL;
                        oSeries.MinValid = 0;
                        // The third series is HbI in g/dL, capped at 5, for rSO2 pods, and Pulse
                        // in bpm, capped at 300, for all others.
                        if (oNew.GetPodID((iCount/3)-1)==Constants.rSO2_DATA)
                        {
                            oSeries.MaxValid = 5;
                        }
                        else
                        {
                            oSeries.Units = CUnitType.bpm;
                            oSeries.MaxValid = 300;
                            oSeries.Name = "Pulse";
                        }
                        break;
                }
                oNew.AddDataSeries(oSeries);
            }

            // Recordings are added in selection order, and the sorted insert in AddSegment orders
            // their rows by time.
            for (iCount = 0; iCount < listRecordings.SelectedIndices.Count; iCount++)
            {
                AddSegment(oNew, oSourceData, m_ListedSegments[listRecordings.SelectedIndices[iCount]]);
            }

            // The patient ID recorded by the device in the first selected recording overrides the
            // chosen patient's ID when it is not empty.
            string sPatientID = oSourceData.GetPatientID(m_ListedSegments[listRecordings.SelectedIndices[0]]);
            
            for (int iPod = 0; iPod < oNew.NumberOfPods; ++iPod)
            {
                iBaseline = oSourceData.GetPodBaseline(m_ListedSegments[listRecordings.SelectedIndex], iPod);
                // Baselines are stored by pod number minus one, so pod numbers read from the
                // device are treated as one-based.
                oNew.SetLabelChannelBL(oNew.GetPodNum(iPod)-1,iBaseline);
            }

            if (listPatients.Items.Count > 0 && listPatients.SelectedIndex >= 0)
            {
                // A clone of the selected patient is attached, so the case does not hold the same
                // object as the patient list.
                oNew.PatientInformation = m_Patients[listPatients.SelectedIndex].Clone() as CPatientInfo;
            }
            else
            {
                oNew.PatientInformation = new CPatientInfo();
            }
            if (sPatientID != "")
            {
                oNew.PatientInformation.PatientID = sPatientID;
            }

            DoNewCase(oNew);
        }

        /// <summary>
        /// Inserts the new patient before the first name that sorts after it, keeping both lists in
        /// name order. An equal name goes after the existing entries, and a name sorting after all
        /// of them is appended.
        /// </summary>
        private void buttonAddPatient_Click(object sender, EventArgs e)
        {
            int iCount;
            CPatientInfo cNew = new CPatientInfo();
            PatientEditForm cForm = new PatientEditForm();
            cForm.Options = Options;
            cForm.MetricUnits(Options.Metric);
            cForm.PatientInformation = cNew;
            if (cForm.ShowDialog() == DialogResult.OK)
            {
                for (iCount = 0; iCount <= m_Patients.Count; iCount++)
                {
                    if (iCount == m_Patients.Count)
                    {
                        m_Patients.Add(cNew);
                        listPatients.Items.Add(cNew.Name);
                        // Setting the index to the new count ends the loop once the patient is
                        // placed.
                        iCount = m_Patients.Count;
                    }
                    else
                    {
                        if (cNew.Name.CompareTo(m_Patients[iCount].Name) < 0)
                        {
                            m_Patients.Insert(iCount, cNew);
                            listPatients.Items.Insert(iCount, cNew.Name);
                            iCount = m_Patients.Count;
                        }
                    }
                }
                SavePatientFile();
                listPatients.SelectedIndex = m_Patients.IndexOf(cNew);
            }
        }

        /// <summary>
        /// With no patients this behaves as Add. Otherwise the dialog edits the selected record in
        /// place, after which the file is saved and the row text refreshed; the row is not moved to
        /// keep name order.
        /// </summary>
        private void buttonEditPatient_Click(object sender, EventArgs e)
        {
            if (m_Patients.Count == 0)
            {
                buttonAddPatient_Click(sender,e);
                return;
            }


            PatientEditForm cForm = new PatientEditForm();
            cForm.Options = Options;
            cForm.MetricUnits(Options.Metric);
            cForm.PatientInformation = m_Patients[listPatients.SelectedIndex];
            if (cForm.ShowDialog() == DialogResult.OK)
            {
                SavePatientFile();
                listPatients.Items[listPatients.SelectedIndex] = m_Patients[listPatients.SelectedIndex].Name;
            }
        }

        private void buttonRemovePatient_Click(object sender, EventArgs e)
        {
            if (m_Patients.Count == 0)
            {
                return;
            }

            if (MessageBox.Show(Universal.Properties.Resources.RemovePatientString, Universal.Properties.Resources.PatientCaption, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Removing the same index from both lists keeps them aligned; the first remaining
                // patient is then selected.
                m_Patients.RemoveAt(listPatients.SelectedIndex);
                listPatients.Items.RemoveAt(listPatients.SelectedIndex);
                if (listPatients.Items.Count > 0)
                {
                    listPatients.SelectedIndex = 0;
                }
                SavePatientFile();
            }
        }

        /// <summary>
        /// When the patient file path changes, an existing file at the new path replaces the list;
        /// otherwise the current list is written there.
        /// </summary>
        protected override void OptionsChangedTriggered(COptions Options)
        {
            base.OptionsChangedTriggered(Options);
            if (File.Exists(Options.PatientFile))
            {
                LoadPatientFile();
            }
            else
            {
                SavePatientFile();
            }
        }
        /// <summary>
        /// The timer ticks every 1000 ms and advances the bar by 25 while capturing, giving 0, 25,
        /// 50, 75, 100, then back to 0.
        /// </summary>
        private void timerDataCapture_Tick(object sender, EventArgs e)
        {
            if (m_InCapture)
            {
                int iValue = progressCapture.Value;
                iValue += 25;
                if (iValue > 100)
                {
                    iValue = 0;
                }
                progressCapture.Value = iValue;
            }
        }

        /// <summary>
        /// Changes only the form's state: m_InCapture is cleared, so later data events are ignored
        /// and the list and Generate Case become usable again.
        /// </summary>
        private void buttonStopRecordings_Click(object sender, EventArgs e)
        {
            m_InCapture = false;
            progressCapture.Value = 0;
            buttonGetRecordings.Enabled = true;
            buttonStopRecordings.Enabled = false;
            buttonGenerateCase.Enabled = listRecordings.SelectedIndices.Count > 0;
        }
        #endregion

    }
}
