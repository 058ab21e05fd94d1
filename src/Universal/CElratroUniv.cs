using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;

namespace Universal
{
    /// <summary>
    /// class defines the <see cref="COximeter"/> object that processes data received from a Elratro 5 model device
    /// </summary>
    public class CElratroUniv : COximeter
    {
        #region GLOBAL/CONSTANTS

        /// <summary>
        /// indicates line locate of 1st CRC byte for crc calculation
        /// </summary>
        private const int chksumLoc = 0x0004;
       
        #endregion

        #region MEMBERS

        /// <summary>
        /// name of serial port used to communicate with the device
        /// </summary>
        private string m_PortName;
        /// <summary>
        /// serial port used to communicate with the device
        /// </summary>
        private SerialPort m_Port;
        /// <summary>
        /// represents the data returned from the device
        /// </summary>
        private COxiData m_Data;

        /// <summary>
        /// worker thread for processing serial communications
        /// </summary>
        private BackgroundWorker m_Worker;
        /// <summary>
        /// flag to terminate the worker thread
        /// </summary>
        private bool m_Abort;
        /// <summary>
        /// set once the start byte of a packet has been received
        /// </summary>
        public bool dlFound;

        #endregion

        #region HANDLERS

        /// <summary>
        /// declares handler for when new data is processed
        /// </summary>
        public OximeterNewDataHandler OnNewData;
        /// <summary>
        /// declares handler for when connection has been lost
        /// </summary>
        public OximeterHandler OnConnectionLost;
        
        #endregion

        #region CONSTRUCTORS/DESTRUCTORS

        /// <summary>
        /// constructor for class instance - initializes all local variables and sets up the serial proc
        /// </summary>
        public CElratroUniv()
        {
            // The worker starts at construction and idles, sleeping 1 ms per pass, until Connect
            // opens a port. It keeps running until m_Abort is set.
            m_Data = new COxiData();
            m_Abort = false;
            m_Worker = new BackgroundWorker();
            m_Worker.WorkerReportsProgress = true;
            m_Worker.DoWork += new DoWorkEventHandler(ReadSerialWorkProc);
            m_Worker.RunWorkerAsync();
        }
        /// <summary>
        /// terminates worker thread
        /// </summary>
        ~CElratroUniv()
        {
            // The worker checks m_Abort at the top of each pass, so it stops only after its
            // current ReadByte call returns.
            m_Abort = true;
        }

        #endregion

        #region METHODS

        /// <summary>
        /// triggers the OximeterHandler delegate
        /// </summary>
        private void DoConnectionLost()
        {
            if (OnConnectionLost != null)
            {
                OnConnectionLost(this);
            }
        }
        /// <summary>
        /// triggers the OximeterNewDataHandler delegate
        /// </summary>
        /// <param name="Data">new data that was added by the latest parsed serial line</param>
        private void DoNewData(COximeterData Data)
        {
            if (OnNewData != null)
            {
                OnNewData(this, Data);
            }
        }

        /// <summary>
        /// does CRC calcuation on bytes
        /// </summary>
        /// <param name="crc">value of the crc before the next update</param>
        /// <param name="bytes">the packet's bytes to run thru the crc algorithm</param>
        /// <returns>the CRC value of the packet</returns>
        private UInt16 CRC_ccitt_update(UInt16 crc, List<byte> bytes)
        {

            // Bytes are fed from the last to the first. The two bytes at chksumLoc hold the
            // reported CRC, so they are skipped rather than fed into their own check.
            for (int i = bytes.Count-1; i >= 0; i--) {
                if (i==chksumLoc || i==(chksumLoc+1))
                    continue;

		        // Swaps the two bytes of the running value before the next byte is mixed in, e.g.
		        // 0x1234 becomes 0x3412.
		        UInt16 data = (UInt16)(((crc >> 8)|(crc << 8))&0xffff);
                data ^= bytes[i];
		        data ^= (UInt16)(((data & 0xff) >> 4)&0xffff);
		        data ^= (UInt16)(((data << 12)&0xffff));
		        data ^= (UInt16)(((( data & 0xff) << 5)&0xffff));

		        crc = data;
	        }
	        return crc;
        }

        /// <summary>
        /// thread procedure for processing oximeter serial data
        /// </summary>
        /// <param name="Sender">background worker instance running this thread</param>
        /// <param name="e">arguments for the event</param>
        private void ReadSerialWorkProc(object Sender, DoWorkEventArgs e)
        {
            List<byte> Line = new List<byte>();
            bool endFound = false;
            byte serByte = 0;
            byte prevByte = 0;
            int zeroCount = 0;
            UInt16 testSum;


            UInt16 calc_chksum = 0;

            dlFound = false;

            while (!m_Abort)
            {
                if (m_Port != null && m_Port.IsOpen == true)
                {
                    try
                    {
                        // ReadTimeout is -1 from Connect, so this blocks until a byte arrives or
                        // the port fails.
                        serByte = Convert.ToByte(m_Port.ReadByte());
                    }
                    catch
                    {
                        // Connected stops the same loss from being reported twice. Disconnect sets
                        // m_Port to null, so later passes fall to the idle branch.
                        if (Connected == true)
                        {
                            Disconnect();
                            DoConnectionLost();
                        }
                    }
                    // Bytes before the first 0xFC are discarded. After it, every byte is kept
                    // until the packet is handed on and dlFound is reset.
                    if (dlFound || serByte == 0xFC) { dlFound = true; Line.Add(serByte); }
                    
                    // Counts consecutive zero bytes on the wire, including ones received before
                    // any 0xFC that are therefore not stored in Line.
                    if (serByte == 0x00) zeroCount++; 
                    else zeroCount = 0;

                    //Old logic packet is terminated by 12 or more 0's
                    if (zeroCount == 12)
                    {                        
                        // Old-format packets end in 12 zeros and stay under 30 bytes. A longer
                        // buffer is left to the FC FE test below.
                        if (Line.Count < 30)
                        {
                            ProcessLine(Line);
                            Line.Clear();
                            dlFound = false;
                        }
                    }
                    else
                    //New logic if packet is terminated in 0's and packet is over 30 bytes (highest expected size)
                    if (endFound && serByte == 0x00 && Line.Count > 30)
                    {
                        // At this point Line ends with FC FE 00, the first bytes of the next
                        // packet. These three are removed here and put back at the head of the new
                        // Line below.
                        int i = Line.Count - 1;
                        //Removes the 3 0's Conditioned previously in the whie loop that meet the definition for termination
                        Line.RemoveAt(i); 
                        Line.RemoveAt(i-1);
                        Line.RemoveAt(i-2);

                        //Check CRC
                        //Get value of crc value reported in the packet
                        testSum = (UInt16)(Line[chksumLoc] << 8);
                        // The reported CRC is stored high byte first, so bytes 0x12 0x34 read as
                        // 0x1234.
                        testSum |= Line[chksumLoc + 1];
                        //Calculate the CRC value
                        calc_chksum = CRC_ccitt_update(0, Line);

                        //Test if the calulcated CRC is equal to the reported CRC in the packet
                        if ((calc_chksum - testSum) != 0)
                        {
                            //If NOT Set the device data to 0x20 (end of data marker) so the logic flow does not process the packet
                            //As the packet is corrupt.
                            Line[21] = Constants.CHECKSUM_ERROR; //COX_DATA_END
                        }
                       
                        //Process current scrambled packet
                        ProcessLine(Line);
                        //Clear packet
                        Line.Clear();

                        //Add FCFE start characters to next packet
                        Line.Add(0xFC);
                        // Restores the FC FE header taken off the previous Line, so the next
                        // packet is parsed from its first byte.
                        Line.Add(0xFE);

                        //Add current serial byte to the new packet (This is the start of a new packet)
                        Line.Add(serByte);
                    }

                    //Set End found if FE follows FC on serial port.  For new packet termination logic.
                    endFound = (serByte == 0xFE) && (prevByte == 0xFC);
                                        
                    // Updated only after endFound is computed, so the FC FE test compares the
                    // current byte with the one before it.
                    prevByte = serByte;
                   
                    // Yields the rest of the time slice between bytes.
                    System.Threading.Thread.Sleep(0);
                }
                else
                {
                    System.Threading.Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// primary process for handling data received from the device
        /// </summary>
        /// <param name="Line">data stream received from the device</param>
        private void ProcessLine(List<byte> Line)
        {
           
            // Drops everything ahead of the first 0xFC. A list with no 0xFC ends up empty and is
            // not processed.
            while (Line.Count > 0 && Line[0] != 0xFC)
            {
                Line.RemoveAt(0);
            }

            // Byte 20 carries the pod count, and a packet reporting no pods is dropped.
            if (Line.Count > 20 && Line[20] == 0x00)
            {
                return;
            }

            if (Line.Count > 0) ProcessData(Line);
        }
        /// <summary>
        /// second phase of data processing for data received from the device
        /// </summary>
        /// <param name="Data">data stream received from the device</param>
        private void ProcessData(List<byte> Data)
        {
            int i = 0;
            if (Data[0] != 0xFC)
            {
                while (i < Data.Count && Data[i] != 0xFC)
                {
                    i++;
                }
                Data.RemoveRange(0, i - 1);
            }

            // Short packets, or those whose byte 21 is not 0x01, start a new segment through
            // AddData. The rest carry samples that are appended to the last segment.
            if (Data.Count < 30 || Data[21] != 0x01) //COX_DATA_BUSY
            {
               
                m_Data.AddData(Data);
                DoNewData(m_Data);
                return;
            }
            {
           
                 BuildData(Data);
            }
            
        }
        

                 
        /// <summary>
        /// handles IF packet does NOT have data embedded in the packet
        /// </summary>
        /// <param name="Data">data stream received from the device</param>
        private void BuildData(List<byte> Data)
        {
            int lastSegLoc = m_Data.SegmentCount - 1; //SegmentCount is the first indication that I start
            int[] temppodnums = new int[Constants.MAXPODS];
            int[] tmpDevNums = new int[Constants.MAXPODS];
            bool[] podFound = new bool[Constants.MAXPODS];
            List<byte> tmpdata = new List<byte>();


            // With no segment yet there is nothing to append to, so the packet is dropped.
            if (lastSegLoc < 0) return;
            
            int indx;

            for (indx = 0; indx < Constants.MAXPODS; indx++)
            {
                temppodnums[indx] = tmpDevNums[indx] = 0;
                podFound[indx] = false;
            }

            int i;
            byte numPods = Data[20];
            // Clamped to MAXPODS so a large pod count byte cannot overrun the local arrays.
            int podCount = Math.Min((int)numPods, temppodnums.Length);
            // Pod numbers sit six bytes apart from byte 23: pod 0 at 23, pod 1 at 29, pod 2 at 35.
            for (indx = 0; indx < podCount && (23 + (6 * indx)) < Data.Count; indx++)
            {
                temppodnums[indx] = Data[(23 + (6 * indx))];
            }

            int numSegPods = Math.Min(m_Data.GetNumPods(lastSegLoc), tmpDevNums.Length);
            for (indx = 0; indx < numSegPods; indx++)
            {
                tmpDevNums[indx] = m_Data.GetPodNum(lastSegLoc, indx);
            }

            // Marks which pods of the last segment appear in this packet, matched by pod number
            // rather than by position.
            for (indx = 0; indx < numSegPods; indx++)
            {
                for (i = 0; i < podCount; i++)
                {
                    if (tmpDevNums[indx] == temppodnums[i])
                    {
                        podFound[indx] = true;
                    }
                }
            }


            // Byte 3 gives the offset where this packet's sample pairs begin.
            i = Data[3];

            // Ends when no pod of the last segment is in this packet, as no pass then takes a byte.
            while (i + 1 < Data.Count && Array.IndexOf(podFound, true) >= 0)
            {
                // Each pass emits two bytes per pod of the last segment, in that segment's order.
                // A pod missing from this packet gets the 0x7F 0xFF filler so channel positions
                // stay aligned, e.g. three pods with the middle one absent give a0 a1 7F FF c0 c1.
                for (indx = 0; indx < numSegPods; indx++)
                {

                    if (podFound[indx] == true && i + 1 < Data.Count)
                    {
                        tmpdata.Add(Data[i]);
                        tmpdata.Add(Data[i + 1]);
                        i += 2;
                    }
                    else
                    {
                        tmpdata.Add(0x7F); //COX_INVALID_DATA
                        tmpdata.Add(0xFF); //COX_INVALID_DATA
                    }
                }
            }

            // Bytes 14 to 19 hold month, day, year past 2000, minute, second and hour, in that
            // order. Out-of-range fields, such as a month of 0, make the DateTime constructor
            // throw.
            int starti = 14;
            DateTime startTime = new DateTime(2000 + Data[starti + 2], Data[starti], Data[starti + 1], Data[starti + 5], Data[starti + 3], Data[starti + 4]);
            // Replaces the start time of the last segment with the one carried by this packet.
            m_Data.UpdateLastStartDate(startTime.ToOADate());

            // Add2Data grows the last segment's sample count by tmpdata.Count divided by its
            // channel count.
            m_Data.Add2Data(tmpdata);

        }
        #endregion

        #region OVERRIDES

        public override void Connect()
        {
            // A ReadTimeout of -1 is the infinite timeout the worker relies on. The worker begins
            // reading once IsOpen turns true.
            m_Port = new SerialPort(m_PortName, 57600);
            m_Port.ReadBufferSize = 100;
            m_Port.ReadTimeout = -1;
            m_Port.Open();
            base.Connect();
        }

        public override void Disconnect()
        {
            // Returning early makes repeated calls harmless, since both the worker and the caller
            // may disconnect.
            if (Connected == false)
                return;

            base.Disconnect();

            // Discarding can throw on a port that has already failed. The exception is ignored so
            // Close and Dispose still run.
            try
            {
                m_Port.DiscardInBuffer();
                m_Port.DiscardOutBuffer();
            }
            catch
            { }
            m_Port.Close();
            m_Port.Dispose();
            // Setting m_Port to null sends the worker loop into its idle branch.
            m_Port = null;
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// command the device to return all available recordings
        /// </summary>
        public void GetRecordings()
        {
            // Requires a prior Connect, because m_Port is null before it and after Disconnect.
            m_Port.Write("MPB?\r\n");
        }

        /// <summary>
        /// clears all current data from this oximeter instance
        /// </summary>
        public void ClearData()
        {
            m_Data.ClearData();
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// gets/sets the name of the serial port used to communicate with the oximeter
        /// </summary>
        public string PortName
        {
            get { return m_PortName; }
            set { m_PortName = value; }
        }

        #endregion
    }
}
