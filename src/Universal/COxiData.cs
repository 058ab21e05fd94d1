using System;
using System.Collections.Generic;

namespace Universal
{
    /// <summary>
    /// derives from the <see cref="COximeterData"/> object for storing oximeter data
    /// </summary>
    public class COxiData : COximeterData
    {
        #region GLOBAL/CONSTANTS

        /// <summary>
        /// denotes the start time from a recently received line
        /// </summary>
        private const int START_OFFSET = 14;
        /// <summary>
        /// denotes the stop time from a recently received line
        /// </summary>
        private const int STOP_OFFSET = 8;
	    /// <summary>
        /// denotes the time between samples
        /// </summary>
        private const int SAMPLE_RATE_OFFSET = 6;
        /// <summary>
        /// denotes the number of pods attached to the oximeter
        /// </summary>
        private const int NUM_POD_OFFSET = 20;
        /// <summary>
        /// denotes the header type of a recently received line
        /// </summary>
        private const int HDR_TYPE_OFFSET = 21;
        /// <summary>
        /// denotes the offset for the pod header values
        /// </summary>
        private const int POD_HDR_OFFSET = 22;
        /// <summary>
        /// denotes the offset for the pod number values
        /// </summary>
        private const int POD_NUM_OFFSET = 23;
        /// <summary>
        /// 1st of 6 bytes with unknown purpose
        /// </summary>
        private const int POD_REV_VALUES = 24;
        /// <summary>
        /// 2nd of 6 bytes with unknown purpose
        /// </summary>
        private const int POD_ID_VALUES = 25;
        /// <summary>
        /// 3rd of 6 bytes with unknown purpose
        /// </summary>
        private const int POD_REF_VALUES = 26;
        /// <summary>
        /// 4th of 6 bytes with unknown purpose
        /// </summary>
        private const int POD_BASE_VALUES = 27;
        /// <summary>
        /// denotes where the data format byte is in the incoming data part of the incoming packet
        /// </summary>
        private const int DATA_FORMAT_VALUE = 34;
        /// <summary>
        /// denotes the number of header bytes for each channel on the oximeter
        /// </summary>
        private const int POD_HDR_SIZE = 6;

        /// <summary>
        /// ten minutes expressed as a fraction of a day - gap assumed between segments when a stop time is regenerated
        /// </summary>
        private const double TIME_10_MINUTES = (10.0/1440.0);

        #endregion

        #region MEMBERS

        /// <summary>
        /// holds the start indices of the segments within the base data
        /// </summary>
        private List<int> m_StartIndices;
        /// <summary>
        /// holds the number of samples in each segment
        /// </summary>
        private List<int> m_Counts;
        /// <summary>
        /// holds the start dates of each of the segments
        /// </summary>
        private List<double> m_StartTimes;
        /// <summary>
        /// holds the end dates of each of the segments
        /// </summary>
        private List<double> m_StopTimes;
        /// <summary>
        /// holds the time between samples in each segment
        /// </summary>
        private List<double> m_TimePerPoint;
        /// <summary>
        /// holds the number of channels in each segment
        /// </summary>
        private List<int> m_Channels;
        /// <summary>
        /// stores if a segment has an invalid start time (time that was not set on definition)
        /// </summary>
        private List<bool> m_InvalidStartTime;
        /// <summary>
        /// stores if a segment has an invalid end time (time that was not set on definition)
        /// </summary>
        private List<bool> m_InvalidStopTime;
        /// <summary>
        /// stores if the end marker has been received - can still contain data
        /// starts equal to False for the device.  Can be set True if Header Byte
        /// is set to 0x20 by the device.
        /// </summary>
        private bool m_DataComplete;

        //Data defined in the Header Section of the packet

        /// <summary>
        /// The byte offset to the Raw Data Section of the packet.
        /// </summary>
        private List<int> m_header_size;
        /// <summary>
        /// The number of pods currently connected to the device
        /// </summary>
        private List<int> m_numPods;
        /// <summary>
        /// The byte defining the type (busy/historical) of packet that was received.
        /// </summary>
        private List<byte> m_headerType;    
        /// <summary>
        /// The byte defining the number of characters for one device Name (Device/Pod)
        /// Example Device = ELRATRO_FS20
        /// </summary>
        private List<int> m_NameSize;
        /// <summary>
        /// The byte defining the number of Devices Names will be sent in this packet
        /// Example 2 = ELRATRO_FS20A ELRATRO_F10W.
        /// </summary>
        private List<int> m_NameNum;
        /// <summary>
        /// The string value of each device name sent for this connection
        /// Currently contains the Pat ID, Device Name, Pod Name
        /// Alignment is handled by logic prior to being placed in this structure.
        /// </summary>
        private List<string> m_DeviceName;
        /// <summary>
        /// Point to each device name within the m_DeviceName list that is the start of the device for each Wrist or Finger Slot.
        /// </summary>
        private List<int> m_DevNameLoc;
        /// <summary>
        /// Patient ID.
        /// </summary>
        private List<string> m_DevPatID;

        /// <summary>
        /// Holds the six header bytes of each pod, one array per byte and one slot per pod up to
        /// MAXPODS.
        /// </summary>
        private  class pod_data 
            {
                /// <summary>
                /// Provides 6 bytes with unknown purpose
                /// </summary>
                public int[] pod_NumBytes;
                /// <summary>
                /// Provides 6 bytes with unknown purpose
                /// </summary>
                public int[] pod_Position;
                /// <summary>
                /// Provides 6 bytes with unknown purpose
                /// </summary>
                public int[] pod_Rev;
                /// <summary>
                /// Provides 6 bytes with unknown purpose
                /// </summary>
                public int[] pod_ID;
                /// <summary>
                /// Provides 6 bytes with unknown purpose
                /// </summary>
                public int[] pod_ref;
                /// <summary>
                /// Provides 6 bytes with unknown purpose
                /// </summary>
                public int[] pod_Baseline;
        
            
            public pod_data(){
                pod_NumBytes = new int[Constants.MAXPODS];
                pod_Position = new int[Constants.MAXPODS];
                pod_Rev = new int[Constants.MAXPODS];
                pod_ID = new int[Constants.MAXPODS];
                pod_ref = new int[Constants.MAXPODS];
                pod_Baseline = new int[Constants.MAXPODS];
                }
            }
        

        /// <summary>
        /// Hold the structure defining the device header.  The bytes within this structure
        /// itself are data of the pod.  The semantic meaning was never determined.
        /// </summary>
        private List<pod_data> m_PodHeader;
        /// <summary>
        /// Replaced by a new instance for each parsed segment before being added, so every
        /// m_PodHeader entry is a separate object.
        /// </summary>
        private pod_data temp_pod;




        #endregion

        #region CONSTRUCTORS
        
        /// <summary>
        /// constructor for the class instance
        /// </summary>
        public COxiData()
        {
            // The per-segment lists are parallel: index n in each refers to segment n, so they
            // must grow and be cleared together.
            m_StartIndices = new List<int>();
            m_Counts = new List<int>();
            m_StartTimes = new List<double>();
            m_StopTimes = new List<double>();
            m_TimePerPoint = new List<double>();
            m_Channels = new List<int>();
            m_InvalidStartTime = new List<bool>();
            m_InvalidStopTime = new List<bool>();
            m_PodHeader = new List<pod_data>();               
            m_DataComplete = false;
            m_header_size = new List<int>();
            m_numPods = new List<int>();
            m_headerType = new List<byte>();
            m_NameSize = new List<int>();
            m_NameNum = new List<int>();
            m_DeviceName = new List<string>();         
            temp_pod = new pod_data();
            m_DevNameLoc = new List<int>();
            m_DevPatID = new List<string>();
        }
        #endregion

        #region METHODS
        
        /// <summary>
        /// sets the structure value of a date time based from the supplied offset
        /// </summary>
        /// <param name="Data">data stream received from the device</param>
        /// <param name="MonthOffset">month portion of the structure in the data stream</param>
        /// <returns>datetime value constructed from the starting offset in the supplied data array</returns>
        private DateTime GetDateTime(List<byte> Data, int MonthOffset)
        {
            //0 in place of the year means that the arduino has not had its battery replaced yet.
            //if we attempt to generate the date normally the program flow will be terminated at this point since the dates will be out of range.
            if (Data[MonthOffset + 2] == 0)
            {
                // The caller catches this and flags the time as invalid so RegenerateInvalidTimes
                // can rebuild it.
                throw new Exception("Oximeter clock not set.");
            }
            // Field order from the offset is month, day, year past 2000, minute, second, hour.
            return new DateTime(2000 + Data[MonthOffset + 2], Data[MonthOffset], Data[MonthOffset + 1], Data[MonthOffset + 5], Data[MonthOffset + 3], Data[MonthOffset + 4]);
        }

        /// <summary>
        /// determines if the hours+min+sec value starting at the supplied offset represents the end marker of a recording
        /// </summary>
        /// <param name="Data">data stream received from the device</param>
        /// <param name="MonthOffset">start of the hour-min-sec structure</param>
        /// <returns>True if endmarker, False if not</returns>
        private bool IsEndMarker(List<byte> Data, int MonthOffset)
        {
            // All six bytes zero marks the end of a recording. Fewer than six bytes past the
            // offset makes the indexer throw, which FindDataSegments treats as the end of data.
            return Data[MonthOffset] + Data[(MonthOffset + 1)] + Data[(MonthOffset + 2)] + Data[(MonthOffset + 3)] + Data[(MonthOffset + 4)] + Data[(MonthOffset + 5)] == 0;

        }

        /// <summary>
        /// parses the supplied data to locate the start of each segment in this recording and captures its structure
        /// </summary>
        /// <param name="Data">data stream received from the device</param>
        private void FindDataSegments(List<byte> Data)
        {
            int i = 0;
            int startI = 0;
            int dataIndx = 0;

            // ZeroCount is the trailing zero run of the base data, already updated with this Data
            // by AddData, so the scan stops before the closing zeros.
            for (i = 0; i < Data.Count - ZeroCount; i++)
            {
                // Every FC FE pair opens a segment header, and the offsets below are relative to
                // i.
                if (Data[i] == 0xFC && Data[i + 1] == 0xFE)
                {
                    DateTime segmentTime;

                    try
                    {
                        //values 14 to 19 include the start time in their start time
                        if (IsEndMarker(Data, i + START_OFFSET) && IsEndMarker(Data, i + STOP_OFFSET))
                        {
                            // Both start and stop fields all zero mark the end of the recording,
                            // and no further header fields are read for it.
                            m_DataComplete = true;
                        }
                    }
                    catch 
                    {
                        // A header cut short ends the scan. The last segment's count is closed
                        // from the bytes received so far before returning.
                        m_DataComplete = false;

                        if (startI > 0)
                        {
                            // The sample count is the data bytes after the header divided by
                            // channels, e.g. 500 base bytes, segment start 100, header 40 and 4
                            // channels give (500 - 140) / 4 = 90.
                            m_Counts.Add((BaseData.Count - (m_StartIndices[m_StartIndices.Count - 1] + dataIndx)) / m_Channels[m_Channels.Count - 1]);
                        }
                       
                        RegenerateInvalidTimes();
                        return; // end of the data
                    }          

                    if (m_DataComplete == false)
                    {
                        // Header size is read only when the packet extends past DATA_FORMAT_VALUE.
                        // Otherwise dataIndx keeps the previous segment's value.
                        if (Data.Count > (i + DATA_FORMAT_VALUE))
                        {
                            
                            // Bytes 2 and 3 form a big-endian header size, e.g. 0x01 0x20 gives
                            // 288.
                            m_header_size.Add( ((Data[i+2] << 8) + Data[i+3]) );
                            dataIndx = m_header_size[m_header_size.Count - 1];
                        }
                    }
                    
                    //get start time for the segment (14,15,16,17,18,19)
                    try
                    {
                        segmentTime = GetDateTime(Data, i + START_OFFSET);
                        m_InvalidStartTime.Add(false);
                    }
                    catch
                    {
                        // DateTime.Now is only a placeholder, and the true flag lets
                        // RegenerateInvalidTimes replace it.
                        segmentTime = DateTime.Now;
                        m_InvalidStartTime.Add(true);
                    }
                    

                    m_StartTimes.Add(segmentTime.ToOADate());
                    
                    try
                    {
                        segmentTime = GetDateTime(Data, i + STOP_OFFSET);
                        m_InvalidStopTime.Add(false);
                    }
                    catch
                    {
                        segmentTime = DateTime.Now;
                        m_InvalidStopTime.Add(true);
                    }
                    
                    m_StopTimes.Add(segmentTime.ToOADate());
                                       
                    int tempchl = 0;

                    // The interval byte is in seconds and is converted into days to match OLE
                    // Automation dates, e.g. 4 gives 4 / 86400, about 0.0000463.
                    m_TimePerPoint.Add(Convert.ToDouble(Data[i + SAMPLE_RATE_OFFSET]) / 86400.0);

                    // Closes the previous segment's count before this segment's channel entry is
                    // added. It is skipped when that segment has no channels, so the division is
                    // never by zero.
                    if (startI > 0 && m_Channels[m_Channels.Count - 1] > 0)
                    {
                        m_Counts.Add((BaseData.Count - (m_StartIndices[m_StartIndices.Count - 1] + dataIndx)) / m_Channels[m_Channels.Count - 1]);
                    }


                    if (m_DataComplete == false)
                    {

                        //Calculate the number of channels from the number of bytes for each pod
                        for (int j = 0; j < Data[i + NUM_POD_OFFSET] && (i + POD_HDR_OFFSET + (j * POD_HDR_SIZE)) < Data.Count; j++)
                        {
                            // The channel count is the sum of each pod's first header byte, e.g.
                            // pods with 2 and 3 give 5 bytes per sample.
                            tempchl += Data[i + POD_HDR_OFFSET + (j * POD_HDR_SIZE)];
                        }

                        // These three entries are added together so they share the segment index.
                        m_Channels.Add(tempchl);
                        m_numPods.Add(Data[i + NUM_POD_OFFSET]);
                        m_headerType.Add(Data[i + HDR_TYPE_OFFSET]);

                        if ((i + ZeroCount) <= Data.Count)
                        {
                            temp_pod = new pod_data();
                            // Bounded by the pod count, MAXPODS and the end of Data, so a short
                            // header leaves the remaining slots at 0.
                            for (int j = 0; j < m_numPods[m_numPods.Count - 1] && j < temp_pod.pod_NumBytes.Length && (i + POD_HDR_OFFSET + (j * POD_HDR_SIZE) + 5) < Data.Count; j++)
                            {
                                    temp_pod.pod_NumBytes[j] = Data[i + POD_HDR_OFFSET + (j * POD_HDR_SIZE)];
                                    temp_pod.pod_Position[j] = Data[i + POD_HDR_OFFSET + (j * POD_HDR_SIZE) + 1];
                                    temp_pod.pod_Rev[j] = Data[i + POD_HDR_OFFSET + (j * POD_HDR_SIZE) + 2];
                                    temp_pod.pod_ID[j] = Data[i + POD_HDR_OFFSET + (j * POD_HDR_SIZE) + 3];
                                    temp_pod.pod_ref[j] = Data[i + POD_HDR_OFFSET + (j * POD_HDR_SIZE) + 4];
                                    temp_pod.pod_Baseline[j] = Data[i + POD_HDR_OFFSET + (j * POD_HDR_SIZE) + 5];
                                
                            }
                            m_PodHeader.Add(temp_pod);

                            
                            // The name block follows the pod headers, e.g. 2 pods put it at 22 + 2
                            // * 6 = 34.
                            int hndr = POD_HDR_OFFSET + (m_numPods[m_numPods.Count - 1] * POD_HDR_SIZE);
                            
                            m_NameSize.Add(Data[i + hndr]);
                            m_NameNum.Add(Data[i + hndr + 1]);

                            // More than 20 characters per name, or more than 7 names, is taken as
                            // no names, and both values are zeroed.
                            if ((m_NameSize[m_NameSize.Count - 1] > 20) || (m_NameNum[m_NameNum.Count - 1] > 7))
                            {
                                m_NameNum[m_NameNum.Count - 1] = 0;
                                m_NameSize[m_NameSize.Count - 1] = 0;
                            }

                            int temph = hndr + 2;
                            string tempstr = "";
                            int x;
                            int y;

                            // Records where this segment's names begin in the shared m_DeviceName
                            // list. GetDevName and GetPodName index from here.
                            m_DevNameLoc.Add(m_DeviceName.Count);
                            for (x = 0; x < m_NameNum[m_NameNum.Count - 1]; x++)
                            {
                                for (y = 0; y < m_NameSize[m_NameSize.Count - 1]; y++)
                                {
                                    // A zero byte ends a name early. temph still moves by the full
                                    // slot size, so the next name is read from its own slot.
                                    if (Data[i + y + temph] == 0) break;
                                    tempstr += ((char)Data[i + y + temph]);
                                }
                                
                                m_DeviceName.Add(tempstr);
                                
                                tempstr = "";
                                temph += m_NameSize[m_NameSize.Count - 1];
                                
                            }
                            
                            tempstr = "";
                            // One byte after the names is skipped. The next byte is the patient ID
                            // length, followed by that many characters.
                            temph += 1;
                                                 
                            int numpatid = Data[i + temph];
                            // patiend is the byte just past the patient ID, where a four-byte
                            // big-endian length begins.
                            int patiend = i + temph + numpatid + 1;

                            for (y = 1; y <= numpatid; y++)//start at 1 to skip length
                            {
                                if (Data[i + y + temph] == 0) break;
                                tempstr += ((char)Data[i + y + temph]);
                            }

                            m_DevPatID.Add(tempstr);

                            // For example, bytes 00 00 01 00 give 256.
                            int len = (Data[patiend] << 24) + (Data[patiend + 1] << 16) + (Data[patiend + 2] << 8) + Data[patiend + 3];

                            // Header size plus this length must equal the packet length. Otherwise
                            // the header type is set to CHECKSUM_ERROR in both the packet and the
                            // list.
                            if ((m_header_size[m_header_size.Count - 1] + len) != Data.Count)
                            {
                                Data[i + HDR_TYPE_OFFSET] = Constants.CHECKSUM_ERROR; //COX_DATA_END;
                                m_headerType[m_headerType.Count - 1] = Constants.CHECKSUM_ERROR; //COX_DATA_END;
                            }
                        }

                        
                        // startI counts headers parsed in this call and only rises for segments
                        // that are not end markers.
                        startI++;
                    }
                }
            }
            // An end marker, or a last segment with no channels, gets a count of 0, which also
            // keeps the division below from being by zero.
            if (m_DataComplete || startI > m_Channels.Count || (m_Channels.Count > 0 && m_Channels[m_Channels.Count - 1] == 0))
            {
                m_Counts.Add(0);
            }
            else
                if (startI > 0)
            {
                m_Counts.Add((BaseData.Count - (m_StartIndices[m_StartIndices.Count - 1] + dataIndx)) / m_Channels[m_Channels.Count - 1]);
            }
            
            // Runs after all counts are known, since rebuilt start times depend on them.
            RegenerateInvalidTimes();
        }

        /// <summary>
        /// clears out all of the captured downloaded structures after something was changed, added or removed
        /// </summary>
        private void ClearSegments()
        {
            // All parallel lists are cleared together so segment indices stay aligned.
            m_StartIndices.Clear();
            m_Counts.Clear();
            m_StartTimes.Clear();
            m_StopTimes.Clear();
            m_TimePerPoint.Clear();
            m_Channels.Clear();
            m_numPods.Clear();
            m_headerType.Clear();
            m_NameSize.Clear();
            m_NameNum.Clear();
            m_DeviceName.Clear();
            m_DevNameLoc.Clear();
            m_DevPatID.Clear();
            m_InvalidStartTime.Clear();
            m_InvalidStopTime.Clear();
            m_header_size.Clear();
            m_PodHeader.Clear();
        }
        /// <summary>
        /// regenerates invalid start/stop times for each segment using the other branch of the time structure and the count and hours byte
        /// </summary>
        private void RegenerateInvalidTimes()
        {
            int i;
            double tmpstopdate = -1.0;
            double tmpstartdate = -1.0;


            // Walks segments in stored order, carrying the previous segment's start into the next
            // one.
            for (i = 0; i < m_Counts.Count; i++)
            {

                if (m_InvalidStopTime[i] && tmpstartdate > 0)
                {
                    // A missing stop time is placed 10 minutes before the previous segment's
                    // start. The first segment keeps its placeholder.
                    tmpstopdate = tmpstartdate - TIME_10_MINUTES;
                }
                else
                {
                    tmpstopdate = m_StopTimes[i];
                }

                if (m_InvalidStartTime[i])
                {
                    // A missing start is worked back from the stop time, e.g. stop 0.5 with 101
                    // samples at 4 s each gives 0.5 - 100 * 4 / 86400, about 0.49537.
                    tmpstartdate = tmpstopdate - (Convert.ToDouble(m_Counts[i] - 1) * m_TimePerPoint[i]);
                }
                else
                {
                    tmpstartdate = m_StartTimes[i];
                }

                if (m_InvalidStartTime[i])
                {
                    m_StartTimes[i] = tmpstartdate;
                }
                if (m_InvalidStopTime[i])
                {
                    m_StopTimes[i] = tmpstopdate;
                }

            }
        }
        #endregion

        #region OVERRIDES

        public override void AddData(List<byte> Data)
        {
            // Recorded before appending, so the index points at this packet's first byte in the
            // base data.
            m_StartIndices.Add(BaseData.Count);
            base.AddData(Data);
            // Runs after base.AddData because it reads the updated BaseData.Count and ZeroCount.
            FindDataSegments(Data);
        }
        /// <summary>
        /// appends supplied data to the the end of an existing segment
        /// </summary>
        /// <param name="Data">list of incoming data from the device</param>
        public void Add2Data(List<byte> Data)
        {
            // A segment with no channels is not extended, which keeps the division below from
            // being by zero.
            if (m_Channels[m_Channels.Count - 1] < 1)
                return;

            base.AddData(Data);
            // For example, 10 bytes over 2 channels add 5 samples.
            m_Counts[m_Counts.Count - 1] += (Data.Count / m_Channels[m_Channels.Count - 1]);
            
        }

        public override void ClearData()
        {
            ClearSegments();
            m_DataComplete = false;
            base.ClearData();
        }
        /// <summary>
        /// used for receiving missed data after a connection was lost
        /// </summary>
        /// <param name="Data">list of incoming data from the device</param>
        public void AddDataRange(List<byte> Data)
        {
            // Appends bytes without any segment bookkeeping, so counts and indices are left
            // unchanged.
            base.AddData(Data);
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// force the current last start time variable to a specific date - used for updating 'old mode' data 
        /// </summary>
        /// <param name="Value">new start date to use</param>
        public void UpdateLastStartDate(double Value)
        {
            // Throws if no segment has been added yet.
            m_StartTimes[m_StartTimes.Count - 1] = Value;
        }

        /// <summary>
        /// Gets the Patient ID based on the indx into the
        /// </summary>
        /// <param name="Index">segment index</param>
        /// <returns>array containing Patient ID</returns>
        public string GetPatientID(int Index)
        {
            return m_DevPatID[Index];
        }
        /// <summary>
        /// gets the start time of a segment
        /// </summary>
        /// <param name="Index">segment index</param>
        /// <returns>start time of a segment</returns>
        public double GetSegmentStartDate(int Index)
        {
            return m_StartTimes[Index];
        }

        /// <summary>
        /// gets the end time of a segment
        /// </summary>
        /// <param name="Index">segment index</param>
        /// <returns>end time of a segment</returns>
        public double GetSegmentStopDate(int Index)
        {
            return m_StopTimes[Index];
        }
        /// <summary>
        /// gets the number of channels in a segment
        /// </summary>
        /// <param name="Index">segment index</param>
        /// <returns>channel count</returns>
        public int GetSegmentChannelCount(int Index)
        {
            return m_Channels[Index];
        }
        /// <summary>
        /// gets the time between samples in a segment
        /// </summary>
        /// <param name="Index">segment index</param>
        /// <returns>time between samples</returns>
        public double GetSegmentTimePerPoint(int Index)
        {
            return m_TimePerPoint[Index];
        }
        /// <summary>
        /// gets the number of samples in a segment
        /// </summary>
        /// <param name="Index">segment index</param>
        /// <returns>sample point count</returns>
        public int GetSegmentPointCount(int Index)
        {
            return m_Counts[Index];
        }

        /// <summary>
        /// Returns the number of pods attached to the device
        /// </summary>
        /// <param name="Index">Segment index</param>
        /// <returns>number of pods attached</returns>
        public int GetNumPods(int Index)
        {
            return m_numPods[Index];
        }
       
        /// <summary>
        /// Returns the name of the device that produced the segment.
        /// </summary>
        /// <param name="Index">segment index</param>
        /// <returns>name of the device</returns>
        public string GetDevName(int Index)
        {
            return m_DeviceName[(m_DevNameLoc[Index])];
        }

        /// <summary>
        /// Return the header byte of the packet in binary.  Used to determine if the packet is busy or historical data.
        /// or if the busy data has potentially been corrupted.
        /// </summary>
        /// <param name="Index">segment index</param>
        /// <returns>header type byte of the segment</returns>
        public int GetHeaderType(int Index)
        {
            return m_headerType[Index];
        }
        
        /// <summary>
        /// returns the name of a specific pod attached to the device
        /// </summary>
        /// <param name="Index">segment index</param>
        /// <param name="Pod">index of the pod</param>
        /// <returns>optional name of the pod</returns>
        public string GetPodName(int Index, int Pod)
        {
            return m_DeviceName[m_DevNameLoc[Index] + Pod];
        }

        /// <summary>
        /// returns the baseline adjustment being used for a specific pod
        /// </summary>
        /// <param name="SegmentIndex">segment index</param>
        /// <param name="Pod">index of the pod</param>
        /// <returns>individual baseline setting for the pod</returns>
        public byte GetPodBaseline(int SegmentIndex, int Pod)
        {
            // Pod header fields are read from the raw bytes at segment start + 27 + 6 per pod.
            int byteLoc = m_StartIndices[SegmentIndex];
            byteLoc += POD_BASE_VALUES + (Pod * POD_HDR_SIZE);

            byte baseline = BaseData[byteLoc];
            // 0x7F marks no value and is reported as a baseline of 0.
            if (baseline == 0x7F) //COX_INVALID_DATA
                baseline = 0;
            return baseline;
        }

        /// <summary>
        /// gets the individual samples in a segment
        /// </summary>
        /// <param name="SegmentIndex">segment index</param>
        /// <param name="Channel">channel number</param>
        /// <param name="DataIndex">sample index</param>
        /// <returns>value of the data at this point in the segment</returns>
        public byte GetSegmentData(int SegmentIndex, int Channel, int DataIndex)
        {
            int index = m_StartIndices[SegmentIndex];
            index += m_header_size[SegmentIndex];   // The header starts the raw data in the byte array list.
            // Samples are read newest first, so DataIndex 0 is the last stored sample. For
            // example, start 100, header 40, 50 samples, 2 channels, DataIndex 0 and channel 1
            // give 100 + 40 + 49 * 2 + 1 = 239.
            index += ((m_Counts[SegmentIndex] - DataIndex - 1) * m_Channels[SegmentIndex]);
            index += Channel;

            return BaseData[index];
        }

       /// <summary>
        /// Get the pod revision so we know how to parse the pod data
        /// </summary>
        /// <param name="SegmentIndex">Segment index</param>
        /// <param name="Pod">Pod index</param>
        /// <returns>revision of the pod</returns>
        public int GetPodRevision(int SegmentIndex, int Pod)
        {
            // Unlike the other pod getters, this reads the parsed copy rather than the raw bytes.
            return m_PodHeader[SegmentIndex].pod_Rev[Pod];
        }

        /// <summary>
        /// Get pod ID.
        /// </summary>
        /// <param name="SegmentIndex">segment index</param>
        /// <param name="Pod">index of the pod</param>
        /// <returns>ID byte of the pod</returns>
        public byte GetPodID(int SegmentIndex, int Pod)
        {
            int byteLoc = m_StartIndices[SegmentIndex];
            byteLoc += POD_ID_VALUES + (Pod * POD_HDR_SIZE);

            return BaseData[byteLoc];
        }

        /// <summary>
        /// Get the pod reference.
        /// </summary>
        /// <param name="SegmentIndex">segment index</param>
        /// <param name="Pod">index of the pod</param>
        /// <returns>reference byte of the pod</returns>
        public byte GetPodReference(int SegmentIndex, int Pod)
        {
            int byteLoc = m_StartIndices[SegmentIndex];
            byteLoc += POD_REF_VALUES + (Pod * POD_HDR_SIZE);

            return BaseData[byteLoc];
        }

        /// <summary>
        /// Get the pod number.
        /// </summary>
        /// <param name="SegmentIndex">segment index</param>
        /// <param name="Pod">index of the pod</param>
        /// <returns>number of the pod</returns>
        public byte GetPodNum(int SegmentIndex, int Pod)
        {

            int byteLoc = m_StartIndices[SegmentIndex];
            byteLoc += POD_NUM_OFFSET + (Pod * POD_HDR_SIZE);

            return BaseData[byteLoc];
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// gets the number of segments in this recording
        /// </summary>
        public int SegmentCount { get { return m_StartIndices.Count; } }
        /// <summary>
        /// gets whether this instance contains an entire recording - overrides property from the base class
        /// </summary>
        public override bool DataComplete 
        { 
            get 
            { 
                return m_DataComplete; 
            } 
        }
        #endregion

    }
}
