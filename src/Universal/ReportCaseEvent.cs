/*
 * Callback signature pairing a CReport sender with the CCaseFile it concerns.
 */
using System.Windows.Forms;

using WelvaRio.DataObjects;

namespace Universal
{
    public delegate void ReportCaseEvent(CReport Sender, CCaseFile CaseFile);
}
