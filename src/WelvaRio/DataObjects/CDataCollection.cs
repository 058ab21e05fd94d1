using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

namespace WelvaRio.DataObjects
{
    /// <summary>
    /// An ordered list of data series saved as one section. Series 0 acts as the time axis for the
    /// text export and for marker lookup.
    /// </summary>
    public class CDataCollection : CDataObject
    {
        // File and object versions
        const int DATA_FILE_VER = 2;
        /// <summary>
        /// Section tag checked by Read. It must differ from the series flag (3) and the case flag
        /// (2).
        /// </summary>
        const int DATA_FILE_FLAG = 1;

        // List of data series
        private List<CDataSeries> m_DataSeriesList;

        // Constructor
        public CDataCollection()
        {
            m_DataSeriesList = new List<CDataSeries>();
        }

        // Declare the OnChange event
        private DataChildEventHandler m_OnDataSeriesAdded;
        private DataChildEventHandler m_OnDataSeriesRemoved;
        private DataEventHandler m_OnDataSeriesCleared;

        #region Protected Class Methods

        // Events raised for the collection
        private void DoSeriesAdded(CDataSeries Series)
        {
            if (m_OnDataSeriesAdded != null)
                m_OnDataSeriesAdded(this, Series);
        }

        private void DoDataSeriesRemoved(CDataSeries Series)
        {
            if (m_OnDataSeriesRemoved != null)
                m_OnDataSeriesRemoved(this, Series);
        }

        private void DoDataSeriesCleared()
        {
            if (m_OnDataSeriesCleared != null)
                m_OnDataSeriesCleared(this);
        }

        // Added 6/21/2010 used to insert marker labels in with data series
        protected virtual string GetAdditionalOutputText(int DataIndex)
        {
            return "";
        }
        #endregion

        #region Public Class Methods

        /// <summary>
        /// Dirty if any series is dirty or the collection itself is.
        /// </summary>
        public override bool IsDirty()
        {
            // Check the data series
            for (int i = 0; i < this.m_DataSeriesList.Count; i++)
            {
                if (m_DataSeriesList[i].IsDirty())
                    return true;
            }

            // Check myself
            return base.IsDirty();
        }

        // Write data to the output file in binary format for repeated access by the program
        public override void Write(BinaryWriter Writer)
        {
            // Enheritance
            base.Write(Writer);

            // Overall version for the data collection
            Writer.Write(DATA_FILE_FLAG);
            // Layout: flag, version, series count, then each series. Read expects exactly this
            // order.
            Writer.Write(DATA_FILE_VER);

            // Write the list of data series
            Writer.Write(m_DataSeriesList.Count);
            for (int i = 0; i < m_DataSeriesList.Count; i++)
                m_DataSeriesList[i].Write(Writer);
        }

        // Write data to the output file in comma delimited format that allows users of the file to read and manipulate the data
        public override void Write(TextWriter Writer)
        {
            // Enheritance
            base.Write(Writer);

            // No data to write
            if( m_DataSeriesList.Count == 0 )
                return;

            // Find the shortest data length to output
            int shortestdata = m_DataSeriesList[0].DataCount;
            // Only rows that every series has are written. This keeps the export rectangular.
            for (int i = 1; i < m_DataSeriesList.Count; i++)
            {
                if (shortestdata > m_DataSeriesList[i].DataCount)
                    shortestdata = m_DataSeriesList[i].DataCount;
            }

            // Write the header information - format is Date, Time, dataseriesName1, dataseriesName2
            // Date
            String writestring = Universal.Properties.Resources.DateString + CultureInfo.CurrentCulture.TextInfo.ListSeparator
            
            // Time
            + Universal.Properties.Resources.TimeString;

            // Coloumn Headers
            for (int i = 1; i < m_DataSeriesList.Count; i++)
                writestring += CultureInfo.CurrentCulture.TextInfo.ListSeparator + m_DataSeriesList[i].Name;

            // Added 6/21/2010 append event string
            writestring += GetAdditionalOutputText(-2);

            // Write the header line out
            Writer.WriteLine(writestring);

            // Write the unit types - date, time, unittype1, unittype2
            // Date
            writestring = Utilities.UnitsToString(m_DataSeriesList[0].Units);

            // Coloumn Units
            for (int i = 1; i < m_DataSeriesList.Count; i++)
                writestring += CultureInfo.CurrentCulture.TextInfo.ListSeparator + Utilities.UnitsToString(m_DataSeriesList[i].Units);

            // Added 6/21/2010 append event string
            writestring += GetAdditionalOutputText(-1);            
                      
            // Write the header line out
            Writer.WriteLine(writestring);

            // Write the data - value1, value2
            for (int i = 0; i < shortestdata; i++)
            {
                // Column 0 holds OLE Automation dates, so it is written as a date plus a time,
                // which takes two delimited fields.
                if (m_DataSeriesList[0].Units == CUnitType.Time || m_DataSeriesList[0].Units == CUnitType.Date)
                {
                    // The export takes this column to be valid and does not call IsValidData on
                    // it.
                    DateTime date = DateTime.FromOADate(m_DataSeriesList[0].GetData(i));
                    // Added 6/21/2010 append date longShortTimePatterns String 
                    writestring = date.ToShortDateString() +
                        CultureInfo.CurrentCulture.TextInfo.ListSeparator +                       
                        date.ToLongTimeString();                        
                }
                else
                {
                    // A non-time first column takes only one field, which leaves it one column
                    // short of the two-field Date, Time header.
                    writestring = m_DataSeriesList[0].GetData(i).ToString(Utilities.DOUBLE_FORMAT);
                }

                for (int j = 1; j < m_DataSeriesList.Count; j++)
                {
                    writestring += CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                    // Always true in practice, because i is limited by the shortest series.
                    if (i < m_DataSeriesList[j].DataCount)
                    {
                        // If the data series data isn't valid, write out --- so the user knows it is invalid data
                        if (!m_DataSeriesList[j].IsValidData(i))
                        {
                            // Values outside MinValid..MaxValid are written as "---" instead of a
                            // number.
                            writestring += "---";
                        }
                        // Else write out the value
                        else if (m_DataSeriesList[j].Units == CUnitType.Time || m_DataSeriesList[j].Units == CUnitType.Date)
                        {
                            DateTime date = DateTime.FromOADate(m_DataSeriesList[j].GetData(i));
                            // Added 6/21/2010 changed to output ninutes as well as sec. milisec is causing problems with double use of COlonDelimiter
                            writestring += date.ToShortDateString() +
                                //4/25/2011 Changed to not output nanosec - causing error due to graph time search algo
                                CultureInfo.CurrentCulture.TextInfo.ListSeparator + 
                                date.ToLongTimeString();                                
                        }
                        else
                        {
                            writestring += m_DataSeriesList[j].GetData(i).ToString(Utilities.DOUBLE_FORMAT);
                        }
                    }
                }

                // Added 6/21/2010 append event string
                writestring += GetAdditionalOutputText(i);             

                // Write the line out
                Writer.WriteLine(writestring);
            }
        }

        // Read data from a previously saved binary file
        public override void Read(BinaryReader Reader)
        {
            // Check the flag
            int flag = Reader.ReadInt32();
            // A wrong tag means the stream is not at a collection section. Failing here avoids
            // reading garbage.
            if (flag != DATA_FILE_FLAG)
                throw new FileLoadException("Data Collection - Attempt to load invalid file section: " + flag.ToString());

            // Check the version
            int ver = Reader.ReadInt32();
            // Accepts versions 1 up to the current one, so older files still load.
            if (ver <= 0 || ver > DATA_FILE_VER)
                throw new FileLoadException("Data Collection - Unknown File Version: " + ver.ToString());

            // Clear existing data
            this.m_DataSeriesList.Clear();

            // Read all of the data series
            int Count = Reader.ReadInt32();
            // The count comes straight from the file. A corrupt value makes reading fail partway
            // through.
            for (int i = 0; i < Count; i++)
            {
                CDataSeries serie = new CDataSeries();
                serie.Read(Reader);
                // Read sets the parent directly and raises no added or change events.
                serie.ParentObject = this;
                m_DataSeriesList.Add(serie);
            }

            // Inheritance           
            base.Read(Reader);
        }

        /// <summary>
        /// Get the number of datasets in this datafile
        /// </summary>
        /// <returns>Dataset Count</returns>
        public int GetDataSeriesCount()
        {
            return m_DataSeriesList.Count;
        }

        /// <summary> 
        /// Get a specific dataset
        /// </summary>
        /// <param name="Index">Index of dataset to get</param>
        public CDataSeries GetDataSeries(int Index)
        {
            return m_DataSeriesList[Index];
        }

        /// <summary>
        /// Add a dataseries to this case file
        /// </summary>
        /// <param name="Series">DataSeries to add</param>
        public void AddDataSeries(CDataSeries Series)
        {
            // Adding the same instance twice does nothing, so events fire only once.
            if (!m_DataSeriesList.Contains(Series))
            {
                m_DataSeriesList.Add(Series);
                Series.ParentObject = this;

                // Raise the necessary events
                DoSeriesAdded(Series);
                DoChange();
            }
        }

        /// <summary>
        /// Remove a dataseries from this case file
        /// </summary>
        /// <param name="Series">DataSeries to </param>
        public void RemoveDataSeries(CDataSeries Series)
        {
            if (m_DataSeriesList.Contains(Series))
            {
                m_DataSeriesList.Remove(Series);
                // The parent link is cleared so the removed series no longer points to this
                // collection.
                Series.ParentObject = null;

                // Raise the necessary events
                DoDataSeriesRemoved(Series);
                DoChange();
            }
        }

        /// <summary>
        /// Remove a dataseries from this case file
        /// </summary>
        /// <param name="Index">Index of dataset to get</param>
        public void RemoveDataSeries(int Index)
        {
            // An out-of-range index throws before anything is removed.
            CDataSeries series = m_DataSeriesList[Index];
            this.RemoveDataSeries(series);
        }

        /// <summary> 
        /// Clear all data series attached to this case file
        /// </summary>
        public void ClearDataSeries()
        {
            // First, make sure that our object is not the parent of this markerinfo
            for (int i = 0; i < m_DataSeriesList.Count; i++)
            {
                // Parents are detached before the list is cleared, because afterwards they can no
                // longer be reached.
                m_DataSeriesList[i].ParentObject = null;
            }
            // Now clear out the list
            m_DataSeriesList.Clear();

            // Raise the event
            this.DoDataSeriesCleared();

            // Raise the OnChange event
            this.DoChange();
        }

        #endregion

        #region Public Property Get/Set methods

        public int DataSeriesCount
        {
            get { return m_DataSeriesList.Count; }
        }

        #endregion

        #region Public Events

        // Event definitions

        /// <summary>
        /// OnDataSeriesAdded event to indicate that a data series has been added
        /// </summary>
        public event DataChildEventHandler OnDataSeriesAdded
        {
            add { m_OnDataSeriesAdded += value; }
            remove { m_OnDataSeriesAdded -= value; }
        }
        /// <summary>
        /// Raised when a dataseries is removed from the collection
        /// </summary>
        public event DataChildEventHandler OnDataSeriesRemoved
        {
            add { m_OnDataSeriesRemoved += value; }
            remove { m_OnDataSeriesRemoved -= value; }
        }
        /// <summary>
        /// Raised when all of the dataseries are removed from this collection
        /// </summary>
        public event DataEventHandler OnDataSeriesCleared
        {
            add { m_OnDataSeriesCleared += value; }
            remove { m_OnDataSeriesCleared -= value; }
        }
        #endregion
    }
}
