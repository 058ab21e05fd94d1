using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelvaRio;
using WelvaRio.DataObjects;

namespace Universal.Tests
{
    /// <summary>
    /// Builds small cases as Generate Case lays them out, and answers the modal dialogs that a
    /// test opens.
    /// </summary>
    internal static class TestCases
    {
        public static readonly DateTime Start = new DateTime(2024, 3, 5, 10, 0, 0);

        /// <summary>
        /// One regional pod: Time, then Ref, rSO2 and HbI, one row a second.
        /// </summary>
        public static CCaseFile Regional(double[] RSO2)
        {
            CCaseFile Case = new CCaseFile();
            Case.NumberOfPods = 1;
            Case.SetPodID(0, 1);
            Case.SetPodNum(0, 0);
            Case.SetPodLoc(0, "Left");
            Case.SetRefLevel(0, 50);
            Case.DeviceName = "Device";
            Case.PatientInformation.LastName = "Doe";
            Case.PatientInformation.FirstName = "Jane";
            Case.AddDataSeries(Series("Time", CUnitType.Time, 0, 1e6));
            Case.AddDataSeries(Series("Ref", CUnitType.Percent, 0, 100));
            Case.AddDataSeries(Series("rSO2", CUnitType.Percent, 0, 100));
            Case.AddDataSeries(Series("HbI", CUnitType.g_dL, 0, 5));
            for (int i = 0; i < RSO2.Length; i++)
            {
                Case.GetDataSeries(0).AddData(Start.AddSeconds(i).ToOADate());
                Case.GetDataSeries(1).AddData(50);
                Case.GetDataSeries(2).AddData(RSO2[i]);
                Case.GetDataSeries(3).AddData(3.0);
            }
            return Case;
        }

        private static CDataSeries Series(string Name, CUnitType Units, double MinValid, double MaxValid)
        {
            CDataSeries Series = new CDataSeries();
            Series.Name = Name;
            Series.Units = Units;
            Series.MinValid = MinValid;
            Series.MaxValid = MaxValid;
            return Series;
        }
    }

    /// <summary>
    /// Answers each modal dialog that opens while it lives, as a user pressing its default
    /// button, and keeps the captions it saw.
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        private readonly Timer m_Timer = new Timer();
        public readonly List<string> Captions = new List<string>();

        public DialogAnswerer(Action<Form> Answer = null)
        {
            m_Timer.Interval = 300;
            m_Timer.Tick += delegate
            {
                foreach (Form Dialog in Application.OpenForms.Cast<Form>().Where(F => F.Modal).ToList())
                {
                    Captions.Add(Dialog.Text);
                    if (Answer != null)
                        Answer(Dialog);
                    else if (Dialog.AcceptButton != null)
                        Dialog.AcceptButton.PerformClick();
                    else
                        Dialog.DialogResult = DialogResult.OK;
                }
            };
            m_Timer.Start();
        }

        public void Dispose()
        {
            m_Timer.Dispose();
        }
    }
}
