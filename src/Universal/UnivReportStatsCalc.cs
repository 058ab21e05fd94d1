using System;

using WelvaRio.DataObjects;

namespace Universal
{
    /// <summary>
    /// The figures of one channel for the report: the baselines and the time below the reference
    /// level of a regional pod, or the SpO2 figures of a pulse-ox pod. Time holds OLE Automation
    /// dates in days; the times given are in minutes. Only values that IsValidData accepts count,
    /// and a valid value at row i counts the time from row i to row i+1. Each call resets every
    /// figure; a figure with no valid value behind it is 0.
    /// </summary>
    public class UnivReportStatsCalc
    {

        #region "Constants"

        private const double MINUTES_PER_DAY = 24.0 * 60.0;

        #endregion

        #region "Member Variables"

        private double m_PreBaseline;
        private double m_PostBaseline;
        private double m_TotalBelowReference;
        private double m_SpO2Avg;
        private double m_TotLowSpO2;
        private double m_MaxTimeSpO2;
        private double m_LowSpO2Avg;
        private int m_MinSpO2;
        private double m_LowPulseAvg;
        private int m_MinPulse;

        #endregion

        #region "Calculations"

        /// <summary>
        /// Regional pod: the mean of the first PreTime and of the last PostTime (days) of the
        /// recording, and the minutes below RefLevel.
        /// </summary>
        public void Calculate( CDataSeries Time, CDataSeries Data, int RefLevel, double PreTime, double PostTime ) {
            Reset();
            if ( Data.DataCount == 0 ) {
                return;
            }

            double start = Time.GetData( 0 );
            double end = Time.GetData( Data.DataCount - 1 );
            double preSum = 0.0, postSum = 0.0;
            int preCount = 0, postCount = 0;
            for ( int i = 0; i < Data.DataCount; i++ ) {
                if ( !Data.IsValidData( i ) ) {
                    continue;
                }
                double value = Data.GetData( i );
                if ( Time.GetData( i ) - start < PreTime ) {
                    preSum += value;
                    preCount++;
                }
                if ( end - Time.GetData( i ) < PostTime ) {
                    postSum += value;
                    postCount++;
                }
                if ( value < RefLevel ) {
                    m_TotalBelowReference += RowMinutes( Time, i );
                }
            }
            m_PreBaseline = Mean( preSum, preCount );
            m_PostBaseline = Mean( postSum, postCount );
        }

        /// <summary>
        /// Pulse-ox pod, against the desat level in the options. A stretch below it ends at the
        /// first row that is not a valid value below it.
        /// </summary>
        public void CalculateSpO2( CDataSeries Time, CDataSeries SpO2, CDataSeries Pulse ) {
            Reset();
            int desat = new COptions().GetDesatVal();

            double sum = 0.0, lowSum = 0.0, pulseSum = 0.0, stretch = 0.0;
            int count = 0, lowCount = 0, pulseCount = 0;
            double minSpO2 = double.MaxValue, minPulse = double.MaxValue;
            for ( int i = 0; i < SpO2.DataCount; i++ ) {
                if ( Pulse.IsValidData( i ) ) {
                    minPulse = Math.Min( minPulse, Pulse.GetData( i ) );
                }
                if ( !SpO2.IsValidData( i ) ) {
                    stretch = 0.0;
                    continue;
                }
                double value = SpO2.GetData( i );
                sum += value;
                count++;
                minSpO2 = Math.Min( minSpO2, value );
                if ( value >= desat ) {
                    stretch = 0.0;
                    continue;
                }

                double minutes = RowMinutes( Time, i );
                m_TotLowSpO2 += minutes;
                stretch += minutes;
                m_MaxTimeSpO2 = Math.Max( m_MaxTimeSpO2, stretch );
                lowSum += value;
                lowCount++;
                if ( Pulse.IsValidData( i ) ) {
                    pulseSum += Pulse.GetData( i );
                    pulseCount++;
                }
            }
            m_SpO2Avg = Mean( sum, count );
            m_LowSpO2Avg = Mean( lowSum, lowCount );
            m_LowPulseAvg = Mean( pulseSum, pulseCount );
            m_MinSpO2 = ( count > 0 ) ? (int)minSpO2 : 0;
            m_MinPulse = ( minPulse < double.MaxValue ) ? (int)minPulse : 0;
        }

        #endregion

        #region "Utilities"

        private void Reset() {
            m_PreBaseline = 0.0;
            m_PostBaseline = 0.0;
            m_TotalBelowReference = 0.0;
            m_SpO2Avg = 0.0;
            m_TotLowSpO2 = 0.0;
            m_MaxTimeSpO2 = 0.0;
            m_LowSpO2Avg = 0.0;
            m_MinSpO2 = 0;
            m_LowPulseAvg = 0.0;
            m_MinPulse = 0;
        }

        // Minutes from row Index to the next row; the last row has none.
        private static double RowMinutes( CDataSeries Time, int Index ) {
            if ( Index + 1 >= Time.DataCount ) {
                return 0.0;
            }
            return ( Time.GetData( Index + 1 ) - Time.GetData( Index ) ) * MINUTES_PER_DAY;
        }

        private static double Mean( double Sum, int Count ) {
            return ( Count > 0 ) ? Sum / Count : 0.0;
        }

        #endregion

        public double PreBaseline {
            get { return m_PreBaseline; }
        }

        public double PostBaseline {
            get { return m_PostBaseline; }
        }

        public double TotalBelowReference {
            get { return m_TotalBelowReference; }
        }

        public double SpO2Avg {
            get { return m_SpO2Avg; }
        }

        public double TotLowSpO2 {
            get { return m_TotLowSpO2; }
        }

        public double MaxTimeSpO2 {
            get { return m_MaxTimeSpO2; }
        }

        public double LowSpO2Avg {
            get { return m_LowSpO2Avg; }
        }

        public int MinSpO2 {
            get { return m_MinSpO2; }
        }

        public double LowPulseAvg {
            get { return m_LowPulseAvg; }
        }

        public int MinPulse {
            get { return m_MinPulse; }
        }
    }
}
