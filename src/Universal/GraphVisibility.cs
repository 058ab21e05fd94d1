/*
 * A fixed-size dialog lets the user choose which of six graphs to show, with one check box per
 * graph and OK and Cancel buttons that close it with the matching dialog result. Callers preset
 * the boxes with the Set methods, show the dialog, then read the choices back through the Get
 * methods.
 */
using System;
using System.Windows.Forms;

namespace Universal
{
    public partial class GraphVisibility : Form
    {
        // Constructor
        public GraphVisibility()
        {
            // Must run before any accessor below, since it creates every check box they touch and
            // starts all six checked.
            InitializeComponent();
        }

        // Checkbox Get Methods
        public Boolean GetGraphAVis() { return (cBoxGraphAVis.Checked); }
        /// <summary>
        /// These getters read each box's live state, so after Cancel they still return the user's
        /// unsaved clicks.
        /// </summary>
        public Boolean GetGraphBVis() { return (cBoxGraphBVis.Checked); }
        public Boolean GetGraphCVis() { return (cBoxGraphCVis.Checked); }
        public Boolean GetGraphDVis() { return (cBoxGraphDVis.Checked); }
        public Boolean GetGraphEVis() { return (cBoxGraphEVis.Checked); }
        public Boolean GetGraphFVis() { return (cBoxGraphFVis.Checked); }

        // Checkbox Set Methods
        public void SetGraphAVis(Boolean Visible) { cBoxGraphAVis.Checked = Visible; }
        /// <summary>
        /// Setting Checked also updates the box's CheckState.
        /// </summary>
        public void SetGraphBVis(Boolean Visible) { cBoxGraphBVis.Checked = Visible; }
        public void SetGraphCVis(Boolean Visible) { cBoxGraphCVis.Checked = Visible; }
        public void SetGraphDVis(Boolean Visible) { cBoxGraphDVis.Checked = Visible; }
        public void SetGraphEVis(Boolean Visible) { cBoxGraphEVis.Checked = Visible; }
        public void SetGraphFVis(Boolean Visible) { cBoxGraphFVis.Checked = Visible; }

        // Graph name Get Methods
        public String GetGraphATitle() { return (cBoxGraphAVis.Text); }
        /// <summary>
        /// Titles are the check box captions, which ApplyResources loads from the form's resources.
        /// </summary>
        public String GetGraphBTitle() { return (cBoxGraphBVis.Text); }
        public String GetGraphCTitle() { return (cBoxGraphCVis.Text); }
        public String GetGraphDTitle() { return (cBoxGraphDVis.Text); }
        public String GetGraphETitle() { return (cBoxGraphEVis.Text); }
        public String GetGraphFTitle() { return (cBoxGraphFVis.Text); }
    }
}
