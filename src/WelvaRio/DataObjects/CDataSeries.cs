using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace WelvaRio.DataObjects
{
    /// <summary>
    /// One named channel of doubles with its units, the observed min and max, and a valid range
    /// used to flag bad readings.
    /// </summary>
    public class CDataSeries : CDataObject
    {
        // File and object versions
        const int DATA_SERIES_FILE_VER = 1;
        /// <summary>
        /// Series section tag, checked by Read.
        /// </summary>
        const int DATA_SERIES_FILE_FLAG = 3;

        // Name
        private String m_Name;

        // Unit type
        private CUnitType m_Units;

        // Min value
        private double m_MinValue;

        // Max value
        private double m_MaxValue;

        // Min value
        private double m_MinValid;

        // Max value
        private double m_MaxValid;

        // Actual data
        private List<double> m_DataList;

        // Constructor
        public CDataSeries()
        {
            m_DataList = new List<double>();

            m_MinValue = 0;
            m_MaxValue = 0;
            // By default every value counts as valid.
            m_MinValid = double.MinValue;
            m_MaxValid = double.MaxValue;
        }

        #region Public Class Methods

        // Write information tot the output file in binary format for repeated reading into the program
        public override void Write(BinaryWriter Writer)
        {
            // Inheritance
            base.Write(Writer);

            // Overall version for the data object
            Writer.Write(DATA_SERIES_FILE_FLAG);
            Writer.Write(DATA_SERIES_FILE_VER);

            // Write this object
            Writer.Write(m_Name);
            // Units are saved as their int value, so renumbering CUnitType breaks existing files.
            Writer.Write((int)m_Units);
            Writer.Write(m_MinValid);
            Writer.Write(m_MaxValid);

            // Write the values
            Writer.Write(m_DataList.Count);
            for (int i = 0; i < m_DataList.Count; i++)
            {
                Writer.Write(m_DataList[i]);
            }
        }

        // Write information tot the output file in text format for import to Excel or other analysis software
        public override void Write(TextWriter Writer)
        {
            // Inheritance
            base.Write(Writer);
        }

        // Read data for this data series
        public override void Read(BinaryReader Reader)
        {
            // Inheritance
            base.Read(Reader);

            // Check the flag
            int flag = Reader.ReadInt32();
            if (flag != DATA_SERIES_FILE_FLAG)
                throw new FileLoadException("Data Series - Attempt to load invalid file section: " + flag.ToString());

            // Check the version
            int ver = Reader.ReadInt32();
            if (ver <= 0 || ver > DATA_SERIES_FILE_VER)
                throw new FileLoadException("Data Series - Unknown File Version: " + ver.ToString());

            // Read this object data
            m_Name = Reader.ReadString();
            // Any int is cast to CUnitType without checking.
            m_Units = (CUnitType)Reader.ReadInt32();
            this.m_MinValid = Reader.ReadDouble();
            this.m_MaxValid = Reader.ReadDouble();

            // Read the values
            int Count = Reader.ReadInt32();
            // Loaded through AddData so MinValue and MaxValue are rebuilt. Those values are not
            // stored in the file.
            for (int i = 0; i < Count; i++)
                this.AddData(Reader.ReadDouble());

            // Reset the dirty flag
            m_Dirty = false;
        }

        /// <summary>
        /// Get a double at a specific index
        /// </summary>
        /// <param name="Index">Index to retrieve double value from</param>
        /// <returns>double</returns>
        public double GetData(int Index)
        {
            return m_DataList[Index];
        }

        /// <summary>
        /// Add a value to this dataset
        /// </summary>
        /// <param name="Value">double value to add to the dataset</param>
        public void AddData(double Value)
        {
            // Update min and max information
            if (m_DataList.Count == 0)
            {
                // The first value sets both min and max. Later values only widen them.
                m_MinValue = Value;
                m_MaxValue = Value;
            }
            else
            {
                m_MinValue = Math.Min(Value, m_MinValue);
                m_MaxValue = Math.Max(Value, m_MaxValue);
            }

            // Perform the add
            m_DataList.Add(Value);

            // Data added always sets the dirty flag
            m_Dirty = true;
        }

        /// <summary>
        /// Update the value at a specific index
        /// </summary>
        /// <param name="Index">Index to update</param>
        /// <param name="Value">Value to update at the specific indes</param>
        public void SetValue(int Index, double Value)
        {
            // Min and max are not updated here and can go stale.
            m_DataList[Index] = Value;
                        
            // Data changed always sets the dirty flag
            m_Dirty = true;
        }

        /// <summary>
        /// Add a value to this dataset sorted by value
        /// </summary>
        /// <param name="Value">double value to add to the dataset</param>
        public int SortedInsert(double Value)
        {
            // Update min and max information
            this.m_Dirty = true;

            // Assumes the list is already in ascending order. Returns the index where the value
            // was placed.
            if (this.m_DataList.Count == 0)
            {
                m_DataList.Add(Value);

                m_MinValue = Value;
                m_MaxValue = Value;
                return 0;
            }
            if (Value < m_MinValue)
            {
                m_MinValue = Value;
                m_DataList.Insert(0, Value);
                return 0;
            }
            // An equal maximum is appended at the end, so repeated values stay in insertion order.
            if (Value >= m_MaxValue)
            {
                m_MaxValue = Value;
                m_DataList.Add(Value);
                return this.m_DataList.Count - 1;
            }
            
            // Add in the middle somewhere
            for (int i = 0; i < this.m_DataList.Count; i++)
            {
                // The value is placed before the first larger element. The bounds checks above
                // make this always find a slot.
                if (m_DataList[i] > Value)
                {
                    m_DataList.Insert(i, Value);
                    return i;
                }
            }

            // Shouldn't really have a chance to get here
            return -1;
        }

        /// <summary>
        /// Insert a value to this dataset
        /// </summary>
        /// <param name="Value">double value to insert into the dataset</param>
        /// <param name="Index">index to insert the data at</param>
        public void Insert(double Value, int Index)
        {
            // Update min and max information
            if (m_DataList.Count == 0)
            {
                m_MinValue = Value;
                m_MaxValue = Value;
            }
            else
            {
                m_MinValue = Math.Min(Value, m_MinValue);
                m_MaxValue = Math.Max(Value, m_MaxValue);
            }

            // Perform the insert
            m_DataList.Insert(Index, Value);

            // Data added always sets the dirty flag
            m_Dirty = true;
        }

        /// <summary>
        /// clear all of the data linked with this data dataset
        /// </summary>
        public void ClearData()
        {
            // Update min and max information
            m_MinValue = 0;
            m_MaxValue = 0;

            // Clear everything
            m_DataList.Clear();

            // Data cleared always sets the dirty flag
            m_Dirty = true;
        }

        /// <summary>
        /// return the index closest to the requested value
        /// </summary>
        /// <param name="Value">value to get the closest index for</param>
        /// <param name="Interpolate">should interpolation be used to determine the closest point</param>
        public int IndexFromValue(double Value, bool Interpolate)
        {
            // An empty series gives -1.
            if (this.m_DataList.Count == 0)
                return -1;

            int i;
            // Finds the first point at or above Value, or the last point if none is. The list is
            // taken to be ascending.
            for (i = 0; i < this.m_DataList.Count - 1; i++)
            {
                if (Value <= m_DataList[i])
                    break;
            }

            // Only use interpolation if we are past the first point and not going backwards, no point in processing otherwise
            // We also want to go to i-1 if the value is closer to i-1 than it is to i
            if (Interpolate)
            {
                // Chooses the lower neighbour if Value is closer to it. For example, between 10
                // and 20, a Value of 14 gives i-1.
                if (i > 0 && Value - m_DataList[i - 1] < 0.5 * (m_DataList[i] - m_DataList[i - 1]))
                    return i - 1;
            }

            return i;
        }
        // Overloaded method to just return the index value without the interpolation flag
        public int IndexFromValue(double Value)
        {
            return IndexFromValue(Value, false);
        }

        /// <summary>
        /// return the data at the requested index is within the valid range
        /// </summary>
        /// <param name="Index">value to test</param>
        public bool IsValidData(int Index)
        {
            // An index past the end is invalid rather than throwing. A negative index still
            // throws.
            if (this.m_DataList.Count <= Index)
                return false;

            return (m_DataList[Index] >= this.m_MinValid && m_DataList[Index] <= this.m_MaxValid);
        }
        #endregion

        #region Public Property Get/Set methods

        public int DataCount
        {
            get { return m_DataList.Count; }
        }

        // Properties
        public String Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    DoChange();
                }
            }
        }

        public CUnitType Units
        {
            get { return m_Units; }
            set
            {
                if (m_Units != value)
                {
                    m_Units = value;
                    DoChange();
                }
            }
        }

        public double MinValue
        {
            get { return m_MinValue; }
        }

        public double MaxValue
        {
            get { return m_MaxValue; }
        }

        public double MinValid
        {
            get { return m_MinValid; }
            set
            {
                if (m_MinValid != value)
                {
                    m_MinValid = value;
                    DoChange();
                }
            }
        }

        public double MaxValid
        {
            get { return m_MaxValid; }
            set
            {
                if (m_MaxValid != value)
                {
                    m_MaxValid = value;
                    DoChange();
                }
            }
        }
        #endregion
    }
}
