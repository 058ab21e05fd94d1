/*
 * Checks CCaseFile round trips and exports. A case built by TestCases.Regional, with a marker,
 * baselines and a flag, is written to a binary stream and read back into a new case. Label channel
 * baselines and patient clone dirtiness are each checked on their own. The text export is split
 * into lines and searched for by its header row. Each test builds its own cases, so no test
 * depends on another's state.
 */
using System;
using System.IO;
using WelvaRio.DataObjects;
using Xunit;

namespace Universal.Tests
{
    public class CaseFileTests
    {
        [Fact]
        public void BinarySaveAndLoadKeepTheCase()
        {
            // Three rSO2 samples. The asserts expect four series with rSO2 at index 2, patient
            // Doe, and one pod with ID 1 at Left with reference level 50.
            CCaseFile Case = TestCases.Regional(new double[] { 60, 61, 62 });
            CMarker Marker = new CMarker();
            Marker.MarkerTime = TestCases.Start.AddSeconds(1);
            Marker.MarkerLabel = "Event 1";
            Case.AddMarker(Marker);
            Case.SetPreBaseline(0, 61.5);
            Case.SetPostBaseline(0, 62.5);
            Case.SetLabelChannelBL(0, 58);
            Case.FirstIndication = true;

            MemoryStream Stream = new MemoryStream();
            Case.Write(new BinaryWriter(Stream));
            // Rewinds the stream so reading starts at the first byte written rather than at the
            // end.
            Stream.Position = 0;
            CCaseFile Read = new CCaseFile();
            Read.Read(new BinaryReader(Stream));

            Assert.Equal(4, Read.DataSeriesCount);
            Assert.Equal(new double[] { 60, 61, 62 }, new double[] { Read.GetDataSeries(2).GetData(0), Read.GetDataSeries(2).GetData(1), Read.GetDataSeries(2).GetData(2) });
            Assert.Equal("rSO2", Read.GetDataSeries(2).Name);
            Assert.Equal("Event 1", Read.GetMarker(0).MarkerLabel);
            Assert.Equal(Marker.MarkerTime, Read.GetMarker(0).MarkerTime);
            Assert.Equal("Doe", Read.PatientInformation.LastName);
            Assert.Equal(1, Read.NumberOfPods);
            Assert.Equal(1, Read.GetPodID(0));
            Assert.Equal("Left", Read.GetPodLoc(0));
            Assert.Equal(50, Read.GetRefLevel(0));
            Assert.Equal(61.5, Read.GetPreBaseline(0));
            Assert.Equal(62.5, Read.GetPostBaseline(0));
            Assert.Equal(58, Read.GetLabelChannelBL(0));
            Assert.True(Read.FirstIndication);
            Assert.Equal("Device", Read.DeviceName);
        }

        [Fact]
        public void ASecondCaseLeavesTheFirstCasesLabelChannelBaselines()
        {
            CCaseFile First = TestCases.Regional(new double[] { 60, 61 });
            First.SetLabelChannelBL(0, 58);
            CCaseFile Second = TestCases.Regional(new double[] { 70, 71 });
            Second.SetLabelChannelBL(0, 66);

            // Only First is checked: the 66 set on Second must not reach it, so these baselines
            // are expected to be kept per case.
            Assert.Equal(58, First.GetLabelChannelBL(0));
        }

        [Fact]
        public void ACloneLeavesTheOriginalUnsaved()
        {
            CPatientInfo Patient = new CPatientInfo();
            Patient.LastName = "Doe";

            CPatientInfo Copy = Patient.Clone() as CPatientInfo;

            Assert.Equal("Doe", Copy.LastName);
            // Cloning is expected to leave the original's dirty flag set, so the original still
            // counts as unsaved.
            Assert.True(Patient.IsDirty());
        }

        [Fact]
        public void TextExportWritesHeaderUnitsInvalidValuesAndEvents()
        {
            CCaseFile Case = TestCases.Regional(new double[] { 60, 120, 62 });
            CMarker Marker = new CMarker();
            Marker.MarkerTime = TestCases.Start.AddSeconds(2);
            Marker.MarkerLabel = "Event 1";
            Case.AddMarker(Marker);
            string Separator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            StringWriter Writer = new StringWriter();
            Case.Write(Writer);
            string[] Lines = Writer.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            // The header is found by its first two names rather than by position, since lines come
            // before it. Header must be above 0 so the line before it exists.
            int Header = Array.FindIndex(Lines, L => L.StartsWith("Date" + Separator + "Time"));
            Assert.True(Header > 0);
            Assert.Equal(string.Join(Separator, "Date", "Time", "Ref", "rSO2", "HbI", "Events"), Lines[Header]);
            Assert.Equal(string.Join(Separator, "", "%", "%", "g/dL"), Lines[Header + 1]);
            // The row of sample 60 is expected to end in Ref 50.0, rSO2 60.0 and HbI 3.0, each
            // with one decimal.
            Assert.EndsWith(Separator + "50.0" + Separator + "60.0" + Separator + "3.0", Lines[Header + 2]);
            // 120 lies outside 0..100.
            Assert.Contains(Separator + "---" + Separator, Lines[Header + 3]);
            // The marker at two seconds falls on the third sample row, with its label in the last
            // column, Events.
            Assert.EndsWith(Separator + "Event 1", Lines[Header + 4]);
            Assert.Contains("Channels 1", Lines[Header - 1]);
        }
    }
}
