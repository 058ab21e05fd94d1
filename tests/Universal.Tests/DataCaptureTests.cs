using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelvaRio.DataObjects;
using Xunit;

namespace Universal.Tests
{
    /// <summary>
    /// The Data Capture tab: a download reaches it as CElratroUniv hands each packet on
    /// (ProcessLine, which the serial handler calls), with a capture under way.
    /// </summary>
    public class DataCaptureTests
    {
        private static CDataCapture NewCapture(string PatientFile)
        {
            COptions cOptions = new COptions();
            cOptions.PatientFile = PatientFile;
            CDataCapture cCapture = new CDataCapture();
            cCapture.Options = cOptions;
            cCapture.InitializeMembers();
            return cCapture;
        }

        private static object Field(CDataCapture Capture, string Name)
        {
            return typeof(CDataCapture).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Capture);
        }

        private static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true)[0];
        }

        private static ListBox Receive(CDataCapture Capture, List<List<byte>> Packets)
        {
            typeof(CDataCapture).GetField("m_InCapture", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Capture, true);
            object cOximeter = Field(Capture, "m_TestOximeter");
            MethodInfo cProcessLine = typeof(CElratroUniv).GetMethod("ProcessLine", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (List<byte> cPacket in Packets)
            {
                cProcessLine.Invoke(cOximeter, new object[] { cPacket });
            }
            return Find<ListBox>(Capture, "listRecordings");
        }

        private static double[] Row(CCaseFile Case, int Index)
        {
            double[] arrRow = new double[Case.DataSeriesCount];
            for (int i = 0; i < arrRow.Length; i++)
            {
                arrRow[i] = Case.GetDataSeries(i).GetData(Index);
            }
            return arrRow;
        }

        /// <summary>
        /// Clicks a patient button and answers its dialog: the patient's last name and OK, or Yes.
        /// </summary>
        private static void Answered(CDataCapture Capture, string Button, string LastName)
        {
            using (new DialogAnswerer(cDialog =>
            {
                if (LastName == null)
                {
                    cDialog.DialogResult = DialogResult.Yes;
                    return;
                }
                Find<TextBox>(cDialog, "textLastName").Text = LastName;
                cDialog.AcceptButton.PerformClick();
            }))
            {
                Find<Button>(Capture, Button).PerformClick();
            }
        }

        private static string Listed(DateTime Start, DateTime Stop)
        {
            return Start.ToShortDateString() + " " + Start.ToLongTimeString() + " - " + Stop.ToShortDateString() + " " + Stop.ToLongTimeString();
        }

        [Fact]
        public void ADownloadIsListedWithItsTimesAndABadPacketCannotBecomeACase()
        {
            CDataCapture cCapture = NewCapture("");
            List<List<byte>> cPackets = OximeterDownloadTests.Packets("recordings.bin");
            // A packet cut short is marked 0x20 by COxiData, as a checksum error is by the handler.
            cPackets[1].RemoveAt(cPackets[1].Count - 1);
            ListBox cList = Receive(cCapture, cPackets);
            Button cGenerate = Find<Button>(cCapture, "buttonGenerateCase");

            Assert.Equal(new[] { Listed(new DateTime(2024, 3, 5, 9, 0, 0), new DateTime(2024, 3, 5, 9, 9, 58)), "*** Checksum Error ***" }, cList.Items.Cast<string>());
            Assert.False((bool)Field(cCapture, "m_InCapture"));
            Assert.True(cGenerate.Enabled);
            cList.SetSelected(1, true);
            cList.SetSelected(0, false);
            Assert.False(cGenerate.Enabled);
        }

        [Fact]
        public void ARecordingBecomesACaseWithItsEventsAsMarkers()
        {
            CDataCapture cCapture = NewCapture("");
            CCaseFile cCase = null;
            cCapture.OnNewCase += delegate(CReport Sender, CCaseFile CaseFile) { cCase = CaseFile; };
            Receive(cCapture, OximeterDownloadTests.Packets("recordings.bin")).SelectedIndex = 0;
            Find<Button>(cCapture, "buttonGenerateCase").PerformClick();

            Assert.Equal(2, cCase.NumberOfPods);
            Assert.Equal("MRN0042", cCase.PatientInformation.PatientID);
            Assert.Equal(new[] { "Left Forehead", "Finger" }, new[] { cCase.GetPodLoc(0), cCase.GetPodLoc(1) });
            // Flags on both pods at 9:05:00 make one marker; flags are stripped from the values.
            Assert.Equal(2, cCase.MarkerCount);
            Assert.Equal(new[] { "a", "b" }, new[] { cCase.GetMarker(0).MarkerLabel, cCase.GetMarker(1).MarkerLabel });
            Assert.Equal(new DateTime(2024, 3, 5, 9, 5, 0), cCase.GetMarker(1).MarkerTime);
            // Time, then per pod: Ref, percent, HbI (x 0.02) or pulse (as it is). Ref of a pulse-ox
            // pod is the desat option.
            double[] arrRow = Row(cCase, 150);
            Assert.Equal(new DateTime(2024, 3, 5, 9, 5, 0), DateTime.FromOADate(arrRow[0]));
            Assert.Equal(new double[] { 50, 54, 160 * 0.02, cCapture.Options.GetDesatVal(), 88, 94 }, arrRow.Skip(1));
            Assert.Equal("Pulse", cCase.GetDataSeries(6).Name);
            // The recording ends with a row of -1 one second after its last sample.
            Assert.Equal(301, cCase.GetDataSeries(0).DataCount);
            Assert.Equal(-1.0, cCase.GetDataSeries(2).GetData(300));
        }

        [Fact]
        public void APodAbsentFromARecordingGetsValuesOutsideTheValidRange()
        {
            CDataCapture cCapture = NewCapture("");
            CCaseFile cCase = null;
            cCapture.OnNewCase += delegate(CReport Sender, CCaseFile CaseFile) { cCase = CaseFile; };
            ListBox cList = Receive(cCapture, OximeterDownloadTests.Packets("recordings.bin"));
            // The case takes every selected recording; the second has no pulse-ox pod.
            cList.SetSelected(0, true);
            cList.SetSelected(1, true);
            Find<Button>(cCapture, "buttonGenerateCase").PerformClick();

            // Rows 0-299 and the closing row 300 are the first recording's.
            double[] arrRow = Row(cCase, 301);
            Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), DateTime.FromOADate(arrRow[0]));
            Assert.Equal(new double[] { 50, 66, 140 * 0.02, 255, 127, 511 }, arrRow.Skip(1));
        }

        [Fact]
        public void ARecordingAfterOneOfNoSamplesIsTheOneChosen()
        {
            CDataCapture cCapture = NewCapture("");
            CCaseFile cCase = null;
            cCapture.OnNewCase += delegate(CReport Sender, CCaseFile CaseFile) { cCase = CaseFile; };
            List<List<byte>> cPackets = OximeterDownloadTests.Packets("recordings.bin");
            // First a recording of no samples: the second one's header with a data length of 0.
            List<byte> cEmpty = cPackets[1].GetRange(0, cPackets[1][3]);
            cEmpty.RemoveRange(cEmpty.Count - 4, 4);
            cEmpty.AddRange(new byte[4]);
            cPackets.Insert(0, cEmpty);
            ListBox cList = Receive(cCapture, cPackets);
            Assert.Equal(2, cList.Items.Count);
            cList.SelectedIndex = 0;
            Find<Button>(cCapture, "buttonGenerateCase").PerformClick();

            Assert.Equal(2, cCase.NumberOfPods);
            Assert.Equal(301, cCase.GetDataSeries(0).DataCount);
        }

        [Fact]
        public void LiveDataOfPodsThatTheLastRecordingLacksIsLeftOut()
        {
            CDataCapture cCapture = NewCapture("");
            List<List<byte>> cPackets = OximeterDownloadTests.Packets("recordings.bin");
            Receive(cCapture, cPackets.GetRange(0, 1));
            // The second recording's packet as live data (header type 1) from a pod numbered 5.
            List<byte> cLive = cPackets[1];
            cLive[21] = 0x01;
            cLive[23] = 5;
            System.Threading.Thread cReceiving = new System.Threading.Thread(() => Receive(cCapture, new List<List<byte>> { cLive }));
            cReceiving.Start();
            bool bEnded = cReceiving.Join(10000);
            if (!bEnded)
            {
                cReceiving.Abort();
            }

            Assert.True(bEnded);
            Assert.Equal(300, ((COxiData)Field(cCapture, "m_OximeterDump")).GetSegmentPointCount(0));
        }

        [Fact]
        public void PatientsAreKeptInNameOrderInThePatientFile()
        {
            // A new folder: the part of the path up to the last backslash, as in the program's paths.
            string sFile = Path.GetTempPath() + Guid.NewGuid().ToString("N") + "\\Patients.dat";
            CDataCapture cCapture = NewCapture(sFile);
            ListBox cList = Find<ListBox>(cCapture, "listPatients");
            string sSep = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator + " ";
            foreach (string sName in new[] { "Smith", "Brown", "Young" })
            {
                Answered(cCapture, "buttonAddPatient", sName);
                // The patient added is the one chosen, wherever the name puts it.
                Assert.Equal(sName + sSep, cList.SelectedItem);
            }
            Assert.Equal(new[] { "Brown" + sSep, "Smith" + sSep, "Young" + sSep }, cList.Items.Cast<string>());

            // Edit keeps the place; Remove asks first and takes the selected one.
            cList.SelectedIndex = 1;
            Answered(cCapture, "buttonEditPatient", "Adams");
            cList.SelectedIndex = 2;
            Answered(cCapture, "buttonRemove", null);

            Assert.Equal(new[] { "Brown" + sSep, "Adams" + sSep }, Find<ListBox>(NewCapture(sFile), "listPatients").Items.Cast<string>());
        }

        /// <summary>
        /// A pseudo-terminal linked as Port, as stubs/oximeter.sh makes it, that echoes what it is sent.
        /// </summary>
        private static Process Device(string Port)
        {
            File.Delete(Port);
            Process cDevice = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + Port + ",raw,echo=0 PIPE") { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists(Port); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            return cDevice;
        }

        [Fact]
        public void RefreshListsThePortAndChoosingItSavesItInTheOptions()
        {
            using (Process cDevice = Device("/dev/ttyUSB7"))
            {
                // Saving the options writes the patient list too, so it gets a file it can write.
                CDataCapture cCapture = NewCapture(Path.GetTempPath() + Guid.NewGuid().ToString("N") + "\\Patients.dat");
                ComboBox cPorts = Find<ComboBox>(cCapture, "comboCOMPorts");
                Find<Button>(cCapture, "buttonRefresh").PerformClick();
                cDevice.Kill();
                File.Delete("/dev/ttyUSB7");

                Assert.Contains("/dev/ttyUSB7", cPorts.Items.Cast<string>());
                cPorts.SelectedItem = "/dev/ttyUSB7";
                Assert.Equal("/dev/ttyUSB7", new COptions().COMPort);
            }
        }

        [Fact]
        public void ASecondGetRecordingsStoppedEarlyLeavesNoRowToChoose()
        {
            // Mono opens a pseudo-terminal only with stubs/ptymodem.c preloaded, as .ci/run does.
            string sPort = Path.Combine(Path.GetTempPath(), "oximeter-test-port-2");
            using (Process cDevice = Device(sPort))
            {
                CDataCapture cCapture = NewCapture("");
                ListBox cList = Receive(cCapture, OximeterDownloadTests.Packets("recordings.bin"));
                ((CElratroUniv)Field(cCapture, "m_TestOximeter")).PortName = sPort;
                Find<Button>(cCapture, "buttonConnect").PerformClick();
                Find<Button>(cCapture, "buttonGetRecordings").PerformClick();
                Find<Button>(cCapture, "buttonStopRecordings").PerformClick();
                Find<Button>(cCapture, "buttonDisconnect").PerformClick();
                cDevice.Kill();
                File.Delete(sPort);

                Assert.Empty(cList.Items);
                Assert.StartsWith("0 ", Find<Label>(cCapture, "recordCount").Text);
                Assert.False(Find<Button>(cCapture, "buttonGenerateCase").Enabled);
            }
        }

        [Fact]
        public void LosingTheConnectionShowsTheMessage()
        {
            // Mono opens a pseudo-terminal only with stubs/ptymodem.c preloaded, as .ci/run does.
            string sPort = Path.Combine(Path.GetTempPath(), "oximeter-test-port");
            using (Process cDevice = Device(sPort))
            using (DialogAnswerer cAnswerer = new DialogAnswerer())
            {
                COptions cOptions = new COptions();
                cOptions.COMPort = sPort;
                CDataCapture cCapture = new CDataCapture();
                cCapture.Options = cOptions;
                cCapture.InitializeMembers();
                // The lost connection comes back from the reading thread through the control's
                // window, as in the program.
                cCapture.CreateControl();
                Find<Button>(cCapture, "buttonConnect").PerformClick();
                Assert.Empty(cAnswerer.Captions);
                Assert.False(Find<Button>(cCapture, "buttonConnect").Enabled);

                cDevice.Kill();
                File.Delete(sPort);
                for (int i = 0; i < 100 && cAnswerer.Captions.Count == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }

                Assert.Equal(new[] { "Oximeter" }, cAnswerer.Captions);
                Assert.True(Find<Button>(cCapture, "buttonConnect").Enabled);
            }
        }
    }
}
