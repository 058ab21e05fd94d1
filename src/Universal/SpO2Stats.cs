/*
 * A Windows form that shows SpO2 and pulse statistics: a column of header labels plus up to six
 * channel columns of eight labels each. Each per-channel setter builds a control name from "Ch",
 * the channel number and a fixed suffix, finds that label with Controls.Find, and writes a
 * formatted value, or "-" when the value is zero. SetDesatVal edits three header texts, and the
 * getters read header texts back. ChanVis shows or hides one channel's column. The name lookups
 * only work because InitializeComponent, run by the constructor, gives every label a Name equal to
 * its field name.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace Universal {
  public class SpO2Stats : Form {
    /// <summary>
    /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Header labels; their texts come from resources and are returned by the getters below.
    /// </summary>
    private Label AvgSpO2;
    private Label TimeBelow;
    private Label MaxSingle;
    private Label LowPulse;
    private Label AvgLowPulse;
    private Label MinSpO2;
    private Label AvgBelowSpO2;
    /// <summary>
    /// Per-channel labels are reached only through name lookups, so each Name string must keep the
    /// pattern Ch, then a digit from 1 to 6, then the suffix.
    /// </summary>
    private Label Ch1Title;
    private Label Ch1AvgSpO2;
    private Label Ch1TimeBelow;
    private Label Ch1SingTimeBelow;
    private Label Ch1AvgBelowSpO2;
    private Label Ch1MinSpO2;
    private Label Ch1AvgLowPulse;
    private Label Ch1LowPulse;
    private Label Ch2LowPulse;
    private Label Ch2AvgLowPulse;
    private Label Ch2MinSpO2;
    private Label Ch2AvgBelowSpO2;
    private Label Ch2SingTimeBelow;
    private Label Ch2TimeBelow;
    private Label Ch2AvgSpO2;
    private Label Ch2Title;
    private Label Ch3LowPulse;
    private Label Ch3AvgLowPulse;
    private Label Ch3MinSpO2;
    private Label Ch3AvgBelowSpO2;
    private Label Ch3SingTimeBelow;
    private Label Ch3TimeBelow;
    private Label Ch3AvgSpO2;
    private Label Ch3Title;
    private Label Ch4LowPulse;
    private Label Ch4AvgLowPulse;
    private Label Ch4MinSpO2;
    private Label Ch4AvgBelowSpO2;
    private Label Ch4SingTimeBelow;
    private Label Ch4TimeBelow;
    private Label Ch4AvgSpO2;
    private Label Ch4Title;
    private Label Ch5LowPulse;
    private Label Ch5AvgLowPulse;
    private Label Ch5MinSpO2;
    private Label Ch5AvgBelowSpO2;
    private Label Ch5SingTimeBelow;
    private Label Ch5TimeBelow;
    private Label Ch5AvgSpO2;
    private Label Ch5Title;
    private Label Ch6LowPulse;
    private Label Ch6AvgLowPulse;
    private Label Ch6MinSpO2;
    private Label Ch6AvgBelowSpO2;
    private Label Ch6SingTimeBelow;
    private Label Ch6TimeBelow;
    private Label Ch6AvgSpO2;
    private Label Ch6Title;
    private Label SpO2Label;
    public SpO2Stats() {
      InitializeComponent();
    }

    /// <summary>
    /// Replaces every "88" in three header texts with the given number, so a text reading "below
    /// 88" becomes "below 90" for desat 90. After the first call no "88" is left unless desat was
    /// 88, so later calls change nothing.
    /// </summary>
    public void SetDesatVal(int desat) {
      var stringdesat = TimeBelow.Text;
      stringdesat    = stringdesat.Replace("88", desat.ToString());
      TimeBelow.Text = stringdesat;

      stringdesat       = MaxSingle.Text;
      stringdesat       = stringdesat.Replace("88", desat.ToString());
      MaxSingle.Text    = stringdesat;
      stringdesat       = AvgBelowSpO2.Text;
      stringdesat       = stringdesat.Replace("88", desat.ToString());
      AvgBelowSpO2.Text = stringdesat;
    }

    /// <summary>
    /// Zero is shown as "-"; any other value gets two decimals with group separators in the current
    /// culture, for example 95.456 becomes "95.46". A channel outside 1 to 6 finds no label, so the
    /// Text assignment throws NullReferenceException.
    /// </summary>
    public void AvgSpO2Ch(double SpO2val, int channel) {
      var  name     = channel.ToString();
      Label MyLabel;
      if (SpO2val == 0) { MyLabel = Controls.Find("Ch" + name + "AvgSpO2", true).FirstOrDefault() as Label; MyLabel.Text = "-"; } else {
        MyLabel      = Controls.Find("Ch" + name + "AvgSpO2", true).FirstOrDefault() as Label;
        MyLabel.Text = SpO2val.ToString("n2");
      }
    }

    /// <summary>
    /// Same lookup and zero rule as AvgSpO2Ch, writing to the TimeBelow label of the channel.
    /// </summary>
    public void TimeBelowCh(double Time, int channel) {
      var  name     = channel.ToString();
      Label MyLabel;
      if (Time == 0) { MyLabel = Controls.Find("Ch" + name + "TimeBelow", true).FirstOrDefault() as Label; MyLabel.Text = "-"; } else {
        MyLabel      = Controls.Find("Ch" + name + "TimeBelow", true).FirstOrDefault() as Label;
        MyLabel.Text = Time.ToString("n2");
      }
    }

    /// <summary>
    /// Writes to the SingTimeBelow label; 12.5 shows as "12.50".
    /// </summary>
    public void SingTimeCh(double Time, int channel) {
      var  name     = channel.ToString();
      Label MyLabel;
      if (Time == 0) { MyLabel = Controls.Find("Ch" + name + "SingTimeBelow", true).FirstOrDefault() as Label; MyLabel.Text = "-"; } else {
        MyLabel      = Controls.Find("Ch" + name + "SingTimeBelow", true).FirstOrDefault() as Label;
        MyLabel.Text = Time.ToString("n2");
      }
    }

    /// <summary>
    /// Writes to the AvgBelowSpO2 label with two decimals, or "-" for zero.
    /// </summary>
    public void AvgSpO2BelowCh(double SpO2Val, int channel) {
      var  name     = channel.ToString();
      Label MyLabel;
      if (SpO2Val == 0) { MyLabel = Controls.Find("Ch" + name + "AvgBelowSpO2", true).FirstOrDefault() as Label; MyLabel.Text = "-"; } else {
        MyLabel      = Controls.Find("Ch" + name + "AvgBelowSpO2", true).FirstOrDefault() as Label;
        MyLabel.Text = SpO2Val.ToString("n2");
      }
    }

    /// <summary>
    /// Integer value shown with "n0", so there are no decimals, only group separators; 87 shows as
    /// "87".
    /// </summary>
    public void MinSpO2ValueCh(int SpO2Val, int channel) {
      var  name     = channel.ToString();
      Label MyLabel;
      if (SpO2Val == 0) { MyLabel = Controls.Find("Ch" + name + "MinSpO2", true).FirstOrDefault() as Label; MyLabel.Text = "-"; } else {
        MyLabel      = Controls.Find("Ch" + name + "MinSpO2", true).FirstOrDefault() as Label;
        MyLabel.Text = SpO2Val.ToString("n0");
      }
    }

    /// <summary>
    /// Writes to the AvgLowPulse label with two decimals, or "-" for zero.
    /// </summary>
    public void AvgLowPulseCh(double PulseVal, int channel) {
      var  name     = channel.ToString();
      Label MyLabel;
      if (PulseVal == 0) { MyLabel = Controls.Find("Ch" + name + "AvgLowPulse", true).FirstOrDefault() as Label; MyLabel.Text = "-"; } else {
        MyLabel      = Controls.Find("Ch" + name + "AvgLowPulse", true).FirstOrDefault() as Label;
        MyLabel.Text = PulseVal.ToString("n2");
      }
    }

    /// <summary>
    /// Integer pulse shown with "n0" in the LowPulse label, or "-" for zero.
    /// </summary>
    public void LowPulseCh(int PulseVal, int channel) {
      var  name     = channel.ToString();
      Label MyLabel;
      if (PulseVal == 0) { MyLabel = Controls.Find("Ch" + name + "LowPulse", true).FirstOrDefault() as Label; MyLabel.Text = "-"; } else {
        MyLabel      = Controls.Find("Ch" + name + "LowPulse", true).FirstOrDefault() as Label;
        MyLabel.Text = PulseVal.ToString("n0");
      }
    }

    /// <summary>
    /// The getters return the current label text, including any replacement already made by
    /// SetDesatVal.
    /// </summary>
    public string AvgSPO2Text() { return AvgSpO2.Text; }

    public string TimeBelowText() { return TimeBelow.Text; }

    public string MaxSingleText() { return MaxSingle.Text; }

    public string AvgBelowText() { return AvgBelowSpO2.Text; }

    public string MinSPO2Text() { return MinSpO2.Text; }

    public string AvgLowPulseText() { return AvgLowPulse.Text; }

    public string LowPulseText() { return LowPulse.Text; }

    /// <summary>
    /// Shows or hides all eight labels of one channel. A channel of 0 or below does nothing, but a
    /// channel above 6 finds no label and throws.
    /// </summary>
    public void ChanVis(bool value, int channel) {
      var  name = channel.ToString();
      if (channel > 0) {
        var MyLabel = Controls.Find("Ch" + name + "Title", true).FirstOrDefault() as Label;
        MyLabel.Visible = value;

        MyLabel         = Controls.Find("Ch" + name + "AvgSpO2", true).FirstOrDefault() as Label;
        MyLabel.Visible = value;

        MyLabel         = Controls.Find("Ch" + name + "AvgBelowSpO2", true).FirstOrDefault() as Label;
        MyLabel.Visible = value;

        MyLabel         = Controls.Find("Ch" + name + "AvgLowPulse", true).FirstOrDefault() as Label;
        MyLabel.Visible = value;

        MyLabel         = Controls.Find("Ch" + name + "LowPulse", true).FirstOrDefault() as Label;
        MyLabel.Visible = value;

        MyLabel         = Controls.Find("Ch" + name + "MinSpO2", true).FirstOrDefault() as Label;
        MyLabel.Visible = value;

        MyLabel         = Controls.Find("Ch" + name + "SingTimeBelow", true).FirstOrDefault() as Label;
        MyLabel.Visible = value;

        MyLabel         = Controls.Find("Ch" + name + "TimeBelow", true).FirstOrDefault() as Label;
        MyLabel.Visible = value;
      }
    }

    /// <summary>
    /// Disposes the container only on an explicit dispose; the base call releases the form's
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) { components.Dispose(); }

      base.Dispose(disposing);
    }

    /// <summary>
    /// ApplyResources loads each label's text, position and size from the form's resources. The
    /// Name is set afterwards so that Controls.Find can locate the label. SuspendLayout and
    /// ResumeLayout group all of these changes into a single layout pass.
    /// </summary>
    private void InitializeComponent() {
      var resources =
        new System.ComponentModel.ComponentResourceManager(typeof (SpO2Stats));
      AvgSpO2           = new System.Windows.Forms.Label();
      TimeBelow         = new System.Windows.Forms.Label();
      MaxSingle         = new System.Windows.Forms.Label();
      LowPulse          = new System.Windows.Forms.Label();
      AvgLowPulse       = new System.Windows.Forms.Label();
      MinSpO2           = new System.Windows.Forms.Label();
      AvgBelowSpO2      = new System.Windows.Forms.Label();
      Ch1Title          = new System.Windows.Forms.Label();
      Ch1AvgSpO2        = new System.Windows.Forms.Label();
      Ch1TimeBelow      = new System.Windows.Forms.Label();
      Ch1SingTimeBelow  = new System.Windows.Forms.Label();
      Ch1AvgBelowSpO2   = new System.Windows.Forms.Label();
      Ch1MinSpO2        = new System.Windows.Forms.Label();
      Ch1AvgLowPulse    = new System.Windows.Forms.Label();
      Ch1LowPulse       = new System.Windows.Forms.Label();
      Ch2LowPulse       = new System.Windows.Forms.Label();
      Ch2AvgLowPulse    = new System.Windows.Forms.Label();
      Ch2MinSpO2        = new System.Windows.Forms.Label();
      Ch2AvgBelowSpO2   = new System.Windows.Forms.Label();
      Ch2SingTimeBelow  = new System.Windows.Forms.Label();
      Ch2TimeBelow      = new System.Windows.Forms.Label();
      Ch2AvgSpO2        = new System.Windows.Forms.Label();
      Ch2Title          = new System.Windows.Forms.Label();
      Ch3LowPulse       = new System.Windows.Forms.Label();
      Ch3AvgLowPulse    = new System.Windows.Forms.Label();
      Ch3MinSpO2        = new System.Windows.Forms.Label();
      Ch3AvgBelowSpO2   = new System.Windows.Forms.Label();
      Ch3SingTimeBelow  = new System.Windows.Forms.Label();
      Ch3TimeBelow      = new System.Windows.Forms.Label();
      Ch3AvgSpO2        = new System.Windows.Forms.Label();
      Ch3Title          = new System.Windows.Forms.Label();
      Ch4LowPulse       = new System.Windows.Forms.Label();
      Ch4AvgLowPulse    = new System.Windows.Forms.Label();
      Ch4MinSpO2        = new System.Windows.Forms.Label();
      Ch4AvgBelowSpO2   = new System.Windows.Forms.Label();
      Ch4SingTimeBelow  = new System.Windows.Forms.Label();
      Ch4TimeBelow      = new System.Windows.Forms.Label();
      Ch4AvgSpO2        = new System.Windows.Forms.Label();
      Ch4Title          = new System.Windows.Forms.Label();
      Ch5LowPulse       = new System.Windows.Forms.Label();
      Ch5AvgLowPulse    = new System.Windows.Forms.Label();
      Ch5MinSpO2        = new System.Windows.Forms.Label();
      Ch5AvgBelowSpO2   = new System.Windows.Forms.Label();
      Ch5SingTimeBelow  = new System.Windows.Forms.Label();
      Ch5TimeBelow      = new System.Windows.Forms.Label();
      Ch5AvgSpO2        = new System.Windows.Forms.Label();
      Ch5Title          = new System.Windows.Forms.Label();
      Ch6LowPulse       = new System.Windows.Forms.Label();
      Ch6AvgLowPulse    = new System.Windows.Forms.Label();
      Ch6MinSpO2        = new System.Windows.Forms.Label();
      Ch6AvgBelowSpO2   = new System.Windows.Forms.Label();
      Ch6SingTimeBelow  = new System.Windows.Forms.Label();
      Ch6TimeBelow      = new System.Windows.Forms.Label();
      Ch6AvgSpO2        = new System.Windows.Forms.Label();
      Ch6Title          = new System.Windows.Forms.Label();
      SpO2Label         = new System.Windows.Forms.Label();
      SuspendLayout();
        // 
        // AvgSpO2
        // 
      resources.ApplyResources(AvgSpO2, "AvgSpO2");
      AvgSpO2.Name = "AvgSpO2";
        // 
        // TimeBelow
        // 
      resources.ApplyResources(TimeBelow, "TimeBelow");
      TimeBelow.Name = "TimeBelow";
        // 
        // MaxSingle
        // 
      resources.ApplyResources(MaxSingle, "MaxSingle");
      MaxSingle.Name = "MaxSingle";
        // 
        // LowPulse
        // 
      resources.ApplyResources(LowPulse, "LowPulse");
      LowPulse.Name = "LowPulse";
        // 
        // AvgLowPulse
        // 
      resources.ApplyResources(AvgLowPulse, "AvgLowPulse");
      AvgLowPulse.Name = "AvgLowPulse";
        // 
        // MinSpO2
        // 
      resources.ApplyResources(MinSpO2, "MinSpO2");
      MinSpO2.Name = "MinSpO2";
        // 
        // AvgBelowSpO2
        // 
      resources.ApplyResources(AvgBelowSpO2, "AvgBelowSpO2");
      AvgBelowSpO2.Name = "AvgBelowSpO2";
        // 
        // Ch1Title
        // 
      resources.ApplyResources(Ch1Title, "Ch1Title");
      Ch1Title.Name = "Ch1Title";
        // 
        // Ch1AvgSpO2
        // 
      resources.ApplyResources(Ch1AvgSpO2, "Ch1AvgSpO2");
      Ch1AvgSpO2.Name = "Ch1AvgSpO2";
        // 
        // Ch1TimeBelow
        // 
      resources.ApplyResources(Ch1TimeBelow, "Ch1TimeBelow");
      Ch1TimeBelow.Name = "Ch1TimeBelow";
        // 
        // Ch1SingTimeBelow
        // 
      resources.ApplyResources(Ch1SingTimeBelow, "Ch1SingTimeBelow");
      Ch1SingTimeBelow.Name = "Ch1SingTimeBelow";
        // 
        // Ch1AvgBelowSpO2
        // 
      resources.ApplyResources(Ch1AvgBelowSpO2, "Ch1AvgBelowSpO2");
      Ch1AvgBelowSpO2.Name = "Ch1AvgBelowSpO2";
        // 
        // Ch1MinSpO2
        // 
      resources.ApplyResources(Ch1MinSpO2, "Ch1MinSpO2");
      Ch1MinSpO2.Name = "Ch1MinSpO2";
        // 
        // Ch1AvgLowPulse
        // 
      resources.ApplyResources(Ch1AvgLowPulse, "Ch1AvgLowPulse");
      Ch1AvgLowPulse.Name = "Ch1AvgLowPulse";
        // 
        // Ch1LowPulse
        // 
      resources.ApplyResources(Ch1LowPulse, "Ch1LowPulse");
      Ch1LowPulse.Name = "Ch1LowPulse";
        // 
        // Ch2LowPulse
        // 
      resources.ApplyResources(Ch2LowPulse, "Ch2LowPulse");
      Ch2LowPulse.Name = "Ch2LowPulse";
        // 
        // Ch2AvgLowPulse
        // 
      resources.ApplyResources(Ch2AvgLowPulse, "Ch2AvgLowPulse");
      Ch2AvgLowPulse.Name = "Ch2AvgLowPulse";
        // 
        // Ch2MinSpO2
        // 
      resources.ApplyResources(Ch2MinSpO2, "Ch2MinSpO2");
      Ch2MinSpO2.Name = "Ch2MinSpO2";
        // 
        // Ch2AvgBelowSpO2
        // 
      resources.ApplyResources(Ch2AvgBelowSpO2, "Ch2AvgBelowSpO2");
      Ch2AvgBelowSpO2.Name = "Ch2AvgBelowSpO2";
        // 
        // Ch2SingTimeBelow
        // 
      resources.ApplyResources(Ch2SingTimeBelow, "Ch2SingTimeBelow");
      Ch2SingTimeBelow.Name = "Ch2SingTimeBelow";
        // 
        // Ch2TimeBelow
        // 
      resources.ApplyResources(Ch2TimeBelow, "Ch2TimeBelow");
      Ch2TimeBelow.Name = "Ch2TimeBelow";
        // 
        // Ch2AvgSpO2
        // 
      resources.ApplyResources(Ch2AvgSpO2, "Ch2AvgSpO2");
      Ch2AvgSpO2.Name = "Ch2AvgSpO2";
        // 
        // Ch2Title
        // 
      resources.ApplyResources(Ch2Title, "Ch2Title");
      Ch2Title.Name = "Ch2Title";
        // 
        // Ch3LowPulse
        // 
      resources.ApplyResources(Ch3LowPulse, "Ch3LowPulse");
      Ch3LowPulse.Name = "Ch3LowPulse";
        // 
        // Ch3AvgLowPulse
        // 
      resources.ApplyResources(Ch3AvgLowPulse, "Ch3AvgLowPulse");
      Ch3AvgLowPulse.Name = "Ch3AvgLowPulse";
        // 
        // Ch3MinSpO2
        // 
      resources.ApplyResources(Ch3MinSpO2, "Ch3MinSpO2");
      Ch3MinSpO2.Name = "Ch3MinSpO2";
        // 
        // Ch3AvgBelowSpO2
        // 
      resources.ApplyResources(Ch3AvgBelowSpO2, "Ch3AvgBelowSpO2");
      Ch3AvgBelowSpO2.Name = "Ch3AvgBelowSpO2";
        // 
        // Ch3SingTimeBelow
        // 
      resources.ApplyResources(Ch3SingTimeBelow, "Ch3SingTimeBelow");
      Ch3SingTimeBelow.Name = "Ch3SingTimeBelow";
        // 
        // Ch3TimeBelow
        // 
      resources.ApplyResources(Ch3TimeBelow, "Ch3TimeBelow");
      Ch3TimeBelow.Name = "Ch3TimeBelow";
        // 
        // Ch3AvgSpO2
        // 
      resources.ApplyResources(Ch3AvgSpO2, "Ch3AvgSpO2");
      Ch3AvgSpO2.Name = "Ch3AvgSpO2";
        // 
        // Ch3Title
        // 
      resources.ApplyResources(Ch3Title, "Ch3Title");
      Ch3Title.Name = "Ch3Title";
        // 
        // Ch4LowPulse
        // 
      resources.ApplyResources(Ch4LowPulse, "Ch4LowPulse");
      Ch4LowPulse.Name = "Ch4LowPulse";
        // 
        // Ch4AvgLowPulse
        // 
      resources.ApplyResources(Ch4AvgLowPulse, "Ch4AvgLowPulse");
      Ch4AvgLowPulse.Name = "Ch4AvgLowPulse";
        // 
        // Ch4MinSpO2
        // 
      resources.ApplyResources(Ch4MinSpO2, "Ch4MinSpO2");
      Ch4MinSpO2.Name = "Ch4MinSpO2";
        // 
        // Ch4AvgBelowSpO2
        // 
      resources.ApplyResources(Ch4AvgBelowSpO2, "Ch4AvgBelowSpO2");
      Ch4AvgBelowSpO2.Name = "Ch4AvgBelowSpO2";
        // 
        // Ch4SingTimeBelow
        // 
      resources.ApplyResources(Ch4SingTimeBelow, "Ch4SingTimeBelow");
      Ch4SingTimeBelow.Name = "Ch4SingTimeBelow";
        // 
        // Ch4TimeBelow
        // 
      resources.ApplyResources(Ch4TimeBelow, "Ch4TimeBelow");
      Ch4TimeBelow.Name = "Ch4TimeBelow";
        // 
        // Ch4AvgSpO2
        // 
      resources.ApplyResources(Ch4AvgSpO2, "Ch4AvgSpO2");
      Ch4AvgSpO2.Name = "Ch4AvgSpO2";
        // 
        // Ch4Title
        // 
      resources.ApplyResources(Ch4Title, "Ch4Title");
      Ch4Title.Name = "Ch4Title";
        // 
        // Ch5LowPulse
        // 
      resources.ApplyResources(Ch5LowPulse, "Ch5LowPulse");
      Ch5LowPulse.Name = "Ch5LowPulse";
        // 
        // Ch5AvgLowPulse
        // 
      resources.ApplyResources(Ch5AvgLowPulse, "Ch5AvgLowPulse");
      Ch5AvgLowPulse.Name = "Ch5AvgLowPulse";
        // 
        // Ch5MinSpO2
        // 
      resources.ApplyResources(Ch5MinSpO2, "Ch5MinSpO2");
      Ch5MinSpO2.Name = "Ch5MinSpO2";
        // 
        // Ch5AvgBelowSpO2
        // 
      resources.ApplyResources(Ch5AvgBelowSpO2, "Ch5AvgBelowSpO2");
      Ch5AvgBelowSpO2.Name = "Ch5AvgBelowSpO2";
        // 
        // Ch5SingTimeBelow
        // 
      resources.ApplyResources(Ch5SingTimeBelow, "Ch5SingTimeBelow");
      Ch5SingTimeBelow.Name = "Ch5SingTimeBelow";
        // 
        // Ch5TimeBelow
        // 
      resources.ApplyResources(Ch5TimeBelow, "Ch5TimeBelow");
      Ch5TimeBelow.Name = "Ch5TimeBelow";
        // 
        // Ch5AvgSpO2
        // 
      resources.ApplyResources(Ch5AvgSpO2, "Ch5AvgSpO2");
      Ch5AvgSpO2.Name = "Ch5AvgSpO2";
        // 
        // Ch5Title
        // 
      resources.ApplyResources(Ch5Title, "Ch5Title");
      Ch5Title.Name = "Ch5Title";
        // 
        // Ch6LowPulse
        // 
      resources.ApplyResources(Ch6LowPulse, "Ch6LowPulse");
      Ch6LowPulse.Name = "Ch6LowPulse";
        // 
        // Ch6AvgLowPulse
        // 
      resources.ApplyResources(Ch6AvgLowPulse, "Ch6AvgLowPulse");
      Ch6AvgLowPulse.Name = "Ch6AvgLowPulse";
        // 
        // Ch6MinSpO2
        // 
      resources.ApplyResources(Ch6MinSpO2, "Ch6MinSpO2");
      Ch6MinSpO2.Name = "Ch6MinSpO2";
        // 
        // Ch6AvgBelowSpO2
        // 
      resources.ApplyResources(Ch6AvgBelowSpO2, "Ch6AvgBelowSpO2");
      Ch6AvgBelowSpO2.Name = "Ch6AvgBelowSpO2";
        // 
        // Ch6SingTimeBelow
        // 
      resources.ApplyResources(Ch6SingTimeBelow, "Ch6SingTimeBelow");
      Ch6SingTimeBelow.Name = "Ch6SingTimeBelow";
        // 
        // Ch6TimeBelow
        // 
      resources.ApplyResources(Ch6TimeBelow, "Ch6TimeBelow");
      Ch6TimeBelow.Name = "Ch6TimeBelow";
        // 
        // Ch6AvgSpO2
        // 
      resources.ApplyResources(Ch6AvgSpO2, "Ch6AvgSpO2");
      Ch6AvgSpO2.Name = "Ch6AvgSpO2";
        // 
        // Ch6Title
        // 
      resources.ApplyResources(Ch6Title, "Ch6Title");
      Ch6Title.Name = "Ch6Title";
        // 
        // SpO2Label
        // 
      resources.ApplyResources(SpO2Label, "SpO2Label");
      SpO2Label.Name = "SpO2Label";
        // 
        // SpO2Stats
        // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(SpO2Label);
      Controls.Add(Ch6LowPulse);
      Controls.Add(Ch6AvgLowPulse);
      Controls.Add(Ch6MinSpO2);
      Controls.Add(Ch6AvgBelowSpO2);
      Controls.Add(Ch6SingTimeBelow);
      Controls.Add(Ch6TimeBelow);
      Controls.Add(Ch6AvgSpO2);
      Controls.Add(Ch6Title);
      Controls.Add(Ch5LowPulse);
      Controls.Add(Ch5AvgLowPulse);
      Controls.Add(Ch5MinSpO2);
      Controls.Add(Ch5AvgBelowSpO2);
      Controls.Add(Ch5SingTimeBelow);
      Controls.Add(Ch5TimeBelow);
      Controls.Add(Ch5AvgSpO2);
      Controls.Add(Ch5Title);
      Controls.Add(Ch4LowPulse);
      Controls.Add(Ch4AvgLowPulse);
      Controls.Add(Ch4MinSpO2);
      Controls.Add(Ch4AvgBelowSpO2);
      Controls.Add(Ch4SingTimeBelow);
      Controls.Add(Ch4TimeBelow);
      Controls.Add(Ch4AvgSpO2);
      Controls.Add(Ch4Title);
      Controls.Add(Ch3LowPulse);
      Controls.Add(Ch3AvgLowPulse);
      Controls.Add(Ch3MinSpO2);
      Controls.Add(Ch3AvgBelowSpO2);
      Controls.Add(Ch3SingTimeBelow);
      Controls.Add(Ch3TimeBelow);
      Controls.Add(Ch3AvgSpO2);
      Controls.Add(Ch3Title);
      Controls.Add(Ch2LowPulse);
      Controls.Add(Ch2AvgLowPulse);
      Controls.Add(Ch2MinSpO2);
      Controls.Add(Ch2AvgBelowSpO2);
      Controls.Add(Ch2SingTimeBelow);
      Controls.Add(Ch2TimeBelow);
      Controls.Add(Ch2AvgSpO2);
      Controls.Add(Ch2Title);
      Controls.Add(Ch1LowPulse);
      Controls.Add(Ch1AvgLowPulse);
      Controls.Add(Ch1MinSpO2);
      Controls.Add(Ch1AvgBelowSpO2);
      Controls.Add(Ch1SingTimeBelow);
      Controls.Add(Ch1TimeBelow);
      Controls.Add(Ch1AvgSpO2);
      Controls.Add(Ch1Title);
      Controls.Add(LowPulse);
      Controls.Add(AvgLowPulse);
      Controls.Add(MinSpO2);
      Controls.Add(AvgBelowSpO2);
      Controls.Add(MaxSingle);
      Controls.Add(TimeBelow);
      Controls.Add(AvgSpO2);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      Name = "SpO2Stats";
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
