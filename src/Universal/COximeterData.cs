using System.Collections.Generic;

namespace Universal
{
    /// <summary>
    /// defines an object that stores oximeter data received via COximeter.OnNewData
    /// </summary>
    public class COximeterData
    {
        #region MEMBERS
        
        /// <summary>
        /// holds all the data byte received from an oximeter since last being reset
        /// </summary>
        private List<byte> m_BaseData;
        /// <summary>
        /// holds the number of sequential zeros at the end of the base data
        /// </summary>
        private int m_ZeroCount;
        
        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// constructor for the class instance
        /// </summary>
        public COximeterData()
        {
            m_BaseData = new List<byte>();

        }
        #endregion

        #region METHODS

        /// <summary>
        /// add more data to the base byte array
        /// </summary>
        /// <param name="Data">new data from the oximeter</param>
        public virtual void AddData(List<byte> Data)
        {
            int i;

            // The trailing zero count is recomputed over the whole buffer after each append, so a
            // run split across packets is counted in full, e.g. 05 00 followed by 00 00 gives 3.
            m_BaseData.AddRange(Data);

            m_ZeroCount = 0;
            for (i = m_BaseData.Count - 1; i >= 0 && m_BaseData[i] == 0; i--)
            {
                m_ZeroCount++;
            }
        }

        /// <summary>
        /// clears all of the data in this instance
        /// </summary>
        public virtual void ClearData()
        {
            m_BaseData.Clear();
            m_ZeroCount = 0;
        }

        #endregion
      
        #region PROPERTIES

        /// <summary>
        /// gets the byte list containing all byte received from the oximeter
        /// </summary>
        protected List<byte> BaseData { get { return m_BaseData; } }
        /// <summary>
        /// gets the number of contiguous zeros at the end of the base byte array
        /// </summary>
        public int ZeroCount { get { return m_ZeroCount; } }
        /// <summary>
        /// gets whether this instance contains data
        /// </summary>
        public bool ContainsData { get { return m_BaseData.Count != 0; } }
        /// <summary>
        /// gets whether this instance contains an entire recording
        /// </summary>
        public virtual bool DataComplete 
        { 
            get 
            { 
                // Twelve trailing zeros match the old-format end of packet that the reader counts.
                return m_ZeroCount >= 12; 
            } 
        }

        #endregion
    }
}
