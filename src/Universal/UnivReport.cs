/*
 * A Windows Forms report view that plots up to six pods of the current case on six graphs, shows
 * per-channel baseline, reference and SpO2 statistics beside them, and paints a paged printout of
 * the same data. AddCaseFile feeds each pod's series into its graph through a TGraphItemManager.
 * Each UpdateChannelNStats computes one pod's figures into shared string fields, and SetupChannel
 * copies them into that channel's controls, so each such pair has to run back to back. Printing
 * runs PrintPageTriggered or DrawExternal, then InitialReport, then GenerateReport, which draws a
 * header with patient data and a statistics table, a body holding two graphs or one SpO2 graph
 * split in two, and a footer. Print progress is kept in m_GraphsPrinted and m_SpO2GraphsPrinted,
 * which index the -1-terminated lists m_reg_data and m_spo_data and also give the page number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WelvaRio;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using WelvaRio.DataObjects;

namespace Universal
{
	/// <summary>
	/// Derives from CPrintableReport and overrides its printing, case and options hooks.
	/// InitializeMembers must run before any case is added, because it creates the graph managers
	/// and statistics calculators that AddCaseFile and the channel update methods use.
	/// </summary>
	public class UnivReport : CPrintableReport
	{
		/// <summary>
		/// Left edges of the header's patient columns, as fractions of the header width; in a
		/// 650-unit-wide area PATIENT2 starts at 97.5. A value is drawn at the column after its
		/// label unless the bold label runs past that column, in which case the value starts right
		/// where the label ends.
		/// </summary>
		const float PATIENT1 = 0.0f;
		const float PATIENT2 = 0.15f;
		const float PATIENT3 = 0.38f;
		const float PATIENT4 = 0.50f;
		const float PATIENT5 = 0.60f;
		const float PATIENT6 = 0.70f;
		const float PATIENT7 = 0.85f;
		const float PATIENT8 = 0.95f;
		
		/// <summary>
		/// Left edges of the statistics table columns, as fractions of the header width. PROCESSED1
		/// holds the row labels and PROCESSED2 to PROCESSED7 hold channels 1 to 6, picked by
		/// channel number minus one through the columns array in DrawHeader.
		/// </summary>
		const float PROCESSED1 = 0.0f;
		const float PROCESSED2 = 0.55f;
		const float PROCESSED3 = 0.63f;
		const float PROCESSED4 = 0.71f;
		const float PROCESSED5 = 0.79f;
		const float PROCESSED6 = 0.87f;
		const float PROCESSED7 = 0.95f;
		
		const float LINE_SPACING = 1.25f;		
		
		/// <summary>
		/// Baseline values below this print as "-".
		/// </summary>
		const int MIN_BASELINE = 10;
		
		/// <summary>
		/// Number of pods, graphs and channel slots; every per-pod array in the class has this
		/// length.
		/// </summary>
		const int MAX_CHAN = 6;
		
		/// <summary>
		/// Pod type codes compared with CCaseFile.GetPodID and PodID. InitialReport puts any pod
		/// that isn't PULSEOX in the regional print list, while the statistics table fills regional
		/// values only for REGIONOX pods and prints dashes for the others.
		/// </summary>
		const int REGIONOX = 1;
		const int PULSEOX = 2;	
		/// <summary>
		/// Raised while code writes computed values into the baseline and reference boxes, so that
		/// their TextChanged handlers return at once instead of storing those values in the case as
		/// user entries.
		/// </summary>
		private bool m_IgnoreEditEvents = false;

		/// <summary>
		/// Per-slot visibility flags written by ShowChannel and GraphInit; UpdateGraphs(false)
		/// copies them onto brineNorGraph1 to 6 and counts the true entries to choose the layout.
		/// </summary>
		private bool[] m_Channel = new bool[MAX_CHAN];
		
		/// <summary>
		/// One item manager per graph, created in InitializeMembers. They stay null until then, so
		/// ChangeGraph, SelectGraph, ClearUI and AddCaseToGraphs all depend on InitializeMembers
		/// having run.
		/// </summary>
		private TGraphItemManager m_GraphManager1 = null;
		private TGraphItemManager m_GraphManager2 = null;
		private TGraphItemManager m_GraphManager3 = null;
		private TGraphItemManager m_GraphManager4 = null;
		private TGraphItemManager m_GraphManager5 = null;
		private TGraphItemManager m_GraphManager6 = null;
		
		/// <summary>
		/// Number of pods AddCaseFile found from the data series count, from 1 to 6, and 6 after
		/// InitializeMembers. UpdateStats and buttonUpdateReference_Click handle only pod indices
		/// below this count.
		/// </summary>
		private int m_TotalGraphs = 0;
		/// <summary>
		/// Regional graphs printed in the current run, which is also the read position in
		/// m_reg_data; the extended-notes page adds two. A value of zero marks the start of a run
		/// and makes InitialReport rebuild its lists.
		/// </summary>
		private int m_GraphsPrinted = 0;
		private int m_TotalPrinted = 0;
		/// <summary>
		/// Number of PULSEOX pods, counted in AddCaseFile.
		/// </summary>
		private int m_TotalSpO2Graphs = 0;
		/// <summary>
		/// SpO2 graphs printed in the current run and the read position in m_spo_data; each SpO2
		/// graph fills a whole page body.
		/// </summary>
		private int m_SpO2GraphsPrinted = 0;
		/// <summary>
		/// Number of visible graphs found by GraphSetVis; PrintPageTriggered keeps asking for pages
		/// while the printed counts stay below it plus the notes page.
		/// </summary>
		private int m_TotaltoPrint = 0;
		
		/// <summary>
		/// Graph pages for the footer total: visible graphs with PULSEOX ones counted twice, halved
		/// and rounded up.
		/// </summary>
		private int m_GraphPageCount = 0;
		/// <summary>
		/// Channel number of each pod index, from CCaseFile.GetPodNum; SetupChannel skips values
		/// outside 1 to 6 and SpO2Display skips values of 0 or less.
		/// </summary>
		private int[] m_ChannelNum = new int[MAX_CHAN];
		
		/// <summary>
		/// Graph indices (0 to 5) in print order, regional graphs in m_reg_data and PULSEOX graphs
		/// in m_spo_data. InitialReport fills the unused tail with -1, which DrawBody and
		/// GenerateReport take as the end of each list.
		/// </summary>
		private int[] m_reg_data = new int[MAX_CHAN];
		private int[] m_spo_data = new int[MAX_CHAN];
		
		/// <summary>
		/// Scratch values written by the UpdateChannelNStats methods and copied into one channel's
		/// controls by SetupChannel. Each update overwrites all of them, so SetupChannel has to
		/// follow its update before the next update runs.
		/// </summary>
		private string labelChannelTime = "";
		private string editChannelPre = "";
		private string editChannelPost = "";
		private string labelChannelBL = "";
		private string ChannelPodLoc = "";
		private string editReferenceLevel = "";
		
		/// <summary>
		/// Statistics calculators by pod index, created in InitializeMembers. Each keeps the
		/// results of its last Calculate or CalculateSpO2 run, which the print table and the SpO2
		/// statistics form read.
		/// </summary>
		private UnivReportStatsCalc m_Calc1 = null;
		private UnivReportStatsCalc m_Calc2 = null;
		private UnivReportStatsCalc m_Calc3 = null;
		private UnivReportStatsCalc m_Calc4 = null;
		private UnivReportStatsCalc m_Calc5 = null;
		private UnivReportStatsCalc m_Calc6 = null;
		
		/// <summary>
		/// Snapshot of the six graphs' Visible flags, refreshed by GraphSetVis when a print run is
		/// set up.
		/// </summary>
		private bool[] graph_vis = new bool[MAX_CHAN];
		
		/// <summary>
		/// Set when a note is longer than 90 characters or holds a newline; such a note is printed
		/// in full on an extra last page instead of in its header row.
		/// </summary>
		private bool ExtendedNote1 = false;
		private bool ExtendedNote2 = false;
		
		/// <summary>
		/// Whether the HbI and pulse right-axis series are shown; read from Params at construction
		/// and from the options on every OptionsChangedTriggered.
		/// </summary>
		private bool HBIVisible = false;
		private bool PulseVisible = false;
		/// <summary>
		/// Graph visibility chosen in the graphs dialog; PageCount counts pages from it, and
		/// UpdateGraphVis clears the channel flag of each graph marked hidden.
		/// </summary>
		private bool[] GraphVis = new bool[MAX_CHAN];
		/// <summary>
		/// Options object that supplies the first HbI and pulse flags and the desaturation value
		/// used by UpdateDesat.
		/// </summary>
		private COptions Params;
		
		/// <summary>
		/// Builds the controls and reads the HbI and pulse visibility; the graph managers and
		/// calculators are created later, in InitializeMembers.
		/// </summary>
		public UnivReport():base()
		{
			InitializeComponent();
			Params = new COptions();
			HBIVisible = Params.GetHbiVis();
			PulseVisible = Params.GetPulseVis();
		}
		
		/// <summary>
		/// Pod type by pod index, copied from the case by SetPodNum and reset to 0 by ClearUI;
		/// entries past the case's pod count keep their earlier values.
		/// </summary>
		private int[] PodID = new int[MAX_CHAN];
		
		/// <summary>
		/// Left-axis text and units saved by SwitchAxis before the pulse half of an SpO2 graph is
		/// printed, and written out again by RestoreAxis.
		/// </summary>
		private string m_AxisText = "";
	    private CUnitType m_AxisUnits = CUnitType.Percent;	
		
		/// <summary>
		/// Counts the visible graphs and the printed halves they need, since a PULSEOX graph prints
		/// as two halves. Example: graphs 0, 1 and 3 visible with PodID[1] equal to PULSEOX give
		/// totalpods 3 and graphcount 4, so m_GraphPageCount is (4+1)/2 = 2.
		/// </summary>
		private void GraphSetVis()
		{
			// update the graph_vis array from the graph visibility.
			int graphcount = 0;
			int totalpods = 0;
			graph_vis[0] = brineNorGraph1.Visible;
			graph_vis[1] = brineNorGraph2.Visible;
			graph_vis[2] = brineNorGraph3.Visible;
			graph_vis[3] = brineNorGraph4.Visible;
			graph_vis[4] = brineNorGraph5.Visible;
			graph_vis[5] = brineNorGraph6.Visible;
			for(int I = 0; I < MAX_CHAN; I++)
			{
				if(graph_vis[I])
				{
					totalpods++;
					graphcount++;		// determines total graphs
					if(PodID[I] == PULSEOX)
					{
						graphcount++;	// adjusts if SpO2 probe has pulse
					}
				}
			}
			m_TotaltoPrint = totalpods;
			m_GraphPageCount = (graphcount+1)/2; // integer add half to round up
		}

		/// <summary>
		/// Sets up a print run and returns 1 when an extra notes page is needed, else 0; callers
		/// add the result to their page limit. The list building runs only while m_GraphsPrinted is
		/// 0, so later calls in the same run only report the notes flag. Example: visible graphs 0,
		/// 1 and 3 with PodID[1] PULSEOX give m_reg_data {0, 3, -1, -1, -1, -1} and m_spo_data {1,
		/// -1, -1, -1, -1, -1}.
		/// </summary>
		private int InitialReport()
		{
			int returnVal = 0;
			
			CCaseFile currentCase = GetCurrentCase();
			if(m_GraphsPrinted == 0)
			{
				m_TotalPrinted = m_TotalGraphs;
				
				int j = 0;
				int k = 0;
				// setup from currentCas file
				// get the vis data
				GraphSetVis();
				for(int i=0; i<MAX_CHAN; i++)
				{
					if(PodID[i] == PULSEOX)
					{
						if(graph_vis[i] == true)
						{
							m_spo_data[k] = i;
							k++;
						}
					}
					else
					{
						if(graph_vis[i] == true)
						{
							m_reg_data[j] = i;
							j++;
						}
					}
					m_ChannelNum[i] = currentCase.GetPodNum(i);
				}
				// Fills the unused tail of each list with -1, the end mark that DrawBody and
				// GenerateReport stop at.
				if(j < MAX_CHAN)
				{
					m_TotalPrinted -= m_TotalSpO2Graphs;
					for(int I= j; I<MAX_CHAN; I++)
					{
						m_reg_data[I]=-1;
					}
				}
				if(k < MAX_CHAN)
				{
					for(int I= k; I<MAX_CHAN;I++)
					{
						m_spo_data[I]=-1;
					}
				}
				
				// A note too long or multi-line for a single header row moves to the extra page;
				// PageCount and Extendnotes apply the same test.
				ExtendedNote1 = currentCase.PatientInformation.Note1.Length > 90 || currentCase.PatientInformation.Note1.Contains("\n");
				ExtendedNote2 = currentCase.PatientInformation.Note2.Length > 90 || currentCase.PatientInformation.Note2.Contains("\n");
			}
			if(ExtendedNote1 || ExtendedNote2)
				returnVal = 1;
			return returnVal;
		}

		/// <summary>
		/// Draws one report page into Rect: the header takes the top 37 percent, the graph body the
		/// next 59 and the footer the last 4. Example: a rect 1000 units high puts the body at 370
		/// with height 590 and the footer at 960 with height 40. Page 0 restarts the run by zeroing
		/// both counters and rebuilding the lists.
		/// </summary>
		private void GenerateReport(int PageNumber, Graphics Canvas, Rectangle Rect)
		{
			CCaseFile currentCase = GetCurrentCase();
			
			if(currentCase == null)
				return;
			if(PageNumber == 0)
			{
				m_GraphsPrinted = 0;
				m_SpO2GraphsPrinted = 0;
				
				InitialReport();
			}
		
			// Refreshes every channel's controls before the header reads them, because
			// ChRso2TableData prints the text shown in those controls.
			UpdateStats(currentCase);
			
			// Fonts and pen widths scale against a reference width of 650 units; an area 975 units
			// wide gives 1.5, so the 9-point fonts become 13.5 points.
			double scale = Convert.ToDouble(Rect.Width) / 650.0;
			
			Rectangle area = Rect;
			area.Height = Rect.Height * 37 / 100;
			DrawHeader(PageNumber, Canvas, area, scale);
			
			area = Rect;
			area.Y = Rect.Top + Rect.Height * 37 / 100;
			area.Height = Rect.Height * 59 / 100;
			// The body is skipped only on the last page when a note is extended, since that page
			// holds the notes. Regional graphs are printed until their list ends, then SpO2
			// graphs.
			if((PageNumber+1 < PageCount) || (ExtendedNote1 == false && ExtendedNote2 == false))
			{
				if(m_reg_data[m_GraphsPrinted] >= 0)
					DrawBody(Canvas, area, scale);
				else if(m_spo_data[m_SpO2GraphsPrinted] >= 0)
					DrawSpO2Body(Canvas, area, scale);
			}
			
			area = Rect;
			area.Y = Rect.Top + Rect.Height * 96 / 100;
			area.Height = Rect.Height * 4 / 100;
			DrawFooter(PageNumber, Canvas, area, scale);
		}
		
		/// <summary>
		/// Draws the title, patient rows, notes and the statistics table. On the last page of a
		/// report with an extended note it prints the full notes in place of the table and returns
		/// early. Fonts scale with ScalingFactor, and the pen is never thinner than 1.
		/// </summary>
		private void DrawHeader(int PageNumber, Graphics Canvas, Rectangle Rect, double ScalingFactor)
		{
			Pen pen = null;
			SizeF labelSize = new SizeF(0, 0);
			Font NormalFont = null;
			Font BoldFont = null;
			Font TitleFont = null;
			float y;
			CCaseFile currentCase = GetCurrentCase();
			PointF point = new PointF(0,0);
			double val;
			
			pen = new Pen(System.Drawing.Color.Black);
			pen.Width = Convert.ToSingle(Math.Max(ScalingFactor, 1.0));
			
			NormalFont = new Font(System.Drawing.FontFamily.GenericSerif, Convert.ToSingle(9.0 * ScalingFactor), FontStyle.Regular);
			BoldFont = new Font(System.Drawing.FontFamily.GenericSerif, Convert.ToSingle(9.0 * ScalingFactor), FontStyle.Bold);
			TitleFont = new Font(System.Drawing.FontFamily.GenericSerif, Convert.ToSingle(6.0 * ScalingFactor), FontStyle.Regular);
			
			Font normalItalic = new Font(System.Drawing.FontFamily.GenericSerif, Convert.ToSingle(14.0 * ScalingFactor), FontStyle.Italic | FontStyle.Bold);
			// The title is measured first so the rule under it sits one line spacing below the
			// title's own height.
			labelSize = Canvas.MeasureString(Options.ReportTitle, normalItalic);
				point.X = Rect.Left;
				point.Y = Rect.Top;
			Canvas.DrawString(Options.ReportTitle, normalItalic, Brushes.Black, point);
			normalItalic.Dispose();
			
			point.Y = Rect.Top + labelSize.Height*LINE_SPACING;
			Canvas.DrawLine(pen, Rect.Left, point.Y, Rect.Right, point.Y);
		
			// From here on each row's pitch is the normal font's height for one letter times
			// LINE_SPACING.
			labelSize = Canvas.MeasureString("A", NormalFont);
			
			float height = labelSize.Height * LINE_SPACING;
			
			point.Y += labelSize.Height * 0.25f;
			
		
			// row 1 = time and duration
			point.X = Rect.Left + Rect.Width * PATIENT1;
			Canvas.DrawString(labelTimeDur.Text, BoldFont, Brushes.Black, point);
		
			point.X = Rect.Left + Rect.Width * PATIENT2;
			Canvas.DrawString(labelDuration.Text, BoldFont, Brushes.Black, point);
            point.Y += labelSize.Height * LINE_SPACING;

			// row 2 = Patient
			point.X = Rect.Left + Rect.Width * PATIENT1;
			Canvas.DrawString(labelPatientTitle.Text, BoldFont, Brushes.Black, point);
			// Each label is measured with a trailing space; when the label reaches past the value
			// column, the value starts at the label's end instead of overlapping it.
			labelSize = Canvas.MeasureString(labelPatientTitle.Text+" ", BoldFont);

			float labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT2;
			if (point.X < labelRight)
				point.X = labelRight;
			Canvas.DrawString(currentCase.PatientInformation.Name, NormalFont, Brushes.Black, point);

			point.X = Rect.Left + Rect.Width * PATIENT6;
			Canvas.DrawString(labelPatientIDTitle.Text, BoldFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelPatientIDTitle.Text+" ", BoldFont);

			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT7;
			if (point.X < labelRight)
				point.X = labelRight;
			Canvas.DrawString(currentCase.PatientInformation.PatientID, NormalFont, Brushes.Black, point);
			
						
			
			// row 3 = age and physician
			point.Y += height;
			point.X = Rect.Left + Rect.Width * PATIENT7;
			Canvas.DrawString(labelAgeTitle.Text, BoldFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelAgeTitle.Text+" ", BoldFont);

			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT8;
			if (point.X < labelRight)
				point.X = labelRight;
			Canvas.DrawString(currentCase.PatientInformation.Age.ToString(), NormalFont, Brushes.Black, point);
			
			point.X = Rect.Left + Rect.Width * PATIENT1;
			Canvas.DrawString(labelPhysicianTitle.Text, BoldFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelPhysicianTitle.Text+" ", BoldFont);

			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT2;
			if (point.X < labelRight)
				point.X = labelRight;
			Canvas.DrawString(currentCase.PatientInformation.Physician, NormalFont, Brushes.Black, point);
			
			point.X = Rect.Left + Rect.Width * PATIENT5;
			Canvas.DrawString(labelHeightTitle.Text, BoldFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelHeightTitle.Text+" ", BoldFont);

			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT6;
			if (point.X < labelRight)
				point.X = labelRight;
			if (Options.Metric)
				Canvas.DrawString(currentCase.PatientInformation.Height.ToString(Utilities.DOUBLE_APPEND_FORMAT)+ "m", NormalFont, Brushes.Black, point);
			else
			{
				// Height is stored in metres and converted as metres times 100 over 2.54, so 1.80
				// prints as about 70.9 in.
				val = currentCase.PatientInformation.Height*100.0/2.54;
				Canvas.DrawString(val.ToString(Utilities.DOUBLE_APPEND_FORMAT)+ "in", NormalFont, Brushes.Black, point);
			}
			
			// row 4 = DOB, gender, weight, BMI
			point.Y += height;
			
			point.X = Rect.Left + Rect.Width * PATIENT1;
			Canvas.DrawString(labelDateOfBirthTitle.Text, BoldFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelDateOfBirthTitle.Text+" ", BoldFont);

			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT2;
			if (point.X < labelRight)
				point.X = labelRight;
			Canvas.DrawString(currentCase.PatientInformation.DOB.ToShortDateString(), NormalFont, Brushes.Black, point);
			
			point.X = Rect.Left + Rect.Width * PATIENT3;
			Canvas.DrawString(labelGenderTitle.Text, BoldFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelGenderTitle.Text+" ", BoldFont);

			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT4;
			if (point.X < labelRight)
				point.X = labelRight;
			if(currentCase.PatientInformation.Female)
			{
				Canvas.DrawString(Universal.Properties.Resources.GenderFemale, NormalFont, Brushes.Black, point);
			}
			else
			{
				Canvas.DrawString(Universal.Properties.Resources.GenderMale, NormalFont, Brushes.Black, point);
			}
			
			point.X = Rect.Left + Rect.Width * PATIENT5;
			Canvas.DrawString(labelWeightTitle.Text, BoldFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelWeightTitle.Text+" ", BoldFont);

			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT6;
			if (point.X < labelRight)
				point.X = labelRight;
			if (Options.Metric)
				Canvas.DrawString(currentCase.PatientInformation.Weight.ToString(Utilities.DOUBLE_APPEND_FORMAT) + "kg", NormalFont, Brushes.Black, point);
			else
			{
				// Weight is stored in kilograms and divided by 0.454 for pounds, so 70 kg prints
				// as about 154.2 lbs.
				val = currentCase.PatientInformation.Weight/0.454;
				Canvas.DrawString(val.ToString(Utilities.DOUBLE_APPEND_FORMAT) + "lbs", NormalFont, Brushes.Black, point);
			}
			
			point.X = Rect.Left + Rect.Width * PATIENT7;
			Canvas.DrawString(labelBMITitle.Text, BoldFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelBMITitle.Text+" ", BoldFont);

			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT8;
			if (point.X < labelRight)
				point.X = labelRight;
			Canvas.DrawString(currentCase.PatientInformation.BMI.ToString(Utilities.DOUBLE_FORMAT), NormalFont, Brushes.Black, point);
			
			// row 5 = Note1
			if(!(PageNumber != 0 && PageNumber+1 == PageCount && ExtendedNote1))
			{
			// The Note1 title row is left out only on a later last page whose Note1 is extended,
			// because that page prints the full note below the rule.
			point.Y += height;
				point.X = Rect.Left + Rect.Width * PATIENT1;
				Canvas.DrawString(labelNote1Title.Text, BoldFont, Brushes.Black, point);
				labelSize = Canvas.MeasureString(labelNote1Title.Text + " ", BoldFont);
			}
			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT2;
			if (point.X < labelRight)
				point.X = labelRight;
			// An extended note is not drawn inline; it appears only on the extra last page.
			if(!ExtendedNote1)
			Canvas.DrawString(currentCase.PatientInformation.Note1, NormalFont, Brushes.Black, point);
			
			// row 6 = Note2
			if(!(PageNumber != 0 && PageNumber+1 == PageCount && ExtendedNote2))
			{
			point.Y += height;
				point.X = Rect.Left + Rect.Width * PATIENT1;
				Canvas.DrawString(labelNote2Title.Text, BoldFont, Brushes.Black, point);
				labelSize = Canvas.MeasureString(labelNote2Title.Text + " ", BoldFont);
			}
			labelRight = point.X + labelSize.Width;
			point.X = Rect.Left + Rect.Width * PATIENT2;
			if (point.X < labelRight)
				point.X = labelRight;
			if(!ExtendedNote2)
			
			Canvas.DrawString(currentCase.PatientInformation.Note2, NormalFont, Brushes.Black, point);
			// line
			point.Y = point.Y + height;
			Canvas.DrawLine(pen, Rect.Left, point.Y, Rect.Right, point.Y);

			// On the last page of a report with extended notes the full notes replace the
			// statistics table. Note2 starts 20 rows below the rule's line so a long Note1 has
			// room, and the early return skips the table but still disposes the pen and fonts.
			if (PageNumber+1 == PageCount)
			{
				if(ExtendedNote1 || ExtendedNote2)
				{
					if(ExtendedNote1)
					{
						point.Y += height;
						point.X = Rect.Left + Rect.Width * PATIENT1;
						Canvas.DrawString(labelNote1Title.Text, BoldFont, Brushes.Black, point);
						labelSize = Canvas.MeasureString(labelNote1Title.Text + " ", BoldFont);
						point.X = Rect.Left + Rect.Width * PATIENT2;
	
						Canvas.DrawString(currentCase.PatientInformation.Note1, NormalFont, Brushes.Black, point);

					}
					if(ExtendedNote2)
					{
						point.Y += height*20.0f;
						point.X = Rect.Left + Rect.Width * PATIENT1;
						Canvas.DrawString(labelNote2Title.Text, BoldFont, Brushes.Black, point);
						labelSize = Canvas.MeasureString(labelNote2Title.Text + " ", BoldFont);
						point.X = Rect.Left + Rect.Width * PATIENT2;
	
						Canvas.DrawString(currentCase.PatientInformation.Note2, NormalFont, Brushes.Black, point);
					}
					// Counts the notes page as printed, so the more-pages tests in
					// PrintPageTriggered and DrawExternal reach their limits.
					m_GraphsPrinted+=2;
					pen.Dispose();
					NormalFont.Dispose();
					BoldFont.Dispose();
					TitleFont.Dispose();
					return;
				}
			}
			
			point.Y += labelSize.Height * 0.25f;
			
			// row 1 : headings for the individual pods
			for(int i = 0; i<currentCase.NumberOfPods; i++)
			{
				// Each pod's heading goes in the column of its channel number, in the same color
				// GetColor gives its graph lines; channel numbers outside 1 to 6 get no heading.
				int channelnum = currentCase.GetPodNum(i);
				switch(channelnum)
				{
					case(1):
						// calculate position
						point.X = Rect.Left + Rect.Width * PROCESSED2;
						Canvas.DrawString(labelChannel1Title.Text, BoldFont, Brushes.Blue, point);
						break;
					case(2):
						point.X = Rect.Left + Rect.Width * PROCESSED3;
						Canvas.DrawString(labelChannel2Title.Text, BoldFont, Brushes.DarkOrange, point);
						break;
					case(3):
						point.X = Rect.Left + Rect.Width * PROCESSED4;
						Canvas.DrawString(labelChannel3Title.Text, BoldFont, Brushes.Gray, point);
						break;					
					case(4):
						point.X = Rect.Left + Rect.Width * PROCESSED5;
						Canvas.DrawString(labelChannel4Title.Text, BoldFont, Brushes.Purple, point);
						break;
					case(5):
						point.X = Rect.Left + Rect.Width * PROCESSED6;
						Canvas.DrawString(labelChannel5Title.Text, BoldFont, Brushes.Green, point);
						break;
					case(6):
						point.X = Rect.Left + Rect.Width * PROCESSED7;
						Canvas.DrawString(labelChannel6Title.Text, BoldFont, Brushes.HotPink, point);
						break;
					default:
						break;
				}
			}
						
			// row 2
			// first label for labels
			point.Y += labelSize.Height * LINE_SPACING;
			// Remembers this row's y so the pod locations print on the same row as the labels
			// heading, to its right.
			y = point.Y;
			point.X = Rect.Left + Rect.Width * PROCESSED1;
			Canvas.DrawString(labelChannelNames.Text, BoldFont, Brushes.Black, point);
			point.Y += labelSize.Height * LINE_SPACING;
			
			// got to column 2 extra info for spo2
			SpO2Stats editStats = new SpO2Stats();
			// A page shows the SpO2 statistics rows once the regional list has ended, because
			// GenerateReport then draws an SpO2 graph on it.
			bool DisplaySpO2 = (m_reg_data[m_GraphsPrinted] < 0);
			COptions savedOptions = new COptions();
			// The saved desaturation threshold replaces each literal 88 in the SpO2 row labels, so
			// with a setting of 90 a label containing 88 prints with 90.
			int desatval = savedOptions.GetDesatVal();
			if(DisplaySpO2)
			{
				// statstics for SPO2 graphs
				// average spO2 value
				Canvas.DrawString(editStats.AvgSPO2Text(), BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
			
				string tempst = editStats.TimeBelowText();
				
				tempst = tempst.Replace("88", desatval.ToString());
				Canvas.DrawString(tempst, BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
				
				tempst = editStats.MaxSingleText();
				tempst = tempst.Replace("88", desatval.ToString());
				Canvas.DrawString(tempst, BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
				
				tempst = editStats.AvgBelowText();
				tempst = tempst.Replace("88", desatval.ToString());
				Canvas.DrawString(tempst, BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
				
				Canvas.DrawString(editStats.MinSPO2Text(), BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
					
				Canvas.DrawString(editStats.AvgLowPulseText(), BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
				
				Canvas.DrawString(editStats.LowPulseText(), BoldFont, Brushes.Black, point);
			
			}
			else
			{
				
				// preop baseline
				Canvas.DrawString(labelPreopBaselineTitle.Text, BoldFont, Brushes.Black, point);
				// The five regional rows line up with the five values ChRso2TableData prints per
				// channel, followed by a First Indication line with its yes or no answer after the
				// label.
				point.Y += labelSize.Height * LINE_SPACING;
	
				// postop baseline
				Canvas.DrawString(labelPostopBaselineTitle.Text, BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
				
				// under reference
				Canvas.DrawString(labelUnderReferenceTitle.Text, BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
	
				// 18hr +/- 4
				Canvas.DrawString(OximeterBaseline.Text, BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
				
				// reference level
				Canvas.DrawString(labelReferenceLevel.Text, BoldFont, Brushes.Black, point);
				point.Y += labelSize.Height * LINE_SPACING;
				
				// first indication
				Canvas.DrawString(Universal.Properties.Resources.FirstIndicationString, BoldFont, Brushes.Black, point);
				// Measured with a trailing space so the yes or no answer starts just past the
				// label.
				labelSize = Canvas.MeasureString(Universal.Properties.Resources.FirstIndicationString+" ", BoldFont);
	
				point.X = Rect.Left + Rect.Width * PROCESSED1 + labelSize.Width;
				if (currentCase.FirstIndication)
				{
					Canvas.DrawString(Universal.Properties.Resources.YesString, NormalFont, Brushes.Black, point);
				}
				else
				{
					Canvas.DrawString(Universal.Properties.Resources.NoString, NormalFont, Brushes.Black, point);
				}
			}
			// Back to the heading-label row for the pod locations.
			point.Y = y;
			
			// row 3 pod locations
			for(int i = 0; i<currentCase.NumberOfPods; i++)
			{
				// Pod locations use the small title font and the same channel column scheme as the
				// headings.
				int channelnum = currentCase.GetPodNum(i);
				switch(channelnum)
				{
					case(1):
						// calculate position
						point.X = Rect.Left + Rect.Width * PROCESSED2;
						Canvas.DrawString(currentCase.GetPodLoc(i), TitleFont, Brushes.Black, point);
						break;
					case(2):
						point.X = Rect.Left + Rect.Width * PROCESSED3;
						Canvas.DrawString(currentCase.GetPodLoc(i), TitleFont, Brushes.Black, point);
						break;
					case(3):
						point.X = Rect.Left + Rect.Width * PROCESSED4;
						Canvas.DrawString(currentCase.GetPodLoc(i), TitleFont, Brushes.Black, point);
						break;					
					case(4):
						point.X = Rect.Left + Rect.Width * PROCESSED5;
						Canvas.DrawString(currentCase.GetPodLoc(i), TitleFont, Brushes.Black, point);
						break;
					case(5):
						point.X = Rect.Left + Rect.Width * PROCESSED6;
						Canvas.DrawString(currentCase.GetPodLoc(i), TitleFont, Brushes.Black, point);
						break;
					case(6):
						point.X = Rect.Left + Rect.Width * PROCESSED7;
						Canvas.DrawString(currentCase.GetPodLoc(i), TitleFont, Brushes.Black, point);
						break;
					default:
						break;
				}
			}
			// row 4
			point.Y += labelSize.Height * LINE_SPACING;
			
			// The threshold is read again and passed to the form; the row labels above have
			// already been drawn.
			desatval = savedOptions.GetDesatVal();
			editStats.SetDesatVal(desatval);
			
			// data for each pod
			point.X = Rect.Left + Rect.Width * PROCESSED1;
			
			// Column lookup by channel number minus one: a pod on channel 3 lands at PROCESSED4.
			float[] columns = new float[]{PROCESSED2, PROCESSED3, PROCESSED4, PROCESSED5, PROCESSED6, PROCESSED7};
			
			// SpO2 pages fill a PULSEOX pod's column with seven values from its calculator and
			// every other pod's column with seven dashes, so all columns match the seven SpO2 row
			// labels.
			if(DisplaySpO2)
			{
				for(int i = 0; i<currentCase.NumberOfPods; i++)
				{
					// The calculator is chosen by pod index, while the column comes from the pod's
					// channel number.
					float currentpos = columns[(currentCase.GetPodNum(i)-1)];
					switch(i)
					{
						case 0:
						if(PodID[i] == PULSEOX)
							SpO2TableData(Canvas, Rect, currentCase, NormalFont, point, labelSize, m_Calc1, currentpos);
						else
						BlankTableData(Canvas, Rect, NormalFont, point, labelSize, currentpos, 7); 
						break;
					case 1:
						if(PodID[i] == PULSEOX)
							SpO2TableData(Canvas, Rect, currentCase, NormalFont, point, labelSize, m_Calc2, currentpos);
						else
						BlankTableData(Canvas, Rect, NormalFont, point, labelSize, currentpos, 7); 
				
						break;
					case 2:
						if(PodID[i] == PULSEOX)
							SpO2TableData(Canvas, Rect, currentCase, NormalFont, point, labelSize, m_Calc3, currentpos);
						else
						BlankTableData(Canvas, Rect, NormalFont, point, labelSize, currentpos, 7); 
						break;
					case 3:
						if(PodID[i] == PULSEOX)
							SpO2TableData(Canvas, Rect, currentCase, NormalFont, point, labelSize, m_Calc4, currentpos);
						else
						BlankTableData(Canvas, Rect, NormalFont, point, labelSize, currentpos, 7); 
						break;
					case 4:
						if(PodID[i] == PULSEOX)
							SpO2TableData(Canvas, Rect, currentCase, NormalFont, point, labelSize, m_Calc5, currentpos);
						else
						BlankTableData(Canvas, Rect, NormalFont, point, labelSize, currentpos, 7); 
						break;
					case 5:
						if(PodID[i] == PULSEOX)
							SpO2TableData(Canvas, Rect, currentCase, NormalFont, point, labelSize, m_Calc6, currentpos);
						else
						BlankTableData(Canvas, Rect, NormalFont, point, labelSize, currentpos, 7); 
						break;
					default:
						
						break;
					}
					
				}
			}
			// Regional pages print five values for each REGIONOX pod, read back from that
			// channel's on-screen controls, and five dashes for every other pod.
			if(!DisplaySpO2)
			{
				for(int i = 0; i<currentCase.NumberOfPods; i++)
				{
					int series = (i*3)+1;
					float currentpos = columns[(currentCase.GetPodNum(i)-1)];
					if(PodID[i] == REGIONOX)
						ChRso2TableData(Canvas, Rect, currentCase, NormalFont, point, labelSize, currentpos, series, currentCase.GetPodNum(i));
					else
						BlankTableData(Canvas, Rect, NormalFont, point, labelSize, currentpos, 5);
				}
			}

			// Closes the header area with a rule along its bottom edge.
			Canvas.DrawLine(pen, Rect.Left, Rect.Bottom, Rect.Right, Rect.Bottom);
			
			pen.Dispose();
			NormalFont.Dispose();
			BoldFont.Dispose();
			TitleFont.Dispose();
		}
		
		/// <summary>
		/// Prints the next regional graph in the top half of the body and, unless the next list
		/// entry is the -1 end mark, one more in the bottom half, advancing m_GraphsPrinted for
		/// each. Example: with m_reg_data {0, 3, 5, -1, ...} the first page prints graphs 0 and 3
		/// and the second prints graph 5 alone.
		/// </summary>
		private void DrawBody(Graphics Canvas, Rectangle Rect, double ScalingFactor)
		{
			Rectangle graphRect = new Rectangle();
			
			graphRect = Rect;
			graphRect.Height = Rect.Height/2;
			
			PrintGraph(m_reg_data[m_GraphsPrinted], graphRect, Canvas);
						
			m_GraphsPrinted++;
			
			if(m_reg_data[m_GraphsPrinted] >= 0)
			{
				graphRect.Y = Rect.Top + Rect.Height / 2;
				PrintGraph(m_reg_data[m_GraphsPrinted], graphRect, Canvas);
				m_GraphsPrinted++;
			}			
		}
		
		/// <summary>
		/// Draws the patient ID right-aligned with its label just left of it, the name further left
		/// with a gap of a twelfth of the width, and a centered page count on the line below. The
		/// page total is m_GraphPageCount plus the notes page when there is one.
		/// </summary>
		private void DrawFooter(int PageNumber, Graphics Canvas, Rectangle Rect, double ScalingFactor)
		{
			SizeF labelSize;
			float height;
			CCaseFile currentCase = GetCurrentCase();
			int pageTotal = m_GraphPageCount;
			if (ExtendedNote1 || ExtendedNote2)
				pageTotal++;
			
			Font NormalFont = new Font(System.Drawing.FontFamily.GenericSerif, Convert.ToSingle(10.0 * ScalingFactor), FontStyle.Regular);
			Font BoldFont = new Font(System.Drawing.FontFamily.GenericSerif, Convert.ToSingle(10.0 * ScalingFactor), FontStyle.Bold);
			string tempstring;
			
			PointF point = new PointF(0,0);
			
			labelSize = Canvas.MeasureString(currentCase.PatientInformation.PatientID, NormalFont);
			// If the ID measures zero height, a single space is measured instead so the footer
			// rows still get a usable line height.
			if (labelSize.Height == 0.0f)
			{
				tempstring = " ";
				labelSize = Canvas.MeasureString(tempstring, NormalFont);
			}

			height = labelSize.Height * LINE_SPACING;
			
			point.X = Rect.Right - labelSize.Width;
			// Places two footer lines so the lower one ends at the bottom of the footer area: its
			// top sits one text height above that bottom.
			point.Y = Rect.Bottom - (labelSize.Height + height);
			Canvas.DrawString(currentCase.PatientInformation.PatientID, NormalFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelPatientIDTitle.Text, BoldFont);
			point.X -= labelSize.Width;
			Canvas.DrawString(labelPatientIDTitle.Text, BoldFont, Brushes.Black, point);
	
			labelSize = Canvas.MeasureString(currentCase.PatientInformation.Name, NormalFont);
			point.X = point.X - (labelSize.Width + Rect.Width/12);
			Canvas.DrawString(currentCase.PatientInformation.Name, NormalFont, Brushes.Black, point);
			labelSize = Canvas.MeasureString(labelPatientTitle.Text, BoldFont);
			point.X = point.X - (labelSize.Width);
			Canvas.DrawString(labelPatientTitle.Text, BoldFont, Brushes.Black, point);
			
			point.Y += height;
			
			// The page number shown is 1-based; with three graph pages and an extended note the
			// last page reads Page 4 of 4.
			tempstring = "Page " + (PageNumber + 1).ToString() + " of " + pageTotal.ToString();
			labelSize = Canvas.MeasureString(tempstring, NormalFont);
			point.X = (Rect.Left + Rect.Right - labelSize.Width) / 2.0f;
			Canvas.DrawString(tempstring, NormalFont, Brushes.Black, point);
			
			NormalFont.Dispose();
			BoldFont.Dispose();
		}
				
		/// <summary>
		/// Finds the graph control by its designer name, searching nested controls, and has it
		/// paint itself into graphRect on the print canvas.
		/// </summary>
		private void PrintGraph(int graphselect, Rectangle graphRect, Graphics Canvas)
		{
			// Graph indices are 0-based, while the controls are named brineNorGraph1 to brineNorGraph6.
			graphselect = graphselect + 1;
			string graphname = graphselect.ToString();
			((BrineNorGraph)(Controls.Find("brineNorGraph"+graphname, true).FirstOrDefault())).DrawExternal(graphRect, Canvas);
		}
		
		/// <summary>
		/// Shows or hides every line of one graph (0-based index) whose line type equals linetype;
		/// indices outside 0 to 5 do nothing. DrawSpO2Body uses it to split one graph's series
		/// across two printed halves.
		/// </summary>
		private void ChangeGraph(int graphselect, string linetype, bool visible)
		{
			switch(graphselect)
			{
				case(0):
					for(int i = 0; i< m_GraphManager1.ItemCount; i++)
					{
						if(m_GraphManager1.GetLineType(i) == linetype)
							m_GraphManager1.LineVis(i, visible);
					}
					break;
				case(1):
					for(int i = 0; i< m_GraphManager2.ItemCount; i++)
					{
						if(m_GraphManager2.GetLineType(i) == linetype)
							m_GraphManager2.LineVis(i, visible);
					}
					break;
				case(2):
					for(int i = 0; i< m_GraphManager3.ItemCount; i++)
					{
						if(m_GraphManager3.GetLineType(i) == linetype)
							m_GraphManager3.LineVis(i, visible);
					}
					break;
				case(3):
					for(int i = 0; i< m_GraphManager4.ItemCount; i++)
					{
						if(m_GraphManager4.GetLineType(i) == linetype)
							m_GraphManager4.LineVis(i, visible);
					}
					break;
				case(4):
					for(int i = 0; i< m_GraphManager5.ItemCount; i++)
					{
						if(m_GraphManager5.GetLineType(i) == linetype)
							m_GraphManager5.LineVis(i, visible);
					}
					break;
				case(5):
					for(int i = 0; i< m_GraphManager6.ItemCount; i++)
					{
						if(m_GraphManager6.GetLineType(i) == linetype)
							m_GraphManager6.LineVis(i, visible);
					}
					break;
				default: 
					
					break;
			}
		}

		/// <summary>
		/// Prints five regional values for one channel, read from the controls named with that
		/// channel number, in the row order of the labels: pre baseline, post baseline, time below
		/// reference, baseline label and reference level. Because it reads the controls and not a
		/// calculator, UpdateStats has to fill them first, as GenerateReport does. position is a
		/// struct copy, so the caller's pen stays where it was.
		/// </summary>
		private void ChRso2TableData(Graphics Canvas, Rectangle Rect, CCaseFile caseFile, Font normalFont, PointF position, SizeF labelSize, float column, int series, int channel)
		{
			string tempstring;
			string channelNumber = channel.ToString();
			position.X = Rect.Left + Rect.Width * column;
			// Pre baseline
               tempstring = ((TextBox)(Controls.Find("editChannel"+channelNumber+"Pre", true).FirstOrDefault())).Text;

			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			// Post Baseline
                tempstring = ((TextBox)(Controls.Find("editChannel"+channelNumber+"Post", true).FirstOrDefault())).Text;
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			// Time below ref
                tempstring = ((Label)(Controls.Find("labelChannel"+channelNumber+"Time", true).FirstOrDefault())).Text;
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			// 18HRPLUS-4
                tempstring = ((Label)(Controls.Find("labelChannel"+channelNumber+"BL", true).FirstOrDefault())).Text;
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			// Reference Level
                tempstring = ((TextBox)(Controls.Find("editReferenceLevel"+channelNumber, true).FirstOrDefault())).Text;
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
		}
		
		/// <summary>
		/// Prints the seven results of one PULSEOX pod's calculator in the order of the SpO2 row
		/// labels; minimum SpO2 and minimum pulse go through Convert.ToString while the rest use
		/// the shared double format.
		/// </summary>
		private void SpO2TableData(Graphics Canvas, Rectangle Rect, CCaseFile caseFile, Font normalFont, PointF position, SizeF labelSize, UnivReportStatsCalc Calc, float Column)
		{
			string tempstring;
			position.X = Rect.Left + Rect.Width * Column;

			//average SpO2 
			tempstring = (Calc.SpO2Avg).ToString(Utilities.DOUBLE_FORMAT);
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			
			// Time Below
			tempstring = (Calc.TotLowSpO2).ToString(Utilities.DOUBLE_FORMAT);
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			
			// Max single time below
			tempstring = (Calc.MaxTimeSpO2).ToString(Utilities.DOUBLE_FORMAT);
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			
			// Avg SpO2 below ref level
			tempstring = (Calc.LowSpO2Avg).ToString(Utilities.DOUBLE_FORMAT);
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			
			// Min SpO2
			tempstring = Convert.ToString(Calc.MinSpO2);
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			
			// Avg Pulse below...
			tempstring = (Calc.LowPulseAvg).ToString(Utilities.DOUBLE_FORMAT);
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
			
			// min pulse
			tempstring = Convert.ToString(Calc.MinPulse);
			Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
			position.Y += labelSize.Height * LINE_SPACING;
		}
		/// <summary>
		/// Rows is the number of rows drawn, one dash per row.
		/// </summary>
		private void BlankTableData(Graphics Canvas, Rectangle Rect, Font normalFont, PointF position, SizeF labelSize, float Xposition, int Rows)
		{
			// Keeps a column's rows aligned with the labels when a pod has no data of the page's
			// kind.
			string tempstring = "-";
			position.X = Rect.Left + Rect.Width * Xposition;
			
			for(int i = 0; i < Rows; i++)
			{	
				Canvas.DrawString(tempstring, normalFont, Brushes.Black, position);
				position.Y += labelSize.Height * LINE_SPACING;
			}
		}
		
		/// <summary>
		/// Shows or hides the right axis of one graph by 0-based index; other indices do nothing.
		/// </summary>
		private void RightAxisVisible(int graphselect, bool visible)
		{
			switch(graphselect)
			{
				case(0):
					brineNorGraph1.RightAxis.Visible = visible;
					break;
				case(1):
					brineNorGraph2.RightAxis.Visible = visible;
					break;
				case(2):
					brineNorGraph3.RightAxis.Visible = visible;
					break;
				case(3):
					brineNorGraph4.RightAxis.Visible = visible;
					break;
				case(4):
					brineNorGraph5.RightAxis.Visible = visible;
					break;
				case(5):
					brineNorGraph6.RightAxis.Visible = visible;
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Prepares a graph's left axis for the pulse half of an SpO2 print. It saves the left axis
		/// text and units into m_AxisText and m_AxisUnits, then gives the left axis the right
		/// axis's text, units and increment and the HbI option range. RestoreAxis writes the saved
		/// values out afterwards, and DrawSpO2Body then rebuilds the graphs.
		/// </summary>
		private void SwitchAxis(int graphselect)
		{
			graphselect = graphselect + 1;
			string graphname = graphselect.ToString();
			
			m_AxisText = ((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).LeftAxis.AxisText;

			((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).LeftAxis.AxisText = ((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).RightAxis.AxisText;

			m_AxisUnits = ((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).LeftAxis.Units;

			((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).LeftAxis.Units = ((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).RightAxis.Units;

			((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).LeftAxis.Origin = Options.HbIMin;

			((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).LeftAxis.Extent = Options.HbIMax;

			((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).LeftAxis.Inc = ((BrineNorGraph)(Controls.Find("brineNorGraph" + graphname, true).FirstOrDefault())).RightAxis.Inc;
		}
		
		/// <summary>
		/// Writes the text and units saved by SwitchAxis onto the graph's right axis and sets the
		/// left axis back to the rSO2 option range; indices outside 0 to 5 do nothing.
		/// </summary>
		private void RestoreAxis(int graphselect)
		{
			switch(graphselect)
			{
				case(0):
					brineNorGraph1.RightAxis.AxisText = m_AxisText;
					brineNorGraph1.RightAxis.Units = m_AxisUnits;
					brineNorGraph1.LeftAxis.Origin = Options.rSO2Min;
					brineNorGraph1.LeftAxis.Extent = Options.rSO2Max;
					break;
				case(1):
					brineNorGraph2.RightAxis.AxisText = m_AxisText;
					brineNorGraph2.RightAxis.Units = m_AxisUnits;
					brineNorGraph2.LeftAxis.Origin = Options.rSO2Min;
					brineNorGraph2.LeftAxis.Extent = Options.rSO2Max;
					break;
				case(2):
					brineNorGraph3.RightAxis.AxisText = m_AxisText;
					brineNorGraph3.RightAxis.Units = m_AxisUnits;
					brineNorGraph3.LeftAxis.Origin = Options.rSO2Min;
					brineNorGraph3.LeftAxis.Extent = Options.rSO2Max;
					break;
				case(3):
					brineNorGraph4.RightAxis.AxisText = m_AxisText;
					brineNorGraph4.RightAxis.Units = m_AxisUnits;
					brineNorGraph4.LeftAxis.Origin = Options.rSO2Min;
					brineNorGraph4.LeftAxis.Extent = Options.rSO2Max;
					break;
				case(4):
					brineNorGraph5.RightAxis.AxisText = m_AxisText;
					brineNorGraph5.RightAxis.Units = m_AxisUnits;
					brineNorGraph5.LeftAxis.Origin = Options.rSO2Min;
					brineNorGraph5.LeftAxis.Extent = Options.rSO2Max;
					break;
				case(5):
					brineNorGraph6.RightAxis.AxisText = m_AxisText;
					brineNorGraph6.RightAxis.Units = m_AxisUnits;
					brineNorGraph6.LeftAxis.Origin = Options.rSO2Min;
					brineNorGraph6.LeftAxis.Extent = Options.rSO2Max;
					break;
				default:
					break;
			}
		}
	
		/// <summary>
		/// Prints the next PULSEOX graph as two halves of the body. The top shows the SpO2 and rSO2
		/// lines without a right axis; the bottom shows the pulse line, plus HbI if it is enabled,
		/// on a left axis given the right axis's settings. Line visibility and axes are changed in
		/// place for this, so the method ends by rebuilding titles, graphs and channel flags and
		/// then advances m_SpO2GraphsPrinted.
		/// </summary>
		private void DrawSpO2Body(Graphics Canvas, Rectangle Rect, double ScalingFactor)
		{
			Rectangle graphRect = new Rectangle();
			
			graphRect = Rect;
			graphRect.Height = Rect.Height/2;
			// draw rSO2 Top
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "SpO2", true);
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "rSO2", true);
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "Pulse", false);
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "HbI", false);

			// The top half prints without a right axis, since the pulse and HbI lines are hidden
			// there.
			RightAxisVisible(m_spo_data[m_SpO2GraphsPrinted], false);
			PrintGraph(m_spo_data[m_SpO2GraphsPrinted],graphRect, Canvas);
			
			graphRect.Y = Rect.Top + Rect.Height/2;
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "Pulse", true);
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "rSO2", false);
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "SpO2", false);
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "Ref", false);
			if(HBIVisible)
			{
				ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "HbI", true); 
			}
			// The axis swap must come before PrintGraph so the bottom half's left axis carries the
			// pulse scale and text.
			SwitchAxis(m_spo_data[m_SpO2GraphsPrinted]);
			PrintGraph(m_spo_data[m_SpO2GraphsPrinted],graphRect, Canvas);
			
			// Turns back on the lines hidden for the bottom half before the full rebuild.
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "Ref", true);
			ChangeGraph(m_spo_data[m_SpO2GraphsPrinted], "rSO2", true);
			RightAxisVisible(m_spo_data[m_SpO2GraphsPrinted], true);
			RestoreAxis(m_spo_data[m_SpO2GraphsPrinted]);
			
			SetGraphTitle();
			// OptionsChangedTriggered clears every graph and re-adds the case, rebuilding the
			// lines and axes that the two halves changed.
			OptionsChangedTriggered(Options);
			UpdateGraphVis();
			m_SpO2GraphsPrinted++;
		}
		
		/// <summary>
		/// Sets each graph's axis texts, right-axis visibility and units from the pods drawn on it:
		/// PULSEOX pods give SpO2 and Pulse in bpm, other pods rSO2 and HbI in g/dL. When one graph
		/// holds both kinds, the left text becomes a combined label, and the last pod on a graph
		/// decides its right axis. Example: pod 0 regional and pod 1 PULSEOX both on graph 1 leave
		/// ' rSO2/SpO2' on the left and a Pulse right axis.
		/// </summary>
		private void SetGraphLabels()
		{
			int[] whichpod = new int[MAX_CHAN];
			int graphNum;
			CCaseFile Case = GetCurrentCase();
			int numpods = Case.NumberOfPods;
			string left;
			string right;
			bool rightAxis;
			bool[] regFlag = new bool[MAX_CHAN];
			bool[] pulFlag = new bool[MAX_CHAN];
			
			for(int i = 0; i<numpods; i++)
			{
				whichpod[i] = 0;
			}
			
			// Graphs with no pod keep the plain rSO2 text.
			brineNorGraph1.LeftAxis.AxisText = "rSO2";
			brineNorGraph2.LeftAxis.AxisText = "rSO2";
			brineNorGraph3.LeftAxis.AxisText = "rSO2";
			brineNorGraph4.LeftAxis.AxisText = "rSO2";
			brineNorGraph5.LeftAxis.AxisText = "rSO2";
			brineNorGraph6.LeftAxis.AxisText = "rSO2";
			
			if(Case == null)
				return;
			
			CUnitType units;
			
			for(int i = 0; i < numpods; i++)
			{
				// GetChanGraph returns a 1-based graph number; the flag arrays are indexed by it
				// minus one.
				graphNum = Case.GetChanGraph(i);
				if(PodID[i] == PULSEOX)
				{
					left = "SpO2";
					right = "Pulse";
					pulFlag[graphNum-1] = true;
					rightAxis = PulseVisible;
					units = CUnitType.bpm;
				}
				else
				{
					left = "rSO2";
					right = "HbI";
					regFlag[graphNum-1] = true;
					rightAxis = HBIVisible;
					units = CUnitType.g_dL;
				}
				
				// The combined label appears only once the second kind of pod reaches the graph,
				// so until then the first pod's label stands.
				if(pulFlag[graphNum-1] == true && regFlag[graphNum-1]==true)
				{
					left = " rSO2/SpO2";
				}
			
				switch(graphNum)
				{
					case(1):
						brineNorGraph1.LeftAxis.AxisText = left;
						brineNorGraph1.RightAxis.AxisText = right;
						brineNorGraph1.RightAxis.Visible = rightAxis;
						brineNorGraph1.RightAxis.Units = units;
						break;
					case(2):
						brineNorGraph2.LeftAxis.AxisText = left;
						brineNorGraph2.RightAxis.AxisText = right;
						brineNorGraph2.RightAxis.Visible = rightAxis;
						brineNorGraph2.RightAxis.Units = units;
						break;
					case(3):
						brineNorGraph3.LeftAxis.AxisText = left;
						brineNorGraph3.RightAxis.AxisText = right;
						brineNorGraph3.RightAxis.Visible = rightAxis;
						brineNorGraph3.RightAxis.Units = units;
						break;
					case(4):
						brineNorGraph4.LeftAxis.AxisText = left;
						brineNorGraph4.RightAxis.AxisText = right;
						brineNorGraph4.RightAxis.Visible = rightAxis;
						brineNorGraph4.RightAxis.Units = units;
						break;
					case(5):
						brineNorGraph5.LeftAxis.AxisText = left;
						brineNorGraph5.RightAxis.AxisText = right;
						brineNorGraph5.RightAxis.Visible = rightAxis;
						brineNorGraph5.RightAxis.Units = units;
						break;
					case(6):
						brineNorGraph6.LeftAxis.AxisText = left;
						brineNorGraph6.RightAxis.AxisText = right;
						brineNorGraph6.RightAxis.Visible = rightAxis;
						brineNorGraph6.RightAxis.Units = units;
						break;
					default:
						break;
				}	
			}
		}
		
		// when autoscaling the graphs will try to fit all the series
		private void SetGraphAxes(BrineNorGraph Graph)
		{
			// Resets a graph to default scales: left axis in percent over the rSO2 option range,
			// right axis in g/dL over the HbI range and shown only when HbI is visible, and a time
			// bottom axis.
			Graph.TopAxis.Visible = false;
	
			//Left axis
			Graph.LeftAxis.Units = CUnitType.Percent;
			Graph.LeftAxis.Origin = Options.rSO2Min;
			Graph.LeftAxis.Extent = Options.rSO2Max;
			
			// automatically set the axis increment so 4-5 gridlines are displayed
			double range = Math.Abs(Graph.LeftAxis.Extent - Graph.LeftAxis.Origin);
			// Increment rule: take the power of ten at or above the range, divide by 5, and halve
			// until at least four steps fit. Range 100 gives 20, five steps; range 60 starts at 20
			// and halves to 10, six steps. Equal origin and extent make Log10 negative infinity
			// and the increment 0.
			double multiple = Math.Pow(10.0, Math.Ceiling(Math.Log10(range))) / 5.0;
			while(multiple > range/4.0) {multiple /= 2.0;}
			Graph.LeftAxis.Inc = multiple;
			
			Graph.LeftAxis.AxisText = "rSO2";
			Graph.LeftAxis.LabelColor = System.Drawing.Color.Black;
						
			//Right axis
			if(HBIVisible == true)
			{
				Graph.RightAxis.Visible = true;
			}
			else
			{
				Graph.RightAxis.Visible = false;
			}
			Graph.RightAxis.Units = CUnitType.g_dL;
			Graph.RightAxis.Origin = Options.HbIMin;
			Graph.RightAxis.Extent = Options.HbIMax;
			
			range = Math.Abs(Graph.RightAxis.Extent - Graph.RightAxis.Origin);
			multiple = Math.Pow(10.0, Math.Ceiling(Math.Log10(range))) / 5.0;
			while(multiple > range/4.0) {multiple /= 2.0;}
			Graph.RightAxis.Inc = multiple;
			
			Graph.RightAxis.AxisText = "HbI";
			Graph.RightAxis.LabelColor = System.Drawing.Color.Black;
			
			// Bottom axis
			Graph.BottomAxis.Units = CUnitType.Time;
			//Hack to remove hours decimal point display from time axis
			Graph.BottomAxis.AxisText = labelTimeDur.Text.Substring(0, labelTimeDur.Text.Count() - 1);
			// The bottom axis starts as a one-unit span with ticks every 0.2, five divisions.
			Graph.BottomAxis.Origin = 35000.0;
			Graph.BottomAxis.Extent = 35001.0;
			Graph.BottomAxis.Inc = 0.2;
		}
		
		// only updates the axes scales.  the graph types do not changed.
		private void UpdateGraphAxes(BrineNorGraph Graph)
		{
	
			
			//Left axis
			Graph.LeftAxis.Origin = Options.rSO2Min;
			// Text, units and visibility are left alone, so the per-pod labels set by
			// SetGraphLabels survive; the increments follow the same rule as SetGraphAxes.
			Graph.LeftAxis.Extent = Options.rSO2Max;
			
			// automatically set the axis increment so 4-5 gridlines are displayed
			double range = Math.Abs(Graph.LeftAxis.Extent - Graph.LeftAxis.Origin);
			double multiple = Math.Pow(10.0, Math.Ceiling(Math.Log10(range))) / 5.0;
			while(multiple > range/4.0) {multiple /= 2.0;}
			Graph.LeftAxis.Inc = multiple;
	
			Graph.RightAxis.Origin = Options.HbIMin;
			Graph.RightAxis.Extent = Options.HbIMax;
	
			range = Math.Abs(Graph.RightAxis.Extent - Graph.RightAxis.Origin);
			multiple = Math.Pow(10.0, Math.Ceiling(Math.Log10(range))) / 5.0;
			while(multiple > range/4.0) {multiple /= 2.0;}
			Graph.RightAxis.Inc = multiple;
		}
		///
		/// Updates the stats labels with data from the currentCaseFile.
		/// 
		private void UpdateStats(CCaseFile Case)
		{
			// Each channel's update is followed at once by SetupChannel because all updates share
			// one set of scratch strings; m_TotalGraphs limits how many pods are handled.
			if(m_TotalGraphs >= 1)
			{
				UpdateChannel1Stats(Case);
				SetupChannel(m_ChannelNum[0]);
			}
			
			if(m_TotalGraphs >= 2)
			{
				UpdateChannel2Stats(Case);
				SetupChannel(m_ChannelNum[1]);
			}
			
			if(m_TotalGraphs >= 3)
			{
				UpdateChannel3Stats(Case);
				SetupChannel(m_ChannelNum[2]);
			}
			
			if(m_TotalGraphs >= 4)
			{
				UpdateChannel4Stats(Case);
				SetupChannel(m_ChannelNum[3]);
			}
			
			if(m_TotalGraphs >= 5)
			{
				UpdateChannel5Stats(Case);
				SetupChannel(m_ChannelNum[4]);
			}
			
			if(m_TotalGraphs >= 6)
			{
				UpdateChannel6Stats(Case);
				SetupChannel(m_ChannelNum[5]);
			}
		}
		// copies the computed channel values into the controls of that channel
		private void SetupChannel(int chanum)
		{
			// Channel numbers outside 1 to 6 change nothing. The controls are found by name, so
			// the designer names must keep the patterns used here.
			if (chanum > 0 && chanum < 7)
			{
				string channum = chanum.ToString();
				// The boxes' TextChanged handlers must not store the computed values as the user's.
				m_IgnoreEditEvents = true;
				((Label)(Controls.Find("labelChannel" + channum + "Time", true).FirstOrDefault())).Text = labelChannelTime;
				((TextBox)(Controls.Find("editReferenceLevel" + channum, true).FirstOrDefault())).Text = editReferenceLevel;
				((TextBox)(Controls.Find("editChannel" + channum + "Pre", true).FirstOrDefault())).Text = editChannelPre;
				((TextBox)(Controls.Find("editChannel" + channum + "Post", true).FirstOrDefault())).Text = editChannelPost;
				((Label)(Controls.Find("labelChannel" + channum + "BL", true).FirstOrDefault())).Text = labelChannelBL;
				((Label)(Controls.Find("Ch" + channum + "Location", true).FirstOrDefault())).Text = ChannelPodLoc;
				m_IgnoreEditEvents = false;
			}
		}

		/// <summary>
		/// Computes pod 0's figures into the shared scratch strings; a null case instead blanks
		/// channel 1's controls directly. A REGIONOX pod runs Calculate on series 2 against the
		/// pod's reference level and the pre and post times; any other pod runs CalculateSpO2 on
		/// series 2 and 3 and shows dashes for time and reference. The other five methods read
		/// series 3k+2 and 3k+3 for pod k the same way.
		/// </summary>
		private void UpdateChannel1Stats(CCaseFile Case)
		{
			m_IgnoreEditEvents = true;
			if (Case == null)
			{
				editChannel1Pre.Text = "";
				editChannel1Post.Text = "";
				labelChannel1Time.Text = "";
				labelChannel1BL.Text = "";
				Ch1Location.Text = "";
				editReferenceLevel1.Text = "";
				return;
			}
			
			// Baselines and the baseline label are stored by channel number minus one, not by pod
			// index.
			int chan = Case.GetPodNum(0)-1;
			editReferenceLevel = Convert.ToString(Case.GetRefLevel(0));
			
			if(Case.GetPodID(0) ==  REGIONOX)
			{
				m_Calc1.Calculate(Case.GetDataSeries(0), 
				                         Case.GetDataSeries(2), 
				                         Case.GetRefLevel(0), 
				                         Options.PreTime, 
				                         Options.PostTime);
			
				labelChannelTime = m_Calc1.TotalBelowReference.ToString("0");
			}
			else
			{
			
				m_Calc1.CalculateSpO2(Case.GetDataSeries(0), 
				                      Case.GetDataSeries(2),
				                      Case.GetDataSeries(3));
				                      
				labelChannelTime = "-";
				editReferenceLevel = "-";
					      
				
			}
			
			if(Case.GetPreBaseline(chan) > 0.0)
			{ 
				editChannelPre = Case.GetPreBaseline(chan).ToString(Utilities.DOUBLE_FORMAT);
			}
			else if(m_Calc1.PreBaseline > 0.0)
			{
				editChannelPre = m_Calc1.PreBaseline.ToString(Utilities.DOUBLE_FORMAT);
			}
			else
			{
				editChannelPre = "-";
			}
			if(Case.GetPostBaseline(chan) > 0.0)
			{
				editChannelPost = Case.GetPostBaseline(chan).ToString(Utilities.DOUBLE_FORMAT);
			}
			else if(m_Calc1.PostBaseline > 0.0)
			{
				editChannelPost = m_Calc1.PostBaseline.ToString(Utilities.DOUBLE_FORMAT);
			}
			else
			{
				editChannelPost = "-";
			}
				
			
			// Baseline labels below MIN_BASELINE print as a dash: 10 shows, 9.9 does not.
			if(Case.GetLabelChannelBL(chan) >= MIN_BASELINE)
				labelChannelBL = Case.GetLabelChannelBL(chan).ToString(Utilities.DOUBLE_FORMAT);
			else
				labelChannelBL = "-";
			
			ChannelPodLoc = Case.GetPodLoc(0);
			m_IgnoreEditEvents = false;
		}

		/// <summary>
		/// Same steps as UpdateChannel1Stats for pod 1, reading series 5 and 6 and the channel
		/// number of pod 1.
		/// </summary>
		private void UpdateChannel2Stats(CCaseFile Case)
		{
			m_IgnoreEditEvents = true;
			if (Case == null)
			{
				editChannel2Pre.Text = "";
				editChannel2Post.Text = "";
				labelChannel2Time.Text = "";
				labelChannel2BL.Text = "";
				Ch2Location.Text = "";
				editReferenceLevel2.Text = "";

				
				return;
			}
			int chan = Case.GetPodNum(1)-1;
			editReferenceLevel = Convert.ToString(Case.GetRefLevel(1));
			
			if(Case.GetPodID(1) ==  REGIONOX)
			{		                                 
				m_Calc2.Calculate(Case.GetDataSeries(0), 
				                         Case.GetDataSeries(5), 
				                         Case.GetRefLevel(1), 
				                         Options.PreTime, 
				                         Options.PostTime);

				labelChannelTime = m_Calc2.TotalBelowReference.ToString("0");
			}
			else
			{
				m_Calc2.CalculateSpO2(Case.GetDataSeries(0), 
				                      Case.GetDataSeries(5),
				                      Case.GetDataSeries(6));
				                      
				labelChannelTime = "-";
				editReferenceLevel = "-";
				                      
			}
			
			if(Case.GetPreBaseline(chan) > 0.0)
				editChannelPre = Case.GetPreBaseline(chan).ToString(Utilities.DOUBLE_FORMAT);
			else if(m_Calc2.PreBaseline > 0.0)
			{
				editChannelPre = m_Calc2.PreBaseline.ToString(Utilities.DOUBLE_FORMAT);
			}
			else
			{
				editChannelPre = "-";
			}
			
			if(Case.GetPostBaseline(chan) > 0.0)
				editChannelPost = Case.GetPostBaseline(chan).ToString(Utilities.DOUBLE_FORMAT);
			else if(m_Calc2.PostBaseline > 0.0)
			{
				editChannelPost = m_Calc2.PostBaseline.ToString(Utilities.DOUBLE_FORMAT);
			}
			else
			{
				editChannelPost = "-";
			}
			
			
			if(Case.GetLabelChannelBL(chan) >= MIN_BASELINE)
				labelChannelBL = Case.GetLabelChannelBL(chan).ToString(Utilities.DOUBLE_FORMAT);
			else
				labelChannelBL = "-";
			
			ChannelPodLoc = Case.GetPodLoc(1);
			m_IgnoreEditEvents = false;
		}

		/// <summary>
		/// Same steps as UpdateChannel1Stats for pod 2, reading series 8 and 9.
		/// </summary>
		private void UpdateChannel3Stats(CCaseFile Case)
		{
			m_IgnoreEditEvents = true;
			if (Case == null)
			{
				editChannel3Pre.Text = "";
				editChannel3Post.Text = "";
				labelChannel3Time.Text = "";
				labelChannel3BL.Text = "";
				Ch3Location.Text = "";
				editReferenceLevel3.Text = "";
				return;
			}
			int chan = Case.GetPodNum(2)-1;
			editReferenceLevel = Convert.ToString(Case.GetRefLevel(2));
			
			if(Case.GetPodID(2) ==  REGIONOX)
			{
				m_Calc3.Calculate(Case.GetDataSeries(0), 
				                         Case.GetDataSeries(8), 
				                         Case.GetRefLevel(2), 
				                         Options.PreTime, 
				                         Options.PostTime);
			
				labelChannelTime = m_Calc3.TotalBelowReference.ToString("0");
			}
			else
			{
				m_Calc3.CalculateSpO2(Case.GetDataSeries(0), 
				                      Case.GetDataSeries(8),
				                      Case.GetDataSeries(9));
				                      
				labelChannelTime = "-";
				editReferenceLevel = "-";
				
			
			}
			
			if(Case.GetPreBaseline(chan) > 0.0)
				editChannelPre = Case.GetPreBaseline(chan).ToString(Utilities.DOUBLE_FORMAT);
			else if(m_Calc3.PreBaseline > 0.0)
			{
				editChannelPre = m_Calc3.PreBaseline.ToString(Utilities.DOUBLE_FORMAT);
			}
			else
			{
				editChannelPre = "-";
			}
				
			if(Case.GetPostBaseline(chan) > 0.0)
				editChannelPost = Case.GetPostBaseline(chan).ToString(Utilities.DOUBLE_FORMAT);
			else if(m_Calc3.PostBaseline > 0.0)
			{
				editChannelPost = m_Calc3.PostBaseline.ToString(Utilities.DOUBLE_FORMAT);
			}
			else
			{
				editChannelPost = "-";
			}
				
				
			if(Case.GetLabelChannelBL(chan) >= MIN_BASELINE)
				labelChannelBL = Case.GetLabelChannelBL(chan).ToString(Utilities.DOUBLE_FORMAT);
			else
				labelChannelBL = "-";
			
			ChannelPodLoc = Case.GetPodLoc(2);
			
			m_IgnoreEditEvents = false;
		}

		/// <summary>
		/// Same steps as UpdateChannel1Stats for pod 3, reading series 11 and 12; its post baseline
		/// is formatted with DOUBLE_APPEND_FORMAT.
		/// </summary>
		private void UpdateChannel4Stats(CCaseFile Case)
		{
			m_IgnoreEditEvents = true;
			if (Case == null)
			{
				editChannel4Pre.Text = "";
				editChannel4Post.Text = "";
				labelChannel4Time.Text = "";
				labelChannel4BL.Text = "";
				Ch4Location.Text = "";
				editReferenceLevel4.Text = "";
				return;
			}
			int chan = Case.GetPodNum(3)-1;
			editReferenceLevel = Convert.ToString(Case.GetRefLevel(3));
			if(Case.GetPodID(3) ==  REGIONOX)
			{
				m_Calc4.Calculate(Case.GetDataSeries(0), 
				                         Case.GetDataSeries(11), 
				                         Case.GetRefLevel(3), 
				                         Options.PreTime, 
				                         Options.PostTime);
			
				labelChannelTime = m_Calc4.TotalBelowReference.ToString("0");
			}
			else
			{
				m_Calc4.CalculateSpO2(Case.GetDataSeries(0), 
				                      Case.GetDataSeries(11),
				                      Case.GetDataSeries(12));
				labelChannelTime = "-";
				editReferenceLevel = "-";
			
			}
			if(Case.GetPreBaseline(chan) > 0.0)
				editChannelPre = Case.GetPreBaseline(chan).ToString(Utilities.DOUBLE_FORMAT);
			else if(m_Calc4.PreBaseline > 0.0)
			{
				editChannelPre = m_Calc4.PreBaseline.ToString(Utilities.DOUBLE_FORMAT);
			}
			else
			{
				editChannelPre = "-";
			}
			
			if(Case.GetPostBaseline(chan) > 0.0)
				editChannelPost = Case.GetPostBaseline(chan).ToString(Utilities.DOUBLE_APPEND_FORMAT);
			else if(m_Calc4.PostBaseline > 0.0)
			{
				editChannelPost = m_Calc4.PostBaseline.ToString(Utilities.DOUBLE_APPEND_FORMAT);
			}
			else
			{
				editChannelPost = "-";
			}
			
			
			if(Case.GetLabelChannelBL(chan) >= MIN_BASELINE)
				labelChannelBL = Case.GetLabelChannelBL(chan).ToString(Utilities.DOUBLE_FORMAT);
			else
				labelChannelBL = "-";
			
			ChannelPodLoc = Case.GetPodLoc(3);
			m_IgnoreEditEvents = false;
		}

		/// <summary>
		/// Same steps as UpdateChannel1Stats for pod 4, reading series 14 and 15; the post baseline
		/// uses DOUBLE_APPEND_FORMAT.
		/// </summary>
		private void UpdateChannel5Stats(CCaseFile Case)
		{
			m_IgnoreEditEvents = true;
			if (Case == null)
			{
				editChannel5Pre.Text = "";
				editChannel5Post.Text = "";
				labelChannel5Time.Text = "";
				labelChannel5BL.Text = "";
				Ch5Location.Text = "";
				editReferenceLevel5.Text = "";
				return;
			}
			int chan = Case.GetPodNum(4)-1;
			editReferenceLevel = Convert.ToString(Case.GetRefLevel(4));
			if(Case.GetPodID(4) ==  REGIONOX)
			{	                                 
				m_Calc5.Calculate(Case.GetDataSeries(0), 
				                         Case.GetDataSeries(14), 
				                         Case.GetRefLevel(4), 
				                         Options.PreTime, 
				                         Options.PostTime);
				labelChannelTime = m_Calc5.TotalBelowReference.ToString("0");
			}
			else
			{
				m_Calc5.CalculateSpO2(Case.GetDataSeries(0), 
				                      Case.GetDataSeries(14),
				                      Case.GetDataSeries(15));
				labelChannelTime = "-";
				editReferenceLevel = "-";
			                      
			}
			
			if(Case.GetPreBaseline(chan) > 0.0)
				editChannelPre = Case.GetPreBaseline(chan).ToString(Utilities.DOUBLE_FORMAT);
			else if(m_Calc5.PreBaseline > 0.0)
			{
				editChannelPre = m_Calc5.PreBaseline.ToString(Utilities.DOUBLE_FORMAT);
			}
			else
			{
				editChannelPre = "-";
			}
			
			if(Case.GetPostBaseline(chan) > 0.0)
				editChannelPost = Case.GetPostBaseline(chan).ToString(Utilities.DOUBLE_APPEND_FORMAT);
			else if(m_Calc5.PostBaseline > 0.0)
			{
				editChannelPost = m_Calc5.PostBaseline.ToString(Utilities.DOUBLE_APPEND_FORMAT);
			}
			else
			{
				editChannelPost = "-";
			}
			
			
			if(Case.GetLabelChannelBL(chan) >= MIN_BASELINE)
				labelChannelBL = Case.GetLabelChannelBL(chan).ToString(Utilities.DOUBLE_FORMAT);
			else
				labelChannelBL = "-";
			
			ChannelPodLoc = Case.GetPodLoc(4);
			
			m_IgnoreEditEvents = false;
		}

		/// <summary>
		/// Same steps as UpdateChannel1Stats for pod 5, reading series 17 and 18; the post baseline
		/// uses DOUBLE_APPEND_FORMAT.
		/// </summary>
		private void UpdateChannel6Stats(CCaseFile Case)
		{
			m_IgnoreEditEvents = true;
			if (Case == null)
			{
				editChannel6Pre.Text = "";
				editChannel6Post.Text = "";
				labelChannel6Time.Text = "";
				labelChannel6BL.Text = "";
				Ch6Location.Text = "";
				editReferenceLevel6.Text = "";
				return;
			}
			int chan = Case.GetPodNum(5)-1;
			
			editReferenceLevel = Convert.ToString(Case.GetRefLevel(5));
			if(Case.GetPodID(5) ==  REGIONOX)
			{
				m_Calc6.Calculate(Case.GetDataSeries(0), 
				                         Case.GetDataSeries(17), 
				                         Case.GetRefLevel(5), 
				                         Options.PreTime, 
				                         Options.PostTime);
			
				labelChannelTime = m_Calc6.TotalBelowReference.ToString("0");
			}
			else
			{
				m_Calc6.CalculateSpO2(Case.GetDataSeries(0), 
				                      Case.GetDataSeries(17),
				                      Case.GetDataSeries(18));
				labelChannelTime = "-";
				editReferenceLevel = "-";
			                      
			}
			
			if(Case.GetPreBaseline(chan) > 0.0)
				editChannelPre = Case.GetPreBaseline(chan).ToString(Utilities.DOUBLE_FORMAT);
			else if(m_Calc6.PreBaseline > 0.0)
			{
				editChannelPre = m_Calc6.PreBaseline.ToString(Utilities.DOUBLE_FORMAT);
			}
			else
			{
				editChannelPre = "-";
			}

			if(Case.GetPostBaseline(chan) > 0.0)
				editChannelPost = Case.GetPostBaseline(chan).ToString(Utilities.DOUBLE_APPEND_FORMAT);
			else if(m_Calc6.PostBaseline > 0.0)
			{
				editChannelPost = m_Calc6.PostBaseline.ToString(Utilities.DOUBLE_APPEND_FORMAT);
			}
			else
			{
				editChannelPost = "-";
			}
			
			if(Case.GetLabelChannelBL(chan) >= MIN_BASELINE)
				labelChannelBL = Case.GetLabelChannelBL(chan).ToString(Utilities.DOUBLE_FORMAT);
			else
				labelChannelBL = "-";
			
			ChannelPodLoc = Case.GetPodLoc(5);
			m_IgnoreEditEvents = false;
		}
		
		// returns the reference level at the current specified value
		private string GetRefLevel(int Channel)
		{
			// Reads a reference box by 0-based index. A value above 100 is replaced by "0" in both
			// the result and the box, and an index outside 0 to 5 gives "-". Text that converts to
			// the -1 fallback comes back unchanged, since -1 is not above 100.
			string tempstring;
			
			switch(Channel)
			{
				case(0):
					tempstring = editReferenceLevel1.Text;
					break;
				case(1):
					tempstring = editReferenceLevel2.Text;
					break;
				case(2):
					tempstring = editReferenceLevel3.Text;
					break;
				case(3):
					tempstring = editReferenceLevel4.Text;
					break;
				case(4):
					tempstring = editReferenceLevel5.Text;
					break;
				case(5):
					tempstring = editReferenceLevel6.Text;
					break;
				default:
				tempstring = "-";
					break;
			}
			
			double checkvalue = Utilities.ToDouble(tempstring, -1.0);
			
			// Writing "0" into the box raises its TextChanged handler, which stores 0 as the pod's
			// user level unless m_IgnoreEditEvents is set.
			if(checkvalue > 100)
			{
				tempstring = "0";
				switch(Channel)
				{
					case(0):
						editReferenceLevel1.Text = "0";
						break;
					case(1):
						editReferenceLevel2.Text = "0";
						break;
					case(2):
						editReferenceLevel3.Text = "0";
						break;
					case(3):
						editReferenceLevel4.Text = "0";
						break;
					case(4):
						editReferenceLevel5.Text = "0";
						break;
					case(5):
						editReferenceLevel6.Text = "0";
						break;
					default:
						
						break;
				}
			}
			return tempstring;
		}
		
		/// <summary>
		/// Sets the channel's m_Channel flag and shows or hides its seven statistics controls.
		/// ChannelExists drives the controls and ChannelFlag the graph flag, so a graph can be
		/// hidden while its controls stay visible. Channel is 1-based and values below 1 do
		/// nothing.
		/// </summary>
		private void ShowChannel(int Channel, 
		                         bool ChannelExists, 
		                         bool ChannelFlag)
		{
			if (Channel < 1)
				return;
				
			string channelNumber = Channel.ToString();
			
			m_Channel[Channel-1] = ChannelFlag;


			((Label)(Controls.Find("labelChannel" + channelNumber + "Title", true).FirstOrDefault())).Visible = ChannelExists;
			((TextBox)(Controls.Find("editChannel" + channelNumber + "Pre", true).FirstOrDefault())).Visible = ChannelExists;
			((TextBox)(Controls.Find("editChannel" + channelNumber + "Post", true).FirstOrDefault())).Visible = ChannelExists;
			((Label)(Controls.Find("labelChannel" + channelNumber + "Time", true).FirstOrDefault())).Visible = ChannelExists;
			((TextBox)(Controls.Find("editReferenceLevel" + channelNumber, true).FirstOrDefault())).Visible = ChannelExists;
			((Label)(Controls.Find("labelChannel" + channelNumber + "BL", true).FirstOrDefault())).Visible = ChannelExists;
			((Label)(Controls.Find("Ch" + channelNumber + "Location", true).FirstOrDefault())).Visible = ChannelExists;
			
		}
		
		/// <summary>
		/// Shows the first activePods graphs and hides the rest; graph 1 is always shown, even for
		/// a count of 0.
		/// </summary>
		private void InitGraphVis(int activePods)
		{
			brineNorGraph1.Visible = true;
			if(activePods > 1)
				brineNorGraph2.Visible = true;
			else
				brineNorGraph2.Visible = false;
			if(activePods > 2)
				brineNorGraph3.Visible = true;
			else
				brineNorGraph3.Visible = false;
			if(activePods > 3)
				brineNorGraph4.Visible = true;
			else
				brineNorGraph4.Visible = false;
			if(activePods > 4)
				brineNorGraph5.Visible = true;
			else
				brineNorGraph5.Visible = false;
			if(activePods > 5)
				brineNorGraph6.Visible = true;
			else
				brineNorGraph6.Visible = false;
		}
		
		/// <summary>
		/// Sizes and places the six graphs below brineNorGraph1's top: one column of up to three
		/// rows for three or fewer graphs, two columns of two or three rows for more. With init
		/// false the visible set comes from m_Channel and the first visible graph keeps the
		/// top-left slot while later ones fill the next free slots; with init true the first
		/// num_pods graphs are shown.
		/// </summary>
		private void UpdateGraphs(bool init)
		{
			int num_pods = 0;
			int columns = 1;
			int rows = 1;
			bool topleft = false;
			bool right = false;
			bool bottomright = false;
			
			CCaseFile Case = GetCurrentCase();
			if(Case!= null)
			{
				num_pods = Case.NumberOfPods;
			}
			else
				num_pods = MAX_CHAN;
			
			// Without a case num_pods starts at six; when init is false it is replaced by the
			// number of true m_Channel flags.
			if(init == false)
			{
				brineNorGraph1.Visible = m_Channel[0];
				brineNorGraph2.Visible = m_Channel[1];
				brineNorGraph3.Visible = m_Channel[2];
				brineNorGraph4.Visible = m_Channel[3];
				brineNorGraph5.Visible = m_Channel[4];
				brineNorGraph6.Visible = m_Channel[5];
				int totalgraph = 0;
				for(int I= 0; I < MAX_CHAN; I++)
				{
					if(m_Channel[I] == true)
						totalgraph++;
				}
				num_pods = totalgraph;
			}
			else
			{
				InitGraphVis(num_pods);
			}
			
			
			
			// set initial number of columns + rows
			if(num_pods > 3)
			{
				// Example: five graphs give two columns and three rows, so each graph is half the
				// width and a third of the height left below graph 1's top.
				columns = 2;
				rows = 2;
				if(num_pods > 4)
					rows = 3;
			}
			else
			{
				columns = 1;
				rows = 3;
				if (num_pods < 3)
					rows = 2;
				if (num_pods < 2)
					rows = 1;
			}
			
			// Sizes are set before positions, because the moves below use brineNorGraph1.Bottom and
			// Right.
			brineNorGraph1.Width = Width / columns;
			brineNorGraph2.Width = Width / columns;
			brineNorGraph3.Width = Width / columns;
			brineNorGraph4.Width = Width / columns;
			brineNorGraph5.Width = Width / columns;
			brineNorGraph6.Width = Width / columns;
			
			brineNorGraph1.Height = (Height - brineNorGraph1.Top) / rows;
			brineNorGraph2.Height = (Height - brineNorGraph1.Top) / rows;
			brineNorGraph3.Height = (Height - brineNorGraph1.Top) / rows;
			brineNorGraph4.Height = (Height - brineNorGraph1.Top) / rows;
			brineNorGraph5.Height = (Height - brineNorGraph1.Top) / rows;
			brineNorGraph6.Height = (Height - brineNorGraph1.Top) / rows;
			
			// top and left set to first in the column and row
			brineNorGraph2.Top = brineNorGraph1.Top;
			brineNorGraph3.Top = brineNorGraph1.Top;
			brineNorGraph4.Top = brineNorGraph1.Top;
			brineNorGraph5.Top = brineNorGraph1.Top;
			brineNorGraph6.Top = brineNorGraph1.Top;
			brineNorGraph3.Left = brineNorGraph1.Left;
			brineNorGraph4.Left = brineNorGraph1.Left;
			brineNorGraph5.Left = brineNorGraph1.Left;
			brineNorGraph6.Left = brineNorGraph1.Left;
			
			// A single graph needs no move.
			if(num_pods == 1)
				return;
			// Two graphs stack: the first visible one keeps the top slot and any later visible one
			// moves directly below graph 1.
			if(num_pods == 2)
			{
				if(m_Channel[0])// graph1 is visible
				{
					topleft = true;
				}
				if(m_Channel[1])// graph2 is visible
				{	
					if(topleft)	// if graph1 is visible, move graph2 to bottom
					{
						brineNorGraph2.Top = brineNorGraph1.Bottom;
					}
					else		// if no graph is visible, move graph2 to the top left
					{
						topleft = true;
					}
				}
				if(m_Channel[2])// Graph3 is visible
				{
					if(topleft) // move graph3 to bottom
					{
						brineNorGraph3.Top = brineNorGraph1.Bottom;
					}
					else		// 1 and 2 are not visible, so move graph3 to top left
					{
						topleft = true;
					}
				}
				if(m_Channel[3])// graph4 is visible
				{	
					if(topleft)	// if an earlier graph is visible, move graph4 to bottom
					{
						brineNorGraph4.Top = brineNorGraph1.Bottom;
					}
					else		// otherwise move graph4 to the top left
					{
						topleft = true;
					}
				}
				if(m_Channel[4])// Graph5 is visible
				{
					if(topleft) // move graph5 to bottom
					{
						brineNorGraph5.Top = brineNorGraph1.Bottom;
					}
					else		// 1 to 4 are not visible, so move graph5 to top left
					{
						topleft = true;
					}
				}
				if(m_Channel[5])// graph6 is visible
				{	
					if(topleft)	// if an earlier graph is visible, move graph6 to bottom
					{
						brineNorGraph6.Top = brineNorGraph1.Bottom;
					}
					// no else necessary
				}
				return;
			}
			
			// Three graphs stack in one column; bottomright marks that the middle row is taken, so
			// the next visible graph goes one graph height further down. Example: graphs 2, 4 and
			// 5 visible put 2 at the top, 4 in the middle and 5 at the bottom.
			if(num_pods == 3)
			{
				if(m_Channel[0])// graph1 is visible
				{
					topleft = true;
				}
				if(m_Channel[1])// graph2 is visible
				{
					 if(topleft)	// graph1 is visible, move graph2 to bottom
					{
						brineNorGraph2.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
					else
					{
						topleft = true;
					}

				}
				if(m_Channel[2])// Graph3 is visible
				{
					if(bottomright)
					{
						brineNorGraph3.Top = brineNorGraph1.Bottom + brineNorGraph1.Height;
					}					
					else if(topleft)
					{
						brineNorGraph3.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
					else		
					{
						topleft = true;
					}
				}
				if(m_Channel[3])// graph4 is visible
				{
					if(bottomright)
					{
						brineNorGraph4.Top = brineNorGraph1.Bottom + brineNorGraph1.Height;
					}
					else if(topleft)	
					{
						brineNorGraph4.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
					else
					{
						topleft = true;
					}
				}
				if(m_Channel[4])// Graph5 is visible
				{
					if(bottomright)
					{
						brineNorGraph5.Top = brineNorGraph1.Bottom + brineNorGraph1.Height;
					}
					else if(topleft)
					{
						brineNorGraph5.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
					else		
					{
						topleft = true;
					}
				}
				if(m_Channel[5])// graph6 is visible
				{
					if(bottomright)
					{
						brineNorGraph6.Top = brineNorGraph1.Bottom + brineNorGraph1.Height;
					}
					else if(topleft)
					{
						brineNorGraph6.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
				}
				return;
			}
			// Four graphs fill a 2x2 grid in the order top-left, bottom-left, top-right,
			// bottom-right; bottomright marks the bottom-left slot as taken and right marks the
			// top-right slot.
			if(num_pods == 4) // 4 pods. 2rows 2 columns
			{
				if(m_Channel[0])// graph1 is visible
				{
					topleft = true;
				}
				if(m_Channel[1])// graph2 is visible
				{
					 if(topleft)	// graph1 is visible, move graph2 to bottom
					{
						brineNorGraph2.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
					else
					{
						topleft = true;
					}

				}
				if(m_Channel[2])// Graph3 is visible
				{
					if(bottomright == true) // move graph3 right
					{
						brineNorGraph3.Left = brineNorGraph1.Right;
						right = true;
					}
					else if(topleft)
					{
						brineNorGraph3.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
					else		// 1 and 2 are not visible, so move graph3 to top left
					{
						topleft = true;
					}
				}
				if(m_Channel[3])// graph4 is visible
				{
					if(right && bottomright)
					{
						brineNorGraph4.Top = brineNorGraph1.Bottom;
						brineNorGraph4.Left = brineNorGraph1.Right;
					}
					else if(bottomright) 
					{
						brineNorGraph4.Left = brineNorGraph1.Right;
						right = true;
					}
					else if(topleft)	
					{
						brineNorGraph4.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
					else
					{
						topleft = true;
					}
				}
				if(m_Channel[4])// Graph5 is visible
				{
					if(right && bottomright)
					{
						brineNorGraph5.Left = brineNorGraph1.Right;
						brineNorGraph5.Top = brineNorGraph1.Bottom;
					}
					else if(bottomright)
					{
						brineNorGraph5.Left = brineNorGraph1.Right;
						right = true;
					}
					else if(topleft)
					{
						brineNorGraph5.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
					else		// 1 to 4 are not visible, so move graph5 to top left
					{
						topleft = true;
					}
				}
				if(m_Channel[5])// graph6 is visible
				{
					if(right && bottomright)
					{
						brineNorGraph6.Left = brineNorGraph1.Right;
						brineNorGraph6.Top = brineNorGraph1.Bottom;
					}
					else if(bottomright)
					{
						brineNorGraph6.Left = brineNorGraph1.Right;
						right = true;
					}
					else if(topleft)
					{
						brineNorGraph6.Top = brineNorGraph1.Bottom;
						bottomright = true;
					}
				}
				return;
			}
			// number of pods > 4
			brineNorGraph2.Top = brineNorGraph1.Bottom;

			// With five or more graphs, or none, the slots are fixed whatever the visibility:
			// graphs 1 to 3 go down the left column and 4 to 6 down the right column beside them.
			brineNorGraph3.Top = brineNorGraph2.Bottom;

			brineNorGraph4.Top = brineNorGraph1.Top;

			brineNorGraph5.Top = brineNorGraph4.Bottom;

			brineNorGraph6.Top = brineNorGraph5.Bottom;

			brineNorGraph4.Left = brineNorGraph1.Right;

			brineNorGraph5.Left = brineNorGraph2.Right;

			brineNorGraph6.Left = brineNorGraph3.Right;
		}
		
		/// <summary>
		/// Empties every graph, blanks the patient and channel controls, resets pod types to 0 and
		/// re-lays out the graphs. active true also shows all channels' controls with their flags
		/// set and lays out with init true; active false keeps the current flags.
		/// </summary>
		private void ClearUI(bool active)
		{
			m_GraphManager1.ClearItems();
			m_GraphManager2.ClearItems();
			m_GraphManager3.ClearItems();
			m_GraphManager4.ClearItems();
			m_GraphManager5.ClearItems();
			m_GraphManager6.ClearItems();
			
			UpdatePatientUI(null);
			UpdateChannel1Stats(null);
			UpdateChannel2Stats(null);
			UpdateChannel3Stats(null);
			UpdateChannel4Stats(null);
			UpdateChannel5Stats(null);
			UpdateChannel6Stats(null);
			for(int I = 0; I < MAX_CHAN; I++)
			{
				PodID[I] = 0;
				if(active == true)
					ShowChannel(I+1, true, active);
			}
			UpdateGraphs(active);
		}
		
		/// <summary>
		/// Applies the graphs dialog's choices to the channel flags: each graph marked hidden gets
		/// its flag cleared while its controls stay visible. Flags of visible graphs are left as
		/// they are, and no layout is done here.
		/// </summary>
		private void UpdateGraphVis()
		{
			for(int I = 0; I < MAX_CHAN; I++)
			{
				if(GraphVis[I] == false)
					ShowChannel(I+1, true, GraphVis[I]);
			}
		}
		

		/// <summary>
		/// Prints one page per call from the print document, deriving the page number from
		/// progress. Example: four visible graphs, three regional and one PULSEOX, give pages 0, 1
		/// and 2 from printed counts (0,0), (2,0) and (3,0); after page 2 the counts sum to 4 and
		/// printing stops.
		/// </summary>
		protected override void PrintPageTriggered(Object Sender, PrintPageEventArgs PrintArgs)
		{
			// Sets the document's default page settings to portrait every time a page is printed.
			ReportPrintDocument.DefaultPageSettings.Landscape = false;
			int headerexpand = 0;
			CCaseFile currentCase = GetCurrentCase();
			if(currentCase == null)
				return;
	
			base.PrintPageTriggered(Sender, PrintArgs);
	
			headerexpand = InitialReport();
			

			// Regional graphs print two per page and SpO2 graphs one, so 3 regional and 1 SpO2
			// already printed give page (3+1)/2+1 = 3.
			GenerateReport((m_GraphsPrinted+1)/2+m_SpO2GraphsPrinted, 
			               PrintArgs.Graphics, 
			               PrintArgs.MarginBounds);
			
			// The run ends once the printed regional and SpO2 counts reach the visible graphs plus
			// the notes page; the counters are then zeroed so the next run starts fresh.
			PrintArgs.HasMorePages = ((m_GraphsPrinted+m_SpO2GraphsPrinted) < (m_TotaltoPrint+headerexpand));
			
			if(!PrintArgs.HasMorePages)
			{				
				m_GraphsPrinted=0;
				m_SpO2GraphsPrinted=0;
			}
		}
		
		/// <summary>
		/// Reapplies options: refreshes visibility flags, statistics, patient labels and
		/// desaturation lines, then clears and rebuilds all six graphs from the current case.
		/// UpdateGraphAxes runs after AddCaseFile so the left and right axis ranges end at the
		/// option values. DrawSpO2Body and buttonChan1_Click also call it to rebuild the graphs.
		/// </summary>
		protected override void OptionsChangedTriggered(COptions Options)
		{
			base.OptionsChangedTriggered(Options);
			HBIVisible = Options.HbiVis;
			PulseVisible = Options.PulseVis;
			CCaseFile caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				UpdateStats(caseFile);
				UpdatePatientUI(caseFile);
				UpdateDesat();
			}
			
			// ClearUI(false) lays out with the current m_Channel flags instead of showing every
			// graph.
			ClearUI(false);
			SetGraphAxes(brineNorGraph1);
			SetGraphAxes(brineNorGraph2);
			SetGraphAxes(brineNorGraph3);
			SetGraphAxes(brineNorGraph4);
			SetGraphAxes(brineNorGraph5);
			SetGraphAxes(brineNorGraph6);
			if (caseFile != null)
				AddCaseFile(caseFile);
				
			UpdateGraphAxes(brineNorGraph1);
			UpdateGraphAxes(brineNorGraph2);
			UpdateGraphAxes(brineNorGraph3);
			UpdateGraphAxes(brineNorGraph4);
			UpdateGraphAxes(brineNorGraph5);
			UpdateGraphAxes(brineNorGraph6);
		}

		/// <summary>
		/// One-time setup after the controls exist: all six channels on, a manager bound to each
		/// graph, default axes and titles, a six-graph layout and the six calculators. The
		/// calculators are created last, so no statistics can be computed before this finishes.
		/// </summary>
		public override void InitializeMembers()
		{
			base.InitializeMembers();
			ReportPrintDocument.DocumentName = "SenSmart Report";
			
			m_Channel[0] = true; m_Channel[1] = true; m_Channel[2] = true; m_Channel[3] = true; m_Channel[4] = true; m_Channel[5] = true;
			brineNorGraph1.Visible = true;
			brineNorGraph2.Visible = true;
			brineNorGraph3.Visible = true;
			brineNorGraph4.Visible = true;
			brineNorGraph5.Visible = true;
			brineNorGraph6.Visible = true;
			// Assumes six pods until a case is added.
			m_TotalGraphs = MAX_CHAN;
			m_GraphsPrinted = 0;
			m_SpO2GraphsPrinted = 0;
			
			ReportPrintDocument.DefaultPageSettings.Landscape = Options.ReportLandscape;

			m_GraphManager1 = new TGraphItemManager(brineNorGraph1);
			m_GraphManager2 = new TGraphItemManager(brineNorGraph2);
			m_GraphManager3 = new TGraphItemManager(brineNorGraph3);
			m_GraphManager4 = new TGraphItemManager(brineNorGraph4);
			m_GraphManager5 = new TGraphItemManager(brineNorGraph5);
			m_GraphManager6 = new TGraphItemManager(brineNorGraph6);
			
			SetGraphAxes(brineNorGraph1);
			SetGraphAxes(brineNorGraph2);
			SetGraphAxes(brineNorGraph3);
			SetGraphAxes(brineNorGraph4);
			SetGraphAxes(brineNorGraph5);
			SetGraphAxes(brineNorGraph6);
			
			
			GraphVisibility graphVisibility = new GraphVisibility();
			// Each title joins the graph title from GraphVisibility with the channel heading;
			// SetGraphTitle later replaces these with lists of the channels on each graph.
			brineNorGraph1.TitleText = graphVisibility.GetGraphATitle()+":   "+this.labelChannel1Title.Text;
			brineNorGraph2.TitleText = graphVisibility.GetGraphBTitle()+":   "+this.labelChannel2Title.Text;
			brineNorGraph3.TitleText = graphVisibility.GetGraphCTitle()+":   "+this.labelChannel3Title.Text;
			brineNorGraph4.TitleText = graphVisibility.GetGraphDTitle()+":   "+this.labelChannel4Title.Text;
			brineNorGraph5.TitleText = graphVisibility.GetGraphETitle()+":   "+this.labelChannel5Title.Text;
			brineNorGraph6.TitleText = graphVisibility.GetGraphFTitle()+":   "+this.labelChannel6Title.Text;
			
			UpdateGraphs(true);
			
			m_Calc1 = new UnivReportStatsCalc();
			m_Calc2 = new UnivReportStatsCalc();
			m_Calc3 = new UnivReportStatsCalc();
			m_Calc4 = new UnivReportStatsCalc();
			m_Calc5 = new UnivReportStatsCalc();
			m_Calc6 = new UnivReportStatsCalc();
			
			for(int i = 0; i<MAX_CHAN; i++)
			{
				GraphVis[i]=true;
			}
		}
		
		/// <summary>
		/// Returns the heading text of a 1-based channel, or an empty string for other numbers.
		/// </summary>
		public string GetChannelName(int Channel)
		{
			string tempstring;
			switch(Channel)
			{
				case 1:
					tempstring = labelChannel1Title.Text;
					break;
				case 2:
					tempstring = labelChannel2Title.Text;
					break;
				case 3:
					tempstring = labelChannel3Title.Text;
					break;
				case 4:
					tempstring = labelChannel4Title.Text;
					break;
				case 5:
					tempstring = labelChannel5Title.Text;
					break;
				case 6:
					tempstring = labelChannel6Title.Text;
					break;
				default:
					tempstring = "";
					break;
			}
			return tempstring;
		}
		
		/// <summary>
		/// Writes a reference level into a 1-based channel's box; other numbers are ignored.
		/// m_IgnoreEditEvents is not raised here, so the box's TextChanged handler passes the value
		/// on to SetUserRefLevel unless the flag is already set.
		/// </summary>
		private void SetRefLevel(int channel, string levelText)
		{
			switch(channel)
			{
				case 1:
					editReferenceLevel1.Text = levelText;
					break;
				case 2:
					editReferenceLevel2.Text = levelText;
					break;
				case 3:
					editReferenceLevel3.Text = levelText;
					break;
				case 4:
					editReferenceLevel4.Text = levelText;
					break;
				case 5:
					editReferenceLevel5.Text = levelText;
					break;
				case 6:
					editReferenceLevel6.Text = levelText;
					break;
				default:
					break;
			}
		}
		
		/// <summary>
		/// Loads a case: plots its series, fills the patient labels, records channel numbers, puts
		/// reference levels in the boxes of non-PULSEOX pods and computes statistics for each pod
		/// present. AddCaseToGraphs has to run first, because it fills PodID, which the SpO2 count
		/// and the reference loop read.
		/// </summary>
		public override void AddCaseFile(CCaseFile CaseFile)
		{
			base.AddCaseFile(CaseFile);
			AddCaseToGraphs(CaseFile);
			UpdatePatientUI(CaseFile);
			
			m_TotalSpO2Graphs = 0;
			
			for (int I = 0; I < MAX_CHAN; I++)
			{
				m_ChannelNum[I] = CaseFile.GetPodNum(I);
			}

			for(int I = 0; I < CaseFile.NumberOfPods; I++)
			{
				if(PodID[I] == PULSEOX)
					m_TotalSpO2Graphs++;
				else
					SetRefLevel(CaseFile.GetPodNum(I),Convert.ToString(CaseFile.GetRefLevel(I)));
			}
			
			// Pod k counts as present once the case has more than 3k+1 series, time plus three per
			// pod: more than 1 for pod 0, more than 4 for pod 1, up to more than 16 for pod 5.
			// m_TotalGraphs ends at the number of pods found.
			if(CaseFile.DataSeriesCount > 1)
			{
				buttonChan1.Enabled = true;
				UpdateChannel1Stats(CaseFile);
				SetupChannel(m_ChannelNum[0]);	
				m_TotalGraphs = 1;
			}
			if(CaseFile.DataSeriesCount > 4)
			{
				UpdateChannel2Stats(CaseFile);
				SetupChannel(m_ChannelNum[1]);
				m_TotalGraphs = 2;
			}
			if(CaseFile.DataSeriesCount > 7)
			{
				UpdateChannel3Stats(CaseFile);
				SetupChannel(m_ChannelNum[2]);
				m_TotalGraphs = 3;
			}
			if(CaseFile.DataSeriesCount > 10)
			{
				UpdateChannel4Stats(CaseFile);
				SetupChannel(m_ChannelNum[3]);
				m_TotalGraphs = 4;
			}
			if(CaseFile.DataSeriesCount > 13)
			{
				UpdateChannel5Stats(CaseFile);
				SetupChannel(m_ChannelNum[4]);
				m_TotalGraphs = 5;
			}
			if(CaseFile.DataSeriesCount > 16)
			{
				UpdateChannel6Stats(CaseFile);
				SetupChannel(m_ChannelNum[5]);
				m_TotalGraphs = 6;
			}
			// Lays out with the existing channel flags.
			UpdateGraphs(false);
		}
		
		/// <summary>
		/// Hides all channel controls, then shows those of each pod that has a channel number and
		/// sets each slot's flag from whether its pod has one, then refreshes titles and layout. A
		/// slot whose graph was visible at the last print setup also calls ShowChannel, but a
		/// channel number of 0 makes that call return at once.
		/// </summary>
		public override void GraphInit()
		{
			int I;
			// first set the visibility of all the labels to false, then check throught the 
			// pods to set the label visibility when graph changes or pod number changes
			for(I = 1; I <= MAX_CHAN; I++)
			{
				ShowChannel(I, false, false);
			}
			
			for(I = 0; I < MAX_CHAN; I++)
			{
				if(m_ChannelNum[I] > 0 || graph_vis[I])
				{
					ShowChannel(m_ChannelNum[I], true, true);
				}
				m_Channel[I] = (m_ChannelNum[I] > 0);
			}
			
			SetGraphTitle();
			UpdateGraphs(false);
		}
		
		/// <summary>
		/// Clears the graphs and shows every channel's controls after the case is removed.
		/// </summary>
		public override void RemoveCaseFile(CCaseFile CaseFile)
		{
			base.RemoveCaseFile(CaseFile);
			ClearUI(true);
		}
		
		/// <summary>
		/// Besides clearing the graphs, disables the channel-select button and marks every graph
		/// visible again for PageCount.
		/// </summary>
		public override void ClearCaseFiles()
		{
			base.ClearCaseFiles();			
			ClearUI(true);
			buttonChan1.Enabled = false;
			for(int I= 0; I < MAX_CHAN; I++)
			{
				GraphVis[I]=true;
			}
		}

		/// <summary>
		/// Forces portrait, then saves the options whenever the stored landscape setting differs,
		/// so the saved setting ends as portrait.
		/// </summary>
		public override void UpdateOptions()
		{
			base.UpdateOptions();
			ReportPrintDocument.DefaultPageSettings.Landscape = false;
			if (ReportPrintDocument.DefaultPageSettings.Landscape != Options.ReportLandscape)
			{
				Options.ReportLandscape = ReportPrintDocument.DefaultPageSettings.Landscape;
				Options.SaveOptions();
			}
		}
		
		/// <summary>
		/// Draws one page on a given canvas by explicit page number. Unlike PrintPageTriggered it
		/// measures progress against m_TotalGraphs, and it also zeroes the counters on page
		/// LastPage-1 so the next pass starts at zero.
		/// </summary>
		public override void DrawExternal(int PageNumber, Graphics Canvas, Rectangle Rect, int LastPage)
		{
		
			base.DrawExternal(PageNumber, Canvas, Rect, LastPage);
			int headerexpand = 0;
			headerexpand = InitialReport();
			GenerateReport(PageNumber, Canvas, Rect);
			
			bool hasMorePages = ((m_GraphsPrinted+m_SpO2GraphsPrinted) < (m_TotalGraphs+headerexpand));
			if(!hasMorePages || PageNumber == LastPage-1)
			{				
				m_GraphsPrinted=0;
				m_SpO2GraphsPrinted=0;
			}
		}

		/// <summary>
		/// Pages needed: visible graphs among the case's pods with PULSEOX ones counted twice,
		/// halved and rounded up, plus one for extended notes. Example: four visible graphs with
		/// one PULSEOX give (5+1)/2 = 3 pages, or 4 with a long note. Reading it also updates
		/// ExtendedNote1 and ExtendedNote2.
		/// </summary>
		public override int PageCount
		{
			get
			{
				int graphcount = 0;
				CCaseFile currentCase = GetCurrentCase();	
				
				for(int i = 0; i<currentCase.NumberOfPods; i++)
				{
					if(GraphVis[i])
					{
						graphcount++;
						if(PodID[i] == PULSEOX)
							graphcount++;
					}
				}
				int pages;
				pages = (graphcount+1)/2;
				ExtendedNote1 = currentCase.PatientInformation.Note1.Length > 90 || currentCase.PatientInformation.Note1.Contains("\n");
				ExtendedNote2 = currentCase.PatientInformation.Note2.Length > 90 || currentCase.PatientInformation.Note2.Contains("\n");
				if (ExtendedNote1 || ExtendedNote2)
					pages+=1;
				return pages;
			}
		}

		//------------------------------------------------------------
		// Event Handlers
		//------------------------------------------------------------
		
		private void buttonEditCasePatient_Click(Object sender, System.EventArgs e)
		{
			// Edits the current case's patient record in a modal dialog and refreshes the labels
			// only when it closes with OK; with no case loaded it does nothing.
			if (CaseList.Count == 0) return;
			PatientEditForm editform = new PatientEditForm();
			editform.PatientInformation = GetCurrentCase().PatientInformation;
			editform.Options = Options;
			editform.MetricUnits(Options.Metric);
			if (editform.ShowDialog() == DialogResult.OK)
			{
				UpdatePatientUI(CaseList[0]);
			}
		}
		
		/// <summary>
		/// Stores the checkbox state in the current case. UpdatePatientUI also sets Checked, which
		/// raises this handler and writes the case's own value back.
		/// </summary>
		private void checkFirstIndication_CheckedChanged(Object sender, System.EventArgs e)
		{
			CCaseFile caseFile = GetCurrentCase();
			
			if (caseFile != null)
			{
				caseFile.FirstIndication = ((CheckBox)sender).Checked;
			}
		}

		/// <summary>
		/// Stores a typed pre baseline for channel 1 under index 0, with -1.0 as the conversion
		/// fallback, which UpdateChannel1Stats passes over in favor of the calculated baseline.
		/// Nothing happens while m_IgnoreEditEvents is set.
		/// </summary>
		private void editChannel1Pre_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPreBaseline(0, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}

		/// <summary>
		/// Same as the channel 1 handler for channel 2 under index 1; channels 3 to 6 follow with
		/// indices 2 to 5.
		/// </summary>
		private void editChannel2Pre_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPreBaseline(1, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}
		
		private void editChannel3Pre_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPreBaseline(2, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}

		private void editChannel4Pre_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPreBaseline(3, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}

		private void editChannel5Pre_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPreBaseline(4, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}

		private void editChannel6Pre_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPreBaseline(5, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}
		
		/// <summary>
		/// Post baseline counterpart of the pre handlers: the box for channel n stores under index
		/// n-1, with -1.0 as the fallback for text that doesn't convert.
		/// </summary>
		private void editChannel1Post_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPostBaseline(0, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}
		
		/// <summary>
		/// Same as the channel 1 post handler for channel 2 under index 1; channels 3 to 6 follow
		/// the same pattern.
		/// </summary>
		private void editChannel2Post_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPostBaseline(1, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}
		
		private void editChannel3Post_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPostBaseline(2, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}
		
		private void editChannel4Post_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPostBaseline(3, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}
		
		private void editChannel5Post_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPostBaseline(4, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}

		private void editChannel6Post_TextChanged(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile;
			
			if (m_IgnoreEditEvents) return;
			
			caseFile = GetCurrentCase();
			if (caseFile != null)
			{
				caseFile.SetPostBaseline(5, Utilities.ToDouble(((TextBox)sender).Text, -1.0));
			}
		}

		/// <summary>
		/// Drops every user baseline and reference level by setting them to -1, recomputes the
		/// statistics so the calculated values show, then redraws the reference lines through
		/// buttonUpdateReference_Click.
		/// </summary>
		private void buttonResetBaseline_Click(System.Object sender, System.EventArgs e)
		{
			int i;
			CCaseFile caseFile = GetCurrentCase();
			
			if (caseFile == null) return;
			
			for (i = 0; i < MAX_CHAN; i++)
			{
				caseFile.SetPreBaseline(i, -1.0);
				caseFile.SetPostBaseline(i, -1.0);
				caseFile.SetUserRefLevel(i,-1);
			}
			UpdateStats(caseFile);
			buttonUpdateReference_Click(sender, e);
		}
		
		/// <summary>
		/// Creates a data line on the manager of a 1-based graph number; any other number falls
		/// back to graph 1.
		/// </summary>
		private TDataLine SelectGraph(int graphNum)
		{
			switch(graphNum)
			{
				case(1):
					return m_GraphManager1.NewDataLine();
				case(2):
					return m_GraphManager2.NewDataLine();
				case(3):
					return m_GraphManager3.NewDataLine();					
				case(4):
					return m_GraphManager4.NewDataLine();
				case(5):
					return m_GraphManager5.NewDataLine();
				case(6):
					return m_GraphManager6.NewDataLine();
				default: 
					return m_GraphManager1.NewDataLine();
				
			}
		}
		
		/// <summary>
		/// Copies each pod's type into PodID; slots past the pod count keep what they held.
		/// </summary>
		private void SetPodNum(CCaseFile Case)
		{
			for(int I = 0; I< Case.NumberOfPods; I++)
			{
				PodID[I]=Case.GetPodID(I);
			}
		}
		
		/// <summary>
		/// Line color by channel number, the same colors DrawHeader uses for the channel headings;
		/// unknown channels draw black.
		/// </summary>
		private System.Drawing.Color GetColor(CCaseFile Case, int pod)
		{
			int chan = Case.GetPodNum(pod);
			
			switch(chan)
			{
				case 1:
					return System.Drawing.Color.Blue;
				case 2:
					return System.Drawing.Color.DarkOrange;
				case 3:
					return System.Drawing.Color.Gray;
				case 4:
					return System.Drawing.Color.Purple;
				case 5:
					return System.Drawing.Color.Green;
				case 6: 
					return System.Drawing.Color.HotPink;
				default: 
					return System.Drawing.Color.Black;
			}
		}
		
		

		
		
		/// <summary>
		/// Adds every series except time to the graph its pod is assigned to, with time, series 0,
		/// as x. Right-axis series, those in g/dL or bpm, are hidden when HbI or pulse display is
		/// off for that pod type and get their own color and style, and a series named Ref is drawn
		/// red and dotted. Markers go on all six graphs, and each graph is autoscaled last.
		/// </summary>
		private void AddCaseToGraphs(CCaseFile Case)
		{
			int pod = 0;
			if(Case != null)
			{
				SetPodNum(Case);
				SetGraphLabels();
				// Series 0 is time, and pod k owns series 3k+1 to 3k+3. Series 1 to 3 go to pod 0,
				// 4 to 6 to pod 1, and so on.
				for (int I = 1; I < Case.DataSeriesCount; I++)
				{
					TDataLine graphLine;
					
					if (I < 4)
					{
						graphLine = SelectGraph(Case.GetChanGraph(0));
						graphLine.LineColor = GetColor(Case, 0);
						pod = 0;
					}
					else if(I < 7)
					{
						graphLine = SelectGraph(Case.GetChanGraph(1));
						graphLine.LineColor = GetColor(Case, 1);
						pod = 1;
					}
					else if(I < 10)
					{
						graphLine = SelectGraph(Case.GetChanGraph(2));
						graphLine.LineColor = GetColor(Case, 2);
						pod = 2;
					}
					else if (I < 13)
					{
						graphLine = SelectGraph(Case.GetChanGraph(3));
						graphLine.LineColor = GetColor(Case, 3);
						pod = 3;
					}
					else if(I < 16)
					{
						graphLine = SelectGraph(Case.GetChanGraph(4));
						graphLine.LineColor = GetColor(Case, 4);
						pod = 4;
					}
					else
					{
						// Every series from 16 up falls to pod 5.
						graphLine = SelectGraph(Case.GetChanGraph(5));
						graphLine.LineColor = GetColor(Case, 5);
						pod = 5;
					}
					
					graphLine.XData = Case.GetDataSeries(0);
					graphLine.YData = Case.GetDataSeries(I);
					// Units decide the axis: g/dL and bpm series go on the right axis, everything
					// else on the left.
					graphLine.RightAxis = (graphLine.YData.Units == CUnitType.g_dL || graphLine.YData.Units == CUnitType.bpm);
	
					if(!HBIVisible && graphLine.RightAxis == true && Case.GetPodID(pod) == REGIONOX)
					{
						graphLine.Visible = false;
					}
					else if(!PulseVisible && graphLine.RightAxis == true && Case.GetPodID(pod) == PULSEOX)
					{
						graphLine.Visible = false;
					}
					else
					{
						graphLine.Visible = true;
					}
					// Right-axis units are then reassigned by pod type: on a REGIONOX pod the
					// series becomes g/dL, on any other pod bpm.
					if(graphLine.RightAxis == true)
					{
						if(Case.GetPodID(pod) == REGIONOX)
						{
							graphLine.LineColor = System.Drawing.Color.Brown;
							graphLine.YData.Units = CUnitType.g_dL;
						}
						else
						{
							graphLine.LineColor = System.Drawing.Color.Magenta;
							graphLine.YData.Units = CUnitType.bpm;
							graphLine.LineStyle = DashStyle.Dash;
						}
					}
					
					// This is a hack.  Until a flag can be made for the rso2 ref in the CDataSeries, reserve the name Ref only for this data.
					if (graphLine.YData.Name == "Ref")
					{
						graphLine.LineColor = System.Drawing.Color.Red;
						graphLine.LineStyle = DashStyle.Dot;
					}
				}
			}
			// Markers are added to all six graphs, visible or not.
			for (int I = 0; I < Case.MarkerCount; I++)
			{
				AddMarker(m_GraphManager1, Case.GetMarker(I));
				AddMarker(m_GraphManager2, Case.GetMarker(I));
				AddMarker(m_GraphManager3, Case.GetMarker(I));
				AddMarker(m_GraphManager4, Case.GetMarker(I));
				AddMarker(m_GraphManager5, Case.GetMarker(I));
				AddMarker(m_GraphManager6, Case.GetMarker(I));
			}
			m_GraphManager1.Autoscale(false, true, false, false);
			m_GraphManager2.Autoscale(false, true, false, false);
			m_GraphManager3.Autoscale(false, true, false, false);
			m_GraphManager4.Autoscale(false, true, false, false);
			m_GraphManager5.Autoscale(false, true, false, false);
			m_GraphManager6.Autoscale(false, true, false, false);
		}
		
		/// <summary>
		/// Places a marker label in graph coordinates: x is the marker time as an OLE Automation
		/// date, the same units the time series uses, and y is fixed at 108.
		/// </summary>
		private void AddMarker(TGraphItemManager Manager, CMarker Marker)
		{
			TLabel label = Manager.NewLabel();
			
			label.Scaled = true;
			label.ScaledPosition = new PointD(Marker.MarkerTime.ToOADate(),108);
			label.LabelText = Marker.MarkerLabel;
			label.Visible = true;
		}
		
		/// <summary>
		/// Fills the patient labels from a case, or blanks them, hides the time label and unchecks
		/// First Indication for null. Height, weight and BMI of zero or less show blank, and
		/// imperial units convert as in DrawHeader. The duration text is the start date and time
		/// followed by the span from first to last time sample; samples from 08:00 to 10:30 pass a
		/// 2.5-hour span to Utilities.TimeSpanToString.
		/// </summary>
		private void UpdatePatientUI(CCaseFile Case)
		{
			double val;
			if (Case == null)
			{
				labelPatient.Text = "";
				labelDateofBirth.Text = "";
				labelAge.Text = "";
				labelHeight.Text = "";
				labelWeight.Text = "";
				labelBMI.Text = "";
				labelPatientID.Text = "";
				labelPhysician.Text = "";
				labelNote1.Text = "";
				labelNote2.Text = "";
				labelGender.Text = "";
				labelDuration.Text = "";
				labelTimeDur.Visible=false;
				checkFirstIndication.Checked=false;
				return;
			}
			
			labelPatient.Text = Case.PatientInformation.Name;	
			labelDateofBirth.Text = Case.PatientInformation.DOB.ToShortDateString();
			labelAge.Text = Case.PatientInformation.Age.ToString();
			if (Options.Metric)
			{
				if (Case.PatientInformation.Height > 0.0)
					labelHeight.Text = Case.PatientInformation.Height.ToString(Utilities.DOUBLE_APPEND_FORMAT)+ "m";
				else
					labelHeight.Text = "";
				if (Case.PatientInformation.Weight > 0.0)
					labelWeight.Text = Case.PatientInformation.Weight.ToString(Utilities.DOUBLE_APPEND_FORMAT) + "kg";
				else
					labelWeight.Text = "";
			}
			else
			{
				if (Case.PatientInformation.Height > 0.0)
				{
					val = Case.PatientInformation.Height*100.0/2.54;
					labelHeight.Text = val.ToString(Utilities.DOUBLE_APPEND_FORMAT) + "in";
				}
				else
					labelHeight.Text = "";
				if (Case.PatientInformation.Weight > 0.0)
				{
					val = Case.PatientInformation.Weight/0.454;
					labelWeight.Text = val.ToString(Utilities.DOUBLE_APPEND_FORMAT) + "lbs";
				}
				else
					labelWeight.Text = "";
			}
			if (Case.PatientInformation.BMI > 0.0)
				labelBMI.Text = Case.PatientInformation.BMI.ToString(Utilities.DOUBLE_FORMAT);
			else
				labelBMI.Text = "";
			labelPatientID.Text = Case.PatientInformation.PatientID;
			labelPhysician.Text = Case.PatientInformation.Physician;
			// Each CRLF pair in a note becomes a single NUL character for display.
			labelNote1.Text = Case.PatientInformation.Note1.Replace("\r\n", "\0");
			labelNote2.Text = Case.PatientInformation.Note2.Replace("\r\n", "\0");

			if(Case.PatientInformation.Female)
			{
				labelGender.Text = Universal.Properties.Resources.GenderFemale;
			}
			else
			{
				labelGender.Text = Universal.Properties.Resources.GenderMale;
			}

			DateTime start = DateTime.FromOADate(Case.GetDataSeries(0).MinValue);
			DateTime end = DateTime.FromOADate(Case.GetDataSeries(0).MaxValue);
			TimeSpan d = end - start;
			labelTimeDur.Visible = true;
			
			labelDuration.Text = start.ToShortDateString() + " " +  start.ToLongTimeString() +" --  "+Utilities.TimeSpanToString(d);
			checkFirstIndication.Checked=Case.FirstIndication;
		}

		/// <summary>
		/// Moves every graph's time window to the first time sample of the case, keeping graph 1's
		/// window width.
		/// </summary>
		private void pictureHome_Click(object sender, EventArgs e)
		{
			if (CaseList.Count == 0) return;
			double extent = brineNorGraph1.BottomAxis.Extent - brineNorGraph1.BottomAxis.Origin;
			brineNorGraph1.BottomAxis.Origin = CaseList[0].GetDataSeries(0).MinValue;
			brineNorGraph1.BottomAxis.Extent = brineNorGraph1.BottomAxis.Origin + extent;
			brineNorGraph1.Invalidate();

			brineNorGraph2.BottomAxis.Origin = CaseList[0].GetDataSeries(0).MinValue;
			brineNorGraph2.BottomAxis.Extent = brineNorGraph2.BottomAxis.Origin + extent;
			brineNorGraph2.Invalidate();

			brineNorGraph3.BottomAxis.Origin = CaseList[0].GetDataSeries(0).MinValue;
			brineNorGraph3.BottomAxis.Extent = brineNorGraph3.BottomAxis.Origin + extent;
			brineNorGraph3.Invalidate();

			brineNorGraph4.BottomAxis.Origin = CaseList[0].GetDataSeries(0).MinValue;
			brineNorGraph4.BottomAxis.Extent = brineNorGraph4.BottomAxis.Origin + extent;
			brineNorGraph4.Invalidate();

			brineNorGraph5.BottomAxis.Origin = CaseList[0].GetDataSeries(0).MinValue;
			brineNorGraph5.BottomAxis.Extent = brineNorGraph5.BottomAxis.Origin + extent;
			brineNorGraph5.Invalidate();

			brineNorGraph6.BottomAxis.Origin = CaseList[0].GetDataSeries(0).MinValue;
			brineNorGraph6.BottomAxis.Extent = brineNorGraph6.BottomAxis.Origin + extent;
			brineNorGraph6.Invalidate();
		}

		/// <summary>
		/// Moves the window one width earlier, stopping at the first sample. Example: window 5 to 7
		/// with data from 4 becomes 4 to 6.
		/// </summary>
		private void picturePageLeft_Click(object sender, EventArgs e)
		{
			if (CaseList.Count == 0) return;
			double extent = brineNorGraph1.BottomAxis.Extent - brineNorGraph1.BottomAxis.Origin;
			double origin = brineNorGraph1.BottomAxis.Origin - extent;
			if (origin < CaseList[0].GetDataSeries(0).MinValue)
				origin = CaseList[0].GetDataSeries(0).MinValue;
			brineNorGraph1.BottomAxis.Origin = origin;
			brineNorGraph1.BottomAxis.Extent = origin + extent;
			brineNorGraph1.Invalidate();

			brineNorGraph2.BottomAxis.Origin = origin;
			brineNorGraph2.BottomAxis.Extent = origin + extent;
			brineNorGraph2.Invalidate();

			brineNorGraph3.BottomAxis.Origin = origin;
			brineNorGraph3.BottomAxis.Extent = origin + extent;
			brineNorGraph3.Invalidate();

			brineNorGraph4.BottomAxis.Origin = origin;
			brineNorGraph4.BottomAxis.Extent = origin + extent;
			brineNorGraph4.Invalidate();

			brineNorGraph5.BottomAxis.Origin = origin;
			brineNorGraph5.BottomAxis.Extent = origin + extent;
			brineNorGraph5.Invalidate();

			brineNorGraph6.BottomAxis.Origin = origin;
			brineNorGraph6.BottomAxis.Extent = origin + extent;
			brineNorGraph6.Invalidate();
		}

		/// <summary>
		/// Halves the window width about its center, never below the fixed floor, and sets ticks at
		/// a fifth of the new width. Example: window 10 to 11 becomes 10.25 to 10.75 with ticks
		/// every 0.1.
		/// </summary>
		private void pictureExpand_Click(object sender, EventArgs e)
		{
			if (CaseList.Count == 0) return;
			double extent = brineNorGraph1.BottomAxis.Extent - brineNorGraph1.BottomAxis.Origin;
			double center = (brineNorGraph1.BottomAxis.Origin + brineNorGraph1.BottomAxis.Extent) / 2.0;
			extent /= 2.0;
			if (extent < 0.0001773049645390071)
				extent = 0.0001773049645390071;
			brineNorGraph1.BottomAxis.Origin = center - extent/2.0;
			brineNorGraph1.BottomAxis.Extent = center + extent/2.0;
			brineNorGraph1.BottomAxis.Inc = extent/5.0;
			brineNorGraph1.Invalidate();

			brineNorGraph2.BottomAxis.Origin = center - extent/2.0;
			brineNorGraph2.BottomAxis.Extent = center + extent/2.0;
			brineNorGraph2.BottomAxis.Inc = extent/5.0;
			brineNorGraph2.Invalidate();

			brineNorGraph3.BottomAxis.Origin = center - extent/2.0;
			brineNorGraph3.BottomAxis.Extent = center + extent/2.0;
			brineNorGraph3.BottomAxis.Inc = extent/5.0;
			brineNorGraph3.Invalidate();

			brineNorGraph4.BottomAxis.Origin = center - extent/2.0;
			brineNorGraph4.BottomAxis.Extent = center + extent/2.0;
			brineNorGraph4.BottomAxis.Inc = extent/5.0;
			brineNorGraph4.Invalidate();

			brineNorGraph5.BottomAxis.Origin = center - extent/2.0;
			brineNorGraph5.BottomAxis.Extent = center + extent/2.0;
			brineNorGraph5.BottomAxis.Inc = extent/5.0;
			brineNorGraph5.Invalidate();

			brineNorGraph6.BottomAxis.Origin = center - extent/2.0;
			brineNorGraph6.BottomAxis.Extent = center + extent/2.0;
			brineNorGraph6.BottomAxis.Inc = extent/5.0;
			brineNorGraph6.Invalidate();
		}

		/// <summary>
		/// Doubles the window width about its center, capped at the whole time span, then shifts it
		/// to stay inside the data. Example: data 0 to 10 and window 8 to 10 give width 4 and 7 to
		/// 11, past the end, so the window becomes 6 to 10.
		/// </summary>
		private void pictureContract_Click(object sender, EventArgs e)
		{
			if (CaseList.Count == 0) return;
			double extent = brineNorGraph1.BottomAxis.Extent - brineNorGraph1.BottomAxis.Origin;
			double center = (brineNorGraph1.BottomAxis.Origin + brineNorGraph1.BottomAxis.Extent) / 2.0;
			double maxExtent;
			double origin, max;
		
			maxExtent = CaseList[0].GetDataSeries(0).MaxValue - CaseList[0].GetDataSeries(0).MinValue;
			extent *= 2.0;
			if (extent > maxExtent)
				extent = maxExtent;
			origin = center - extent / 2.0;
			max = center + extent / 2.0;
			if (origin < CaseList[0].GetDataSeries(0).MinValue)
			{
				origin = CaseList[0].GetDataSeries(0).MinValue;
				max = origin + extent;
			}
			else if (max > CaseList[0].GetDataSeries(0).MaxValue)
			{
				max = CaseList[0].GetDataSeries(0).MaxValue;
				origin = max - extent;
			}
			brineNorGraph1.BottomAxis.Origin = origin;
			brineNorGraph1.BottomAxis.Extent = max;
			brineNorGraph1.BottomAxis.Inc = extent/5.0;
			brineNorGraph1.Invalidate();

			brineNorGraph2.BottomAxis.Origin = origin;
			brineNorGraph2.BottomAxis.Extent = max;
			brineNorGraph2.BottomAxis.Inc = extent/5.0;
			brineNorGraph2.Invalidate();

			brineNorGraph3.BottomAxis.Origin = origin;
			brineNorGraph3.BottomAxis.Extent = max;
			brineNorGraph3.BottomAxis.Inc = extent/5.0;
			brineNorGraph3.Invalidate();

			brineNorGraph4.BottomAxis.Origin = origin;
			brineNorGraph4.BottomAxis.Extent = max;
			brineNorGraph4.BottomAxis.Inc = extent/5.0;
			brineNorGraph4.Invalidate();

			brineNorGraph5.BottomAxis.Origin = origin;
			brineNorGraph5.BottomAxis.Extent = max;
			brineNorGraph5.BottomAxis.Inc = extent/5.0;
			brineNorGraph5.Invalidate();

			brineNorGraph6.BottomAxis.Origin = origin;
			brineNorGraph6.BottomAxis.Extent = max;
			brineNorGraph6.BottomAxis.Inc = extent/5.0;
			brineNorGraph6.Invalidate();
		}

		/// <summary>
		/// Moves the window one width later, stopping at the last sample, keeping the width.
		/// </summary>
		private void picturePageRight_Click(object sender, EventArgs e)
		{
			if (CaseList.Count == 0) return;
			double extent = brineNorGraph1.BottomAxis.Extent - brineNorGraph1.BottomAxis.Origin;
			double max = brineNorGraph1.BottomAxis.Extent + extent;
			if (max > CaseList[0].GetDataSeries(0).MaxValue)
				max = CaseList[0].GetDataSeries(0).MaxValue;
			brineNorGraph1.BottomAxis.Origin = max - extent;
			brineNorGraph1.BottomAxis.Extent = max;
			brineNorGraph1.Invalidate();

			brineNorGraph2.BottomAxis.Origin = max - extent;
			brineNorGraph2.BottomAxis.Extent = max;
			brineNorGraph2.Invalidate();

			brineNorGraph3.BottomAxis.Origin = max - extent;
			brineNorGraph3.BottomAxis.Extent = max;
			brineNorGraph3.Invalidate();

			brineNorGraph4.BottomAxis.Origin = max - extent;
			brineNorGraph4.BottomAxis.Extent = max;
			brineNorGraph4.Invalidate();

			brineNorGraph5.BottomAxis.Origin = max - extent;
			brineNorGraph5.BottomAxis.Extent = max;
			brineNorGraph5.Invalidate();

			brineNorGraph6.BottomAxis.Origin = max - extent;
			brineNorGraph6.BottomAxis.Extent = max;
			brineNorGraph6.Invalidate();
		}

		/// <summary>
		/// Moves the window so it ends at the last sample, keeping its width.
		/// </summary>
		private void pictureEnd_Click(object sender, EventArgs e)
		{
			if (CaseList.Count == 0) return;
			double extent = brineNorGraph1.BottomAxis.Extent - brineNorGraph1.BottomAxis.Origin;
			brineNorGraph1.BottomAxis.Extent = CaseList[0].GetDataSeries(0).MaxValue;
			brineNorGraph1.BottomAxis.Origin = brineNorGraph1.BottomAxis.Extent - extent;
			brineNorGraph1.Invalidate();

			brineNorGraph2.BottomAxis.Extent = CaseList[0].GetDataSeries(0).MaxValue;
			brineNorGraph2.BottomAxis.Origin = brineNorGraph2.BottomAxis.Extent - extent;
			brineNorGraph2.Invalidate();

			brineNorGraph3.BottomAxis.Extent = CaseList[0].GetDataSeries(0).MaxValue;
			brineNorGraph3.BottomAxis.Origin = brineNorGraph3.BottomAxis.Extent - extent;
			brineNorGraph3.Invalidate();

			brineNorGraph4.BottomAxis.Extent = CaseList[0].GetDataSeries(0).MaxValue;
			brineNorGraph4.BottomAxis.Origin = brineNorGraph4.BottomAxis.Extent - extent;
			brineNorGraph4.Invalidate();

			brineNorGraph5.BottomAxis.Extent = CaseList[0].GetDataSeries(0).MaxValue;
			brineNorGraph5.BottomAxis.Origin = brineNorGraph5.BottomAxis.Extent - extent;
			brineNorGraph5.Invalidate();

			brineNorGraph6.BottomAxis.Extent = CaseList[0].GetDataSeries(0).MaxValue;
			brineNorGraph6.BottomAxis.Origin = brineNorGraph6.BottomAxis.Extent - extent;
			brineNorGraph6.Invalidate();
		}

		/// <summary>
		/// Redraws each pod's reference line at one level: the level typed for its channel, clamped
		/// into the reference series' valid range, or the saved desaturation value for PULSEOX
		/// pods. Only valid points change. Each pod's statistics are then recomputed and copied
		/// into its channel, and the graph with the pod's index is repainted. Example: a typed 150
		/// reads back from GetRefLevel as 0 before the clamp.
		/// </summary>
		private void buttonUpdateReference_Click(System.Object sender, System.EventArgs e)
		{
			CCaseFile caseFile = GetCurrentCase();
			string tempstring;
			double checkvalue;
			
			if (caseFile == null) return;
			
			// Pod 0's level comes from the box of its channel number, not of its pod index.
			tempstring = GetRefLevel(caseFile.GetPodNum(0)-1);
			
			checkvalue = Utilities.ToDouble(tempstring, -1.0);
			if(checkvalue > 100)
			{
				checkvalue = 0;
			}
			
			int i;
			CDataSeries refLine;
			
			double refValue;
			// Get the desat value from the options, we'll need it for
			// setting the desat reference level in the case file channels
			COptions savedOptions = new COptions();
			double desat_value;
			desat_value = savedOptions.GetDesatVal();
			
			if (m_TotalGraphs >= 1)
			{
				refLine = caseFile.GetDataSeries(1);
				// The clamp raises a -1 fallback to MinValid when that is higher, and caps large
				// values at MaxValid.
				refValue = Math.Max(checkvalue, refLine.MinValid);
				refValue = Math.Min(refValue, refLine.MaxValid);
				// again if it's a SpO2 region the reference value is set to the desat val
				if (caseFile.GetPodID(0) ==  PULSEOX)
				{
					refValue = desat_value;	
				}
				// Only points holding valid data get the level; invalid points keep their values.
				for (i = 0; i < refLine.DataCount; i++)
				{
					if (refLine.IsValidData(i))
					{
						refLine.SetValue(i, refValue);
					}
				}
				UpdateChannel1Stats(caseFile);
				SetupChannel(m_ChannelNum[0]);
				brineNorGraph1.Invalidate();
			}
			
			if (m_TotalGraphs >= 2)
			{
				
				tempstring = GetRefLevel(caseFile.GetPodNum(1)-1);
				
				checkvalue = Utilities.ToDouble(tempstring, -1.0);
				if(checkvalue > 100)
				{
					checkvalue = 0;
				}
				
				// Pod 1's reference line is series 4; pods 2 to 5 use series 7, 10, 13 and 16.
				refLine = caseFile.GetDataSeries(4);
				refValue = Math.Max(checkvalue, refLine.MinValid);
				refValue = Math.Min(refValue, refLine.MaxValid);
				// again if it's a SpO2 region the reference value is set to the desat val
				if (caseFile.GetPodID(1) ==  PULSEOX)
				{
					refValue = desat_value;	
				}
				for (i = 0; i < refLine.DataCount; i++)
				{
					if (refLine.IsValidData(i))
					{
						refLine.SetValue(i, refValue);
					}
				}
				UpdateChannel2Stats(caseFile);
				SetupChannel(m_ChannelNum[1]);
				brineNorGraph2.Invalidate();
			}

			if (m_TotalGraphs >= 3)
			{
				tempstring = GetRefLevel(caseFile.GetPodNum(2)-1);
				
				checkvalue = Utilities.ToDouble(tempstring, -1.0);
				if(checkvalue > 100)
				{
					checkvalue = 0;
				}
				
				refLine = caseFile.GetDataSeries(7);
				refValue = Math.Max(checkvalue, refLine.MinValid);
				refValue = Math.Min(refValue, refLine.MaxValid);
				// again if it's a SpO2 region the reference value is set to the desat val
				if (caseFile.GetPodID(2) ==  PULSEOX)
				{
					refValue = desat_value;	
				}
				for (i = 0; i < refLine.DataCount; i++)
				{
					if (refLine.IsValidData(i))
					{
						refLine.SetValue(i, refValue);
					}
				}
				UpdateChannel3Stats(caseFile);
				SetupChannel(m_ChannelNum[2]);
				brineNorGraph3.Invalidate();
			}

			if (m_TotalGraphs >= 4)
			{
				tempstring = GetRefLevel(caseFile.GetPodNum(3)-1);
				
				checkvalue = Utilities.ToDouble(tempstring, -1.0);
				if(checkvalue > 100)
				{
					checkvalue = 0;
				}
				
				refLine = caseFile.GetDataSeries(10);
				refValue = Math.Max(checkvalue, refLine.MinValid);
				refValue = Math.Min(refValue, refLine.MaxValid);
				// again if it's a SpO2 region the reference value is set to the desat val
				if (caseFile.GetPodID(3) ==  PULSEOX)
				{
					refValue = desat_value;	
				}
				for (i = 0; i < refLine.DataCount; i++)
				{
					if (refLine.IsValidData(i))
					{
						refLine.SetValue(i, refValue);
					}
				}
				UpdateChannel4Stats(caseFile);
				SetupChannel(m_ChannelNum[3]);
				brineNorGraph4.Invalidate();
			}
			
			if (m_TotalGraphs >= 5)
			{
				tempstring = GetRefLevel(caseFile.GetPodNum(4)-1);
				
				checkvalue = Utilities.ToDouble(tempstring, -1.0);
				if(checkvalue > 100)
				{
					checkvalue = 0;
				}
				
				refLine = caseFile.GetDataSeries(13);
				refValue = Math.Max(checkvalue, refLine.MinValid);
				refValue = Math.Min(refValue, refLine.MaxValid);
				// again if it's a SpO2 region the reference value is set to the desat val
				if (caseFile.GetPodID(4) ==  PULSEOX)
				{
					refValue = desat_value;	
				}
				for (i = 0; i < refLine.DataCount; i++)
				{
					if (refLine.IsValidData(i))
					{
						refLine.SetValue(i, refValue);
					}
				}
				UpdateChannel5Stats(caseFile);
				SetupChannel(m_ChannelNum[4]);
				brineNorGraph5.Invalidate();
			}

			if (m_TotalGraphs >= 6)
			{
				tempstring = GetRefLevel(caseFile.GetPodNum(5)-1);
				
				checkvalue = Utilities.ToDouble(tempstring, -1.0);
				if(checkvalue > 100)
				{
					checkvalue = 0;
				} 
				
				refLine = caseFile.GetDataSeries(16);
				refValue = Math.Max(checkvalue, refLine.MinValid);
				refValue = Math.Min(refValue, refLine.MaxValid);
				// again if it's a SpO2 region the reference value is set to the desat val
				if (caseFile.GetPodID(5) ==  PULSEOX)
				{
					refValue = desat_value;	
				}
				for (i = 0; i < refLine.DataCount; i++)
				{
					if (refLine.IsValidData(i))
					{
						refLine.SetValue(i, refValue);
					}
				}
				UpdateChannel6Stats(caseFile);
				SetupChannel(m_ChannelNum[5]);
				brineNorGraph6.Invalidate();
			}
		}
		// sets desat of desat region
		private void UpdateDesat()
		{
			CDataSeries refLine;
			// Walks the reference series 1, 4, 7 and so on, one per pod, and sets every valid
			// point on each PULSEOX pod's line to the saved desaturation value.
			int series = 1;
			CCaseFile caseFile = GetCurrentCase();
			
			double desatval = Params.GetDesatVal();
			
			for(int i = 0; i < caseFile.NumberOfPods; i++)
			{
				// Stops when the case has no reference series for this pod.
				if(caseFile.GetDataSeriesCount() <= series)
					break;
				refLine = caseFile.GetDataSeries(series);
				if(caseFile.GetPodID(i) == PULSEOX)
				{
					for (int j = 0; j < refLine.DataCount; j++)
					{
						if(refLine.IsValidData(j))
						{
							refLine.SetValue(j, desatval);
						}
					}	
				}
				series = series+3;
			}
		}
		
		private void SetGraphTitle()
		{
			// Rebuilds the titles: each graph's GraphVisibility title followed by the channels
			// drawn on it. The prefix is the channel-1 heading minus its last two characters, so
			// that heading must be at least two characters long. Example: pods on channels 1 and 3
			// both on graph 2 add the prefix plus 1 and the prefix plus 3 to graph 2's title.
			GraphVisibility graphVisibility = new GraphVisibility();
			string[] graphtitle = new string[MAX_CHAN];
			graphtitle[0] = graphVisibility.GetGraphATitle();
			graphtitle[1] = graphVisibility.GetGraphBTitle();
			graphtitle[2] = graphVisibility.GetGraphCTitle();
			graphtitle[3] = graphVisibility.GetGraphDTitle();
			graphtitle[4] = graphVisibility.GetGraphETitle();
			graphtitle[5] = graphVisibility.GetGraphFTitle();
			CCaseFile currentcase = GetCurrentCase();
			string channelPrefix;
			channelPrefix = labelChannel1Title.Text;
			channelPrefix = channelPrefix.Substring(0, channelPrefix.Count()-2);
			int graphNum;
			// chnages graph title based on the channels that are added to that graphs
			for(int I = 0; I < currentcase.NumberOfPods; I++)
			{
				// Graph numbers are 1-based; a pod whose number is 0 or less adds nothing.
				graphNum = currentcase.GetChanGraph(I);
				if(graphNum > 0)
				{
					graphtitle[graphNum-1]=graphtitle[graphNum-1]+" "+channelPrefix+Convert.ToString(currentcase.GetPodNum(I));
				}
			}
			
			brineNorGraph1.TitleText = graphtitle[0];
			brineNorGraph2.TitleText = graphtitle[1];
			brineNorGraph3.TitleText = graphtitle[2];
			brineNorGraph4.TitleText = graphtitle[3];
			brineNorGraph5.TitleText = graphtitle[4];
			brineNorGraph6.TitleText = graphtitle[5];
		}
		
		/// <summary>
		/// Lets the user move pods between graphs. The dialog is seeded per channel slot with its
		/// current graph, and podnum maps each channel slot back to its pod index. After OK, each
		/// channel given a graph from 1 to 6 is assigned to it, then titles, graphs and channel
		/// flags are rebuilt.
		/// </summary>
		private void buttonChan1_Click(object sender, EventArgs e)
		{
			if (CaseList.Count == 0) return;
			
			// get the current case
			CCaseFile caseFile = GetCurrentCase();
			
			ChannelSelect channelSelect = new ChannelSelect();
			int graphNum = 0;
			// create new array, indexed by graph values containg appropriate pod chan num
			int [] podnum = new int[MAX_CHAN];
			// Channel slots with no pod keep pod index 0.
			System.Array.Clear(podnum, 0, MAX_CHAN);
			for(int i = 0; i < caseFile.NumberOfPods; i++)
			{
				channelSelect.SetGraphValue(((caseFile.GetPodNum(i))-1), caseFile.GetChanGraph(i));
				podnum[((caseFile.GetPodNum(i))-1)]=i;
			}
			// use output values to set the graph the the pod is going to
			if(channelSelect.ShowDialog() == DialogResult.OK)
			{
				for(int I = 0; I < MAX_CHAN; I++)
				{
					graphNum = channelSelect.GetGraphValue(I);
					if(graphNum > 0 && graphNum < 7)
					{
						caseFile.SetChanGraph(graphNum,(podnum[I]));
						
					}
				}
				
				
				SetGraphTitle();
				OptionsChangedTriggered(Options);
				UpdateGraphVis();
			}
		}
		
		
		
		private void buttonGraphs_Click(object sender, EventArgs e)
		{
			// Seeds the visibility dialog with the current graph states. After OK it stores the
			// choices in GraphVis, keeps every channel's controls visible while setting its flag,
			// and re-lays out the graphs.
			GraphVisibility graphVisibility = new GraphVisibility();
			
			graphVisibility.SetGraphAVis(brineNorGraph1.Visible);
			graphVisibility.SetGraphBVis(brineNorGraph2.Visible);
			graphVisibility.SetGraphCVis(brineNorGraph3.Visible);	
			graphVisibility.SetGraphDVis(brineNorGraph4.Visible);
			graphVisibility.SetGraphEVis(brineNorGraph5.Visible);
			graphVisibility.SetGraphFVis(brineNorGraph6.Visible);
			
			if(graphVisibility.ShowDialog() == DialogResult.OK)
			{
				GraphVis[0]=graphVisibility.GetGraphAVis();
				GraphVis[1]=graphVisibility.GetGraphBVis();
				GraphVis[2]=graphVisibility.GetGraphCVis();
				GraphVis[3]=graphVisibility.GetGraphDVis();
				GraphVis[4]=graphVisibility.GetGraphEVis();
				GraphVis[5]=graphVisibility.GetGraphFVis();
				for(int I = 0; I<MAX_CHAN; I++)
				{
					ShowChannel(I+1, true, GraphVis[I]);
				}
				UpdateGraphs(false);
			}
		}
		
		private void UnivReport_Resize(object sender, System.EventArgs e)
		{
			// Re-lays out the graphs for the new size with the current flags.
			UpdateGraphs(false);
		}


		private void editReferenceLevel1_TextChanged(object sender, EventArgs e)
		{
			// Stores a typed reference level for the pod on channel 1, with -1 as the integer
			// conversion fallback. Nothing happens while m_IgnoreEditEvents is set.
			if (m_IgnoreEditEvents) return;
			
			CCaseFile caseFile = GetCurrentCase();
			// Maps the box's channel number to a pod index. When no pod has that number,
			// GetPodIndex returns -1.
			int pod = GetPodIndex(1);
			if(pod < 0)
				return;
			if (caseFile != null)
			{
				caseFile.SetUserRefLevel(pod, Utilities.ToInt32(((TextBox)sender).Text, -1));
			}
		}

		/// <summary>
		/// Same as the channel 1 handler for channel 2; channels 3 to 6 follow the same pattern.
		/// </summary>
		private void editReferenceLevel2_TextChanged(object sender, EventArgs e)
		{
			if (m_IgnoreEditEvents) return;
			
			CCaseFile caseFile = GetCurrentCase();
			int pod = GetPodIndex(2);
			if(pod<0)
				return;
			if (caseFile != null)
			{
				caseFile.SetUserRefLevel(pod, Utilities.ToInt32(((TextBox)sender).Text, -1));
			}
		}
		
		private void editReferenceLevel3_TextChanged(object sender, EventArgs e)
		{
			if (m_IgnoreEditEvents) return;
			
			CCaseFile caseFile = GetCurrentCase();
			int pod = GetPodIndex(3);
			if(pod<0)
				return;
			if (caseFile != null)
			{
				caseFile.SetUserRefLevel(pod, Utilities.ToInt32(((TextBox)sender).Text, -1));
			}
		}

		private void editReferenceLevel4_TextChanged(object sender, EventArgs e)
		{
			if (m_IgnoreEditEvents) return;
			
			CCaseFile caseFile = GetCurrentCase();
			int pod = GetPodIndex(4);
			if(pod < 0)
				return;
			if (caseFile != null)
			{
				caseFile.SetUserRefLevel(pod, Utilities.ToInt32(((TextBox)sender).Text, -1));
			}
		}
		
		private void editReferenceLevel5_TextChanged(object sender, EventArgs e)
		{
			if (m_IgnoreEditEvents) return;
			
			CCaseFile caseFile = GetCurrentCase();
			int pod = GetPodIndex(5);
			if(pod < 0)
				return;
			if (caseFile != null)
			{
				caseFile.SetUserRefLevel(pod, Utilities.ToInt32(((TextBox)sender).Text, -1));
			}
		}
		
		private void editReferenceLevel6_TextChanged(object sender, EventArgs e)
		{
			if (m_IgnoreEditEvents) return;
			
			CCaseFile caseFile = GetCurrentCase();
			int pod = GetPodIndex(6);
			if(pod < 0)
				return;
			if (caseFile != null)
			{
				caseFile.SetUserRefLevel(pod, Utilities.ToInt32(((TextBox)sender).Text, -1));
			}
		}
		
		private int GetPodIndex(int channel)
		{
			
			// Returns the first pod index, scanning all six slots, whose channel number matches,
			// or -1 when none does.
			int retval = -1;
			
			// get the current case
			CCaseFile caseFile = GetCurrentCase();
			
			for(int i = 0; i < MAX_CHAN; i++)
			{
				if(caseFile.GetPodNum(i) == channel)
				{
					return i;
				}
			}
			
			return retval;
		}
		
		// returns true if extra page is needed
		public bool Extendnotes()
		{
			// Same over-90-characters-or-newline test as InitialReport and PageCount, without
			// changing the note flags.
			CCaseFile currentCase = GetCurrentCase();
			if(currentCase.PatientInformation.Note1.Length > 90 || currentCase.PatientInformation.Note1.Contains("\n"))
				return true;
			if(currentCase.PatientInformation.Note2.Length > 90 || currentCase.PatientInformation.Note2.Contains("\n"))
				return true;
			return false;
		}
		
		private void ChannelVis(SpO2Stats editform, int channel)
		{
			// Shows the SpO2 form's column for a channel number.
			editform.ChanVis(true, channel);
		}
		
		private void SpO2Display(SpO2Stats editform, UnivReportStatsCalc Calc, int channel)
		{
			// Copies one calculator's seven SpO2 and pulse results into a channel's column on the
			// form; channel numbers of 0 or less are skipped.
			if(channel >0)
			{
				editform.AvgSpO2Ch(Calc.SpO2Avg, channel);
				editform.TimeBelowCh(Calc.TotLowSpO2, channel);
				editform.SingTimeCh(Calc.MaxTimeSpO2, channel);
				editform.AvgSpO2BelowCh(Calc.LowSpO2Avg, channel);
				editform.MinSpO2ValueCh(Calc.MinSpO2, channel);
				editform.LowPulseCh(Calc.MinPulse, channel);
				editform.AvgLowPulseCh(Calc.LowPulseAvg, channel);		
			}
		}
		
		private void SpO2Button_Click(object sender, EventArgs e)
		{
			// Opens the SpO2 statistics form without waiting for it: all columns are hidden first,
			// then each pod's channel column is shown and filled from that pod's calculator as
			// UpdateStats or AddCaseFile last left it. Every pod slot is filled, whatever its
			// type.
			SpO2Stats editform = new SpO2Stats();
			COptions savedOptions = new COptions();
			int desatval = savedOptions.GetDesatVal();
			editform.SetDesatVal(desatval);
			editform.Visible = true;
			for(int I = 1; I <= MAX_CHAN; I++)
			{
				editform.ChanVis(false, I);
			}
			for(int I = 0; I < MAX_CHAN; I++)
			{
				ChannelVis(editform, m_ChannelNum[I]);
				switch(I)
				{
					case 0:
						SpO2Display(editform, m_Calc1, m_ChannelNum[I]);
						break;
					case 1: SpO2Display(editform, m_Calc2, m_ChannelNum[I]);
						break;
					case 2: SpO2Display(editform, m_Calc3, m_ChannelNum[I]);
						break;
					case 3: SpO2Display(editform, m_Calc4, m_ChannelNum[I]);
						break;
					case 4: SpO2Display(editform, m_Calc5, m_ChannelNum[I]);
						break;
					case 5: SpO2Display(editform, m_Calc6, m_ChannelNum[I]);
						break;
					default:
						break;
				}
			}
		}
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container when called from Dispose(), then calls the base
			// Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Creates and lays out the controls; sizes, positions and texts come from the resources
		/// stored under each control's name through ApplyResources. The Name values set here are
		/// the strings the Controls.Find lookups elsewhere search for, so renaming a control breaks
		/// those lookups.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnivReport));
			this.brineNorGraph1 = new WelvaRio.BrineNorGraph();
			this.brineNorGraph2 = new WelvaRio.BrineNorGraph();
			this.brineNorGraph3 = new WelvaRio.BrineNorGraph();
			this.brineNorGraph4 = new WelvaRio.BrineNorGraph();
			this.panelPatient = new System.Windows.Forms.Panel();
			this.buttonEditCasePatient = new System.Windows.Forms.Button();
			this.tableLayoutPanelPatient = new System.Windows.Forms.TableLayoutPanel();
			this.labelGender = new System.Windows.Forms.Label();
			this.labelPatientID = new System.Windows.Forms.Label();
			this.labelBMI = new System.Windows.Forms.Label();
			this.labelPatientTitle = new System.Windows.Forms.Label();
			this.labelWeight = new System.Windows.Forms.Label();
			this.labelHeight = new System.Windows.Forms.Label();
			this.labelPhysician = new System.Windows.Forms.Label();
			this.labelAgeTitle = new System.Windows.Forms.Label();
			this.labelGenderTitle = new System.Windows.Forms.Label();
			this.labelNote1Title = new System.Windows.Forms.Label();
			this.labelAge = new System.Windows.Forms.Label();
			this.labelNote2 = new System.Windows.Forms.Label();
			this.labelNote1 = new System.Windows.Forms.Label();
			this.labelPatient = new System.Windows.Forms.Label();
			this.labelDateofBirth = new System.Windows.Forms.Label();
			this.labelPhysicianTitle = new System.Windows.Forms.Label();
			this.labelHeightTitle = new System.Windows.Forms.Label();
			this.labelWeightTitle = new System.Windows.Forms.Label();
			this.labelBMITitle = new System.Windows.Forms.Label();
			this.labelDateOfBirthTitle = new System.Windows.Forms.Label();
			this.labelPatientIDTitle = new System.Windows.Forms.Label();
			this.labelNote2Title = new System.Windows.Forms.Label();
			this.labelDuration = new System.Windows.Forms.Label();
			this.labelTimeDur = new System.Windows.Forms.Label();
			this.brineNorGraph5 = new WelvaRio.BrineNorGraph();
			this.brineNorGraph6 = new WelvaRio.BrineNorGraph();
			this.labelChannel4Title = new System.Windows.Forms.Label();
			this.editChannel4Pre = new System.Windows.Forms.TextBox();
			this.editChannel4Post = new System.Windows.Forms.TextBox();
			this.pictureHome = new System.Windows.Forms.PictureBox();
			this.picturePageLeft = new System.Windows.Forms.PictureBox();
			this.picturePageRight = new System.Windows.Forms.PictureBox();
			this.pictureEnd = new System.Windows.Forms.PictureBox();
			this.pictureExpand = new System.Windows.Forms.PictureBox();
			this.pictureContract = new System.Windows.Forms.PictureBox();
			this.labelPreopBaselineTitle = new System.Windows.Forms.Label();
			this.labelPostopBaselineTitle = new System.Windows.Forms.Label();
			this.labelUnderReferenceTitle = new System.Windows.Forms.Label();
			this.labelChannel1Title = new System.Windows.Forms.Label();
			this.labelChannel2Title = new System.Windows.Forms.Label();
			this.labelChannel3Title = new System.Windows.Forms.Label();
			this.labelChannel1Time = new System.Windows.Forms.Label();
			this.labelChannel2Time = new System.Windows.Forms.Label();
			this.labelChannel3Time = new System.Windows.Forms.Label();
			this.labelChannel4Time = new System.Windows.Forms.Label();
			this.labelReferenceLevel = new System.Windows.Forms.Label();
			this.editReferenceLevel1 = new System.Windows.Forms.TextBox();
			this.buttonUpdateReference = new System.Windows.Forms.Button();
			this.checkFirstIndication = new System.Windows.Forms.CheckBox();
			this.pictureLegend = new System.Windows.Forms.PictureBox();
			this.editChannel1Pre = new System.Windows.Forms.TextBox();
			this.editChannel2Pre = new System.Windows.Forms.TextBox();
			this.editChannel3Pre = new System.Windows.Forms.TextBox();
			this.buttonResetBaseline = new System.Windows.Forms.Button();
			this.editChannel1Post = new System.Windows.Forms.TextBox();
			this.editChannel2Post = new System.Windows.Forms.TextBox();
			this.editChannel3Post = new System.Windows.Forms.TextBox();
			this.editReferenceLevel2 = new System.Windows.Forms.TextBox();
			this.editReferenceLevel3 = new System.Windows.Forms.TextBox();
			this.editReferenceLevel4 = new System.Windows.Forms.TextBox();
			this.OximeterBaseline = new System.Windows.Forms.Label();
			this.labelChannel1BL = new System.Windows.Forms.Label();
			this.labelChannel2BL = new System.Windows.Forms.Label();
			this.labelChannel3BL = new System.Windows.Forms.Label();
			this.labelChannel4BL = new System.Windows.Forms.Label();
			this.labelChannel6Title = new System.Windows.Forms.Label();
			this.editChannel6Pre = new System.Windows.Forms.TextBox();
			this.editChannel6Post = new System.Windows.Forms.TextBox();
			this.labelChannel5Title = new System.Windows.Forms.Label();
			this.labelChannel5Time = new System.Windows.Forms.Label();
			this.labelChannel6Time = new System.Windows.Forms.Label();
			this.editChannel5Pre = new System.Windows.Forms.TextBox();
			this.editChannel5Post = new System.Windows.Forms.TextBox();
			this.editReferenceLevel5 = new System.Windows.Forms.TextBox();
			this.editReferenceLevel6 = new System.Windows.Forms.TextBox();
			this.labelChannel5BL = new System.Windows.Forms.Label();
			this.labelChannel6BL = new System.Windows.Forms.Label();
			this.panelStatistics = new System.Windows.Forms.Panel();
			this.Ch6Location = new System.Windows.Forms.Label();
			this.Ch5Location = new System.Windows.Forms.Label();
			this.Ch4Location = new System.Windows.Forms.Label();
			this.Ch3Location = new System.Windows.Forms.Label();
			this.Ch2Location = new System.Windows.Forms.Label();
			this.Ch1Location = new System.Windows.Forms.Label();
			this.labelChannelNames = new System.Windows.Forms.Label();
			this.buttonChan1 = new System.Windows.Forms.Button();
			this.SpO2Button = new System.Windows.Forms.Button();
			this.buttonGraphs = new System.Windows.Forms.Button();
			this.panelPatient.SuspendLayout();
			this.tableLayoutPanelPatient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureHome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picturePageLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picturePageRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureExpand)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureContract)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLegend)).BeginInit();
			this.panelStatistics.SuspendLayout();
			this.SuspendLayout();
			// 
			// brineNorGraph1
			// 
			resources.ApplyResources(this.brineNorGraph1, "brineNorGraph1");
			this.brineNorGraph1.BackColor = System.Drawing.Color.White;
			this.brineNorGraph1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.brineNorGraph1.MajorGrid = false;
			this.brineNorGraph1.MinorGrid = false;
			this.brineNorGraph1.Name = "brineNorGraph1";
			this.brineNorGraph1.TitleLabel = true;
			this.brineNorGraph1.TitleText = "Channel 1";
			// 
			// brineNorGraph2
			// 
			resources.ApplyResources(this.brineNorGraph2, "brineNorGraph2");
			this.brineNorGraph2.BackColor = System.Drawing.Color.White;
			this.brineNorGraph2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.brineNorGraph2.MajorGrid = false;
			this.brineNorGraph2.MinorGrid = false;
			this.brineNorGraph2.Name = "brineNorGraph2";
			this.brineNorGraph2.TitleLabel = true;
			this.brineNorGraph2.TitleText = "Channel 2";
			// 
			// brineNorGraph3
			// 
			resources.ApplyResources(this.brineNorGraph3, "brineNorGraph3");
			this.brineNorGraph3.BackColor = System.Drawing.Color.White;
			this.brineNorGraph3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.brineNorGraph3.MajorGrid = false;
			this.brineNorGraph3.MinorGrid = false;
			this.brineNorGraph3.Name = "brineNorGraph3";
			this.brineNorGraph3.TitleLabel = true;
			this.brineNorGraph3.TitleText = "Channel 3";
			// 
			// brineNorGraph4
			// 
			resources.ApplyResources(this.brineNorGraph4, "brineNorGraph4");
			this.brineNorGraph4.BackColor = System.Drawing.Color.White;
			this.brineNorGraph4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.brineNorGraph4.MajorGrid = false;
			this.brineNorGraph4.MinorGrid = false;
			this.brineNorGraph4.Name = "brineNorGraph4";
			this.brineNorGraph4.TitleLabel = true;
			this.brineNorGraph4.TitleText = "Channel 4";
			// 
			// panelPatient
			// 
			resources.ApplyResources(this.panelPatient, "panelPatient");
			this.panelPatient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelPatient.Controls.Add(this.buttonEditCasePatient);
			this.panelPatient.Controls.Add(this.tableLayoutPanelPatient);
			this.panelPatient.Name = "panelPatient";
			// 
			// buttonEditCasePatient
			// 
			resources.ApplyResources(this.buttonEditCasePatient, "buttonEditCasePatient");
			this.buttonEditCasePatient.Name = "buttonEditCasePatient";
			this.buttonEditCasePatient.UseVisualStyleBackColor = true;
			this.buttonEditCasePatient.Click += new System.EventHandler(this.buttonEditCasePatient_Click);
			// 
			// tableLayoutPanelPatient
			// 
			resources.ApplyResources(this.tableLayoutPanelPatient, "tableLayoutPanelPatient");
			this.tableLayoutPanelPatient.Controls.Add(this.labelGender, 3, 3);
			this.tableLayoutPanelPatient.Controls.Add(this.labelPatientID, 7, 3);
			this.tableLayoutPanelPatient.Controls.Add(this.labelBMI, 5, 3);
			this.tableLayoutPanelPatient.Controls.Add(this.labelPatientTitle, 0, 1);
			this.tableLayoutPanelPatient.Controls.Add(this.labelWeight, 7, 2);
			this.tableLayoutPanelPatient.Controls.Add(this.labelHeight, 5, 2);
			this.tableLayoutPanelPatient.Controls.Add(this.labelPhysician, 1, 2);
			this.tableLayoutPanelPatient.Controls.Add(this.labelAgeTitle, 2, 2);
			this.tableLayoutPanelPatient.Controls.Add(this.labelGenderTitle, 2, 3);
			this.tableLayoutPanelPatient.Controls.Add(this.labelNote1Title, 0, 4);
			this.tableLayoutPanelPatient.Controls.Add(this.labelAge, 3, 2);
			this.tableLayoutPanelPatient.Controls.Add(this.labelNote2, 1, 5);
			this.tableLayoutPanelPatient.Controls.Add(this.labelNote1, 1, 4);
			this.tableLayoutPanelPatient.Controls.Add(this.labelPatient, 1, 1);
			this.tableLayoutPanelPatient.Controls.Add(this.labelDateofBirth, 1, 3);
			this.tableLayoutPanelPatient.Controls.Add(this.labelPhysicianTitle, 0, 2);
			this.tableLayoutPanelPatient.Controls.Add(this.labelHeightTitle, 4, 2);
			this.tableLayoutPanelPatient.Controls.Add(this.labelWeightTitle, 6, 2);
			this.tableLayoutPanelPatient.Controls.Add(this.labelBMITitle, 4, 3);
			this.tableLayoutPanelPatient.Controls.Add(this.labelDateOfBirthTitle, 0, 3);
			this.tableLayoutPanelPatient.Controls.Add(this.labelPatientIDTitle, 6, 3);
			this.tableLayoutPanelPatient.Controls.Add(this.labelNote2Title, 0, 5);
			this.tableLayoutPanelPatient.Controls.Add(this.labelDuration, 1, 0);
			this.tableLayoutPanelPatient.Controls.Add(this.labelTimeDur, 0, 0);
			this.tableLayoutPanelPatient.Name = "tableLayoutPanelPatient";
			// 
			// labelGender
			// 
			resources.ApplyResources(this.labelGender, "labelGender");
			this.labelGender.Name = "labelGender";
			// 
			// labelPatientID
			// 
			resources.ApplyResources(this.labelPatientID, "labelPatientID");
			this.labelPatientID.Name = "labelPatientID";
			// 
			// labelBMI
			// 
			resources.ApplyResources(this.labelBMI, "labelBMI");
			this.labelBMI.Name = "labelBMI";
			// 
			// labelPatientTitle
			// 
			resources.ApplyResources(this.labelPatientTitle, "labelPatientTitle");
			this.labelPatientTitle.Name = "labelPatientTitle";
			// 
			// labelWeight
			// 
			resources.ApplyResources(this.labelWeight, "labelWeight");
			this.labelWeight.Name = "labelWeight";
			// 
			// labelHeight
			// 
			resources.ApplyResources(this.labelHeight, "labelHeight");
			this.labelHeight.MinimumSize = new System.Drawing.Size(45, 0);
			this.labelHeight.Name = "labelHeight";
			// 
			// labelPhysician
			// 
			resources.ApplyResources(this.labelPhysician, "labelPhysician");
			this.labelPhysician.MinimumSize = new System.Drawing.Size(170, 0);
			this.labelPhysician.Name = "labelPhysician";
			// 
			// labelAgeTitle
			// 
			resources.ApplyResources(this.labelAgeTitle, "labelAgeTitle");
			this.labelAgeTitle.Name = "labelAgeTitle";
			// 
			// labelGenderTitle
			// 
			resources.ApplyResources(this.labelGenderTitle, "labelGenderTitle");
			this.labelGenderTitle.Name = "labelGenderTitle";
			// 
			// labelNote1Title
			// 
			resources.ApplyResources(this.labelNote1Title, "labelNote1Title");
			this.labelNote1Title.Name = "labelNote1Title";
			// 
			// labelAge
			// 
			resources.ApplyResources(this.labelAge, "labelAge");
			this.labelAge.MinimumSize = new System.Drawing.Size(60, 0);
			this.labelAge.Name = "labelAge";
			// 
			// labelNote2
			// 
			resources.ApplyResources(this.labelNote2, "labelNote2");
			this.tableLayoutPanelPatient.SetColumnSpan(this.labelNote2, 7);
			this.labelNote2.Name = "labelNote2";
			// 
			// labelNote1
			// 
			resources.ApplyResources(this.labelNote1, "labelNote1");
			this.tableLayoutPanelPatient.SetColumnSpan(this.labelNote1, 7);
			this.labelNote1.Name = "labelNote1";
			// 
			// labelPatient
			// 
			resources.ApplyResources(this.labelPatient, "labelPatient");
			this.tableLayoutPanelPatient.SetColumnSpan(this.labelPatient, 7);
			this.labelPatient.Name = "labelPatient";
			// 
			// labelDateofBirth
			// 
			resources.ApplyResources(this.labelDateofBirth, "labelDateofBirth");
			this.labelDateofBirth.Name = "labelDateofBirth";
			// 
			// labelPhysicianTitle
			// 
			resources.ApplyResources(this.labelPhysicianTitle, "labelPhysicianTitle");
			this.labelPhysicianTitle.Name = "labelPhysicianTitle";
			// 
			// labelHeightTitle
			// 
			resources.ApplyResources(this.labelHeightTitle, "labelHeightTitle");
			this.labelHeightTitle.Name = "labelHeightTitle";
			// 
			// labelWeightTitle
			// 
			resources.ApplyResources(this.labelWeightTitle, "labelWeightTitle");
			this.labelWeightTitle.Name = "labelWeightTitle";
			// 
			// labelBMITitle
			// 
			resources.ApplyResources(this.labelBMITitle, "labelBMITitle");
			this.labelBMITitle.Name = "labelBMITitle";
			// 
			// labelDateOfBirthTitle
			// 
			resources.ApplyResources(this.labelDateOfBirthTitle, "labelDateOfBirthTitle");
			this.labelDateOfBirthTitle.Name = "labelDateOfBirthTitle";
			// 
			// labelPatientIDTitle
			// 
			resources.ApplyResources(this.labelPatientIDTitle, "labelPatientIDTitle");
			this.labelPatientIDTitle.Name = "labelPatientIDTitle";
			// 
			// labelNote2Title
			// 
			resources.ApplyResources(this.labelNote2Title, "labelNote2Title");
			this.labelNote2Title.Name = "labelNote2Title";
			// 
			// labelDuration
			// 
			resources.ApplyResources(this.labelDuration, "labelDuration");
			this.tableLayoutPanelPatient.SetColumnSpan(this.labelDuration, 6);
			this.labelDuration.Name = "labelDuration";
			// 
			// labelTimeDur
			// 
			resources.ApplyResources(this.labelTimeDur, "labelTimeDur");
			this.labelTimeDur.Name = "labelTimeDur";
			// 
			// brineNorGraph5
			// 
			resources.ApplyResources(this.brineNorGraph5, "brineNorGraph5");
			this.brineNorGraph5.BackColor = System.Drawing.Color.White;
			this.brineNorGraph5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.brineNorGraph5.MajorGrid = false;
			this.brineNorGraph5.MinorGrid = false;
			this.brineNorGraph5.Name = "brineNorGraph5";
			this.brineNorGraph5.TitleLabel = true;
			this.brineNorGraph5.TitleText = "Channel 5";
			// 
			// brineNorGraph6
			// 
			resources.ApplyResources(this.brineNorGraph6, "brineNorGraph6");
			this.brineNorGraph6.BackColor = System.Drawing.Color.White;
			this.brineNorGraph6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.brineNorGraph6.MajorGrid = false;
			this.brineNorGraph6.MinorGrid = false;
			this.brineNorGraph6.Name = "brineNorGraph6";
			this.brineNorGraph6.TitleLabel = true;
			this.brineNorGraph6.TitleText = "Channel 6";
			// 
			// labelChannel4Title
			// 
			resources.ApplyResources(this.labelChannel4Title, "labelChannel4Title");
			this.labelChannel4Title.BackColor = System.Drawing.Color.MediumPurple;
			this.labelChannel4Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelChannel4Title.Name = "labelChannel4Title";
			// 
			// editChannel4Pre
			// 
			resources.ApplyResources(this.editChannel4Pre, "editChannel4Pre");
			this.editChannel4Pre.Name = "editChannel4Pre";
			this.editChannel4Pre.TextChanged += new System.EventHandler(this.editChannel4Pre_TextChanged);
			// 
			// editChannel4Post
			// 
			resources.ApplyResources(this.editChannel4Post, "editChannel4Post");
			this.editChannel4Post.Name = "editChannel4Post";
			this.editChannel4Post.TextChanged += new System.EventHandler(this.editChannel4Post_TextChanged);
			// 
			// pictureHome
			// 
			resources.ApplyResources(this.pictureHome, "pictureHome");
			this.pictureHome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureHome.Image = global::Universal.Properties.Resources.imageHome;
			this.pictureHome.Name = "pictureHome";
			this.pictureHome.TabStop = false;
			this.pictureHome.Click += new System.EventHandler(this.pictureHome_Click);
			// 
			// picturePageLeft
			// 
			resources.ApplyResources(this.picturePageLeft, "picturePageLeft");
			this.picturePageLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picturePageLeft.Image = global::Universal.Properties.Resources.imagePageLeft;
			this.picturePageLeft.Name = "picturePageLeft";
			this.picturePageLeft.TabStop = false;
			this.picturePageLeft.Click += new System.EventHandler(this.picturePageLeft_Click);
			// 
			// picturePageRight
			// 
			resources.ApplyResources(this.picturePageRight, "picturePageRight");
			this.picturePageRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picturePageRight.Name = "picturePageRight";
			this.picturePageRight.TabStop = false;
			this.picturePageRight.Click += new System.EventHandler(this.picturePageRight_Click);
			// 
			// pictureEnd
			// 
			resources.ApplyResources(this.pictureEnd, "pictureEnd");
			this.pictureEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureEnd.Name = "pictureEnd";
			this.pictureEnd.TabStop = false;
			this.pictureEnd.Click += new System.EventHandler(this.pictureEnd_Click);
			// 
			// pictureExpand
			// 
			resources.ApplyResources(this.pictureExpand, "pictureExpand");
			this.pictureExpand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureExpand.Image = global::Universal.Properties.Resources.imageExpand;
			this.pictureExpand.Name = "pictureExpand";
			this.pictureExpand.TabStop = false;
			this.pictureExpand.Click += new System.EventHandler(this.pictureExpand_Click);
			// 
			// pictureContract
			// 
			resources.ApplyResources(this.pictureContract, "pictureContract");
			this.pictureContract.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureContract.Image = global::Universal.Properties.Resources.imageContract;
			this.pictureContract.Name = "pictureContract";
			this.pictureContract.TabStop = false;
			this.pictureContract.Click += new System.EventHandler(this.pictureContract_Click);
			// 
			// labelPreopBaselineTitle
			// 
			resources.ApplyResources(this.labelPreopBaselineTitle, "labelPreopBaselineTitle");
			this.labelPreopBaselineTitle.Name = "labelPreopBaselineTitle";
			// 
			// labelPostopBaselineTitle
			// 
			resources.ApplyResources(this.labelPostopBaselineTitle, "labelPostopBaselineTitle");
			this.labelPostopBaselineTitle.Name = "labelPostopBaselineTitle";
			// 
			// labelUnderReferenceTitle
			// 
			resources.ApplyResources(this.labelUnderReferenceTitle, "labelUnderReferenceTitle");
			this.labelUnderReferenceTitle.Name = "labelUnderReferenceTitle";
			// 
			// labelChannel1Title
			// 
			resources.ApplyResources(this.labelChannel1Title, "labelChannel1Title");
			this.labelChannel1Title.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.labelChannel1Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelChannel1Title.Name = "labelChannel1Title";
			// 
			// labelChannel2Title
			// 
			resources.ApplyResources(this.labelChannel2Title, "labelChannel2Title");
			this.labelChannel2Title.BackColor = System.Drawing.Color.DarkOrange;
			this.labelChannel2Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelChannel2Title.Name = "labelChannel2Title";
			// 
			// labelChannel3Title
			// 
			resources.ApplyResources(this.labelChannel3Title, "labelChannel3Title");
			this.labelChannel3Title.BackColor = System.Drawing.Color.Silver;
			this.labelChannel3Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelChannel3Title.Name = "labelChannel3Title";
			// 
			// labelChannel1Time
			// 
			resources.ApplyResources(this.labelChannel1Time, "labelChannel1Time");
			this.labelChannel1Time.Name = "labelChannel1Time";
			// 
			// labelChannel2Time
			// 
			resources.ApplyResources(this.labelChannel2Time, "labelChannel2Time");
			this.labelChannel2Time.Name = "labelChannel2Time";
			// 
			// labelChannel3Time
			// 
			resources.ApplyResources(this.labelChannel3Time, "labelChannel3Time");
			this.labelChannel3Time.Name = "labelChannel3Time";
			// 
			// labelChannel4Time
			// 
			resources.ApplyResources(this.labelChannel4Time, "labelChannel4Time");
			this.labelChannel4Time.Name = "labelChannel4Time";
			// 
			// labelReferenceLevel
			// 
			resources.ApplyResources(this.labelReferenceLevel, "labelReferenceLevel");
			this.labelReferenceLevel.Name = "labelReferenceLevel";
			// 
			// editReferenceLevel1
			// 
			resources.ApplyResources(this.editReferenceLevel1, "editReferenceLevel1");
			this.editReferenceLevel1.Name = "editReferenceLevel1";
			this.editReferenceLevel1.TextChanged += new System.EventHandler(this.editReferenceLevel1_TextChanged);
			// 
			// buttonUpdateReference
			// 
			resources.ApplyResources(this.buttonUpdateReference, "buttonUpdateReference");
			this.buttonUpdateReference.Name = "buttonUpdateReference";
			this.buttonUpdateReference.UseVisualStyleBackColor = true;
			this.buttonUpdateReference.Click += new System.EventHandler(this.buttonUpdateReference_Click);
			// 
			// checkFirstIndication
			// 
			resources.ApplyResources(this.checkFirstIndication, "checkFirstIndication");
			this.checkFirstIndication.Name = "checkFirstIndication";
			this.checkFirstIndication.UseVisualStyleBackColor = true;
			this.checkFirstIndication.CheckedChanged += new System.EventHandler(this.checkFirstIndication_CheckedChanged);
			// 
			// pictureLegend
			// 
			resources.ApplyResources(this.pictureLegend, "pictureLegend");
			this.pictureLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureLegend.Image = global::Universal.Properties.Resources.imageLegend;
			this.pictureLegend.Name = "pictureLegend";
			this.pictureLegend.TabStop = false;
			// 
			// editChannel1Pre
			// 
			resources.ApplyResources(this.editChannel1Pre, "editChannel1Pre");
			this.editChannel1Pre.Name = "editChannel1Pre";
			this.editChannel1Pre.TextChanged += new System.EventHandler(this.editChannel1Pre_TextChanged);
			// 
			// editChannel2Pre
			// 
			resources.ApplyResources(this.editChannel2Pre, "editChannel2Pre");
			this.editChannel2Pre.Name = "editChannel2Pre";
			this.editChannel2Pre.TextChanged += new System.EventHandler(this.editChannel2Pre_TextChanged);
			// 
			// editChannel3Pre
			// 
			resources.ApplyResources(this.editChannel3Pre, "editChannel3Pre");
			this.editChannel3Pre.Name = "editChannel3Pre";
			this.editChannel3Pre.TextChanged += new System.EventHandler(this.editChannel3Pre_TextChanged);
			// 
			// buttonResetBaseline
			// 
			resources.ApplyResources(this.buttonResetBaseline, "buttonResetBaseline");
			this.buttonResetBaseline.Name = "buttonResetBaseline";
			this.buttonResetBaseline.UseVisualStyleBackColor = true;
			this.buttonResetBaseline.Click += new System.EventHandler(this.buttonResetBaseline_Click);
			// 
			// editChannel1Post
			// 
			resources.ApplyResources(this.editChannel1Post, "editChannel1Post");
			this.editChannel1Post.Name = "editChannel1Post";
			this.editChannel1Post.TextChanged += new System.EventHandler(this.editChannel1Post_TextChanged);
			// 
			// editChannel2Post
			// 
			resources.ApplyResources(this.editChannel2Post, "editChannel2Post");
			this.editChannel2Post.Name = "editChannel2Post";
			this.editChannel2Post.TextChanged += new System.EventHandler(this.editChannel2Post_TextChanged);
			// 
			// editChannel3Post
			// 
			resources.ApplyResources(this.editChannel3Post, "editChannel3Post");
			this.editChannel3Post.Name = "editChannel3Post";
			this.editChannel3Post.TextChanged += new System.EventHandler(this.editChannel3Post_TextChanged);
			// 
			// editReferenceLevel2
			// 
			resources.ApplyResources(this.editReferenceLevel2, "editReferenceLevel2");
			this.editReferenceLevel2.Name = "editReferenceLevel2";
			this.editReferenceLevel2.TextChanged += new System.EventHandler(this.editReferenceLevel2_TextChanged);
			// 
			// editReferenceLevel3
			// 
			resources.ApplyResources(this.editReferenceLevel3, "editReferenceLevel3");
			this.editReferenceLevel3.Name = "editReferenceLevel3";
			this.editReferenceLevel3.TextChanged += new System.EventHandler(this.editReferenceLevel3_TextChanged);
			// 
			// editReferenceLevel4
			// 
			resources.ApplyResources(this.editReferenceLevel4, "editReferenceLevel4");
			this.editReferenceLevel4.Name = "editReferenceLevel4";
			this.editReferenceLevel4.TextChanged += new System.EventHandler(this.editReferenceLevel4_TextChanged);
			// 
			// OximeterBaseline
			// 
			resources.ApplyResources(this.OximeterBaseline, "OximeterBaseline");
			this.OximeterBaseline.Name = "OximeterBaseline";
			// 
			// labelChannel1BL
			// 
			resources.ApplyResources(this.labelChannel1BL, "labelChannel1BL");
			this.labelChannel1BL.Name = "labelChannel1BL";
			// 
			// labelChannel2BL
			// 
			resources.ApplyResources(this.labelChannel2BL, "labelChannel2BL");
			this.labelChannel2BL.Name = "labelChannel2BL";
			// 
			// labelChannel3BL
			// 
			resources.ApplyResources(this.labelChannel3BL, "labelChannel3BL");
			this.labelChannel3BL.Name = "labelChannel3BL";
			// 
			// labelChannel4BL
			// 
			resources.ApplyResources(this.labelChannel4BL, "labelChannel4BL");
			this.labelChannel4BL.Name = "labelChannel4BL";
			// 
			// labelChannel6Title
			// 
			resources.ApplyResources(this.labelChannel6Title, "labelChannel6Title");
			this.labelChannel6Title.BackColor = System.Drawing.Color.HotPink;
			this.labelChannel6Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelChannel6Title.Name = "labelChannel6Title";
			// 
			// editChannel6Pre
			// 
			resources.ApplyResources(this.editChannel6Pre, "editChannel6Pre");
			this.editChannel6Pre.Name = "editChannel6Pre";
			this.editChannel6Pre.TextChanged += new System.EventHandler(this.editChannel6Pre_TextChanged);
			// 
			// editChannel6Post
			// 
			resources.ApplyResources(this.editChannel6Post, "editChannel6Post");
			this.editChannel6Post.Name = "editChannel6Post";
			this.editChannel6Post.TextChanged += new System.EventHandler(this.editChannel6Post_TextChanged);
			// 
			// labelChannel5Title
			// 
			resources.ApplyResources(this.labelChannel5Title, "labelChannel5Title");
			this.labelChannel5Title.BackColor = System.Drawing.Color.SeaGreen;
			this.labelChannel5Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelChannel5Title.Name = "labelChannel5Title";
			// 
			// labelChannel5Time
			// 
			resources.ApplyResources(this.labelChannel5Time, "labelChannel5Time");
			this.labelChannel5Time.Name = "labelChannel5Time";
			// 
			// labelChannel6Time
			// 
			resources.ApplyResources(this.labelChannel6Time, "labelChannel6Time");
			this.labelChannel6Time.Name = "labelChannel6Time";
			// 
			// editChannel5Pre
			// 
			resources.ApplyResources(this.editChannel5Pre, "editChannel5Pre");
			this.editChannel5Pre.Name = "editChannel5Pre";
			this.editChannel5Pre.TextChanged += new System.EventHandler(this.editChannel5Pre_TextChanged);
			// 
			// editChannel5Post
			// 
			resources.ApplyResources(this.editChannel5Post, "editChannel5Post");
			this.editChannel5Post.Name = "editChannel5Post";
			this.editChannel5Post.TextChanged += new System.EventHandler(this.editChannel5Post_TextChanged);
			// 
			// editReferenceLevel5
			// 
			resources.ApplyResources(this.editReferenceLevel5, "editReferenceLevel5");
			this.editReferenceLevel5.Name = "editReferenceLevel5";
			this.editReferenceLevel5.TextChanged += new System.EventHandler(this.editReferenceLevel5_TextChanged);
			// 
			// editReferenceLevel6
			// 
			resources.ApplyResources(this.editReferenceLevel6, "editReferenceLevel6");
			this.editReferenceLevel6.Name = "editReferenceLevel6";
			this.editReferenceLevel6.TextChanged += new System.EventHandler(this.editReferenceLevel6_TextChanged);
			// 
			// labelChannel5BL
			// 
			resources.ApplyResources(this.labelChannel5BL, "labelChannel5BL");
			this.labelChannel5BL.Name = "labelChannel5BL";
			// 
			// labelChannel6BL
			// 
			resources.ApplyResources(this.labelChannel6BL, "labelChannel6BL");
			this.labelChannel6BL.Name = "labelChannel6BL";
			// 
			// panelStatistics
			// 
			resources.ApplyResources(this.panelStatistics, "panelStatistics");
			this.panelStatistics.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelStatistics.Controls.Add(this.Ch6Location);
			this.panelStatistics.Controls.Add(this.Ch5Location);
			this.panelStatistics.Controls.Add(this.Ch4Location);
			this.panelStatistics.Controls.Add(this.Ch3Location);
			this.panelStatistics.Controls.Add(this.Ch2Location);
			this.panelStatistics.Controls.Add(this.Ch1Location);
			this.panelStatistics.Controls.Add(this.labelChannelNames);
			this.panelStatistics.Controls.Add(this.buttonChan1);
			this.panelStatistics.Controls.Add(this.editChannel2Pre);
			this.panelStatistics.Controls.Add(this.SpO2Button);
			this.panelStatistics.Controls.Add(this.buttonGraphs);
			this.panelStatistics.Controls.Add(this.labelChannel6BL);
			this.panelStatistics.Controls.Add(this.labelChannel5BL);
			this.panelStatistics.Controls.Add(this.editReferenceLevel6);
			this.panelStatistics.Controls.Add(this.editReferenceLevel5);
			this.panelStatistics.Controls.Add(this.editChannel5Post);
			this.panelStatistics.Controls.Add(this.editChannel5Pre);
			this.panelStatistics.Controls.Add(this.labelChannel6Time);
			this.panelStatistics.Controls.Add(this.labelChannel5Time);
			this.panelStatistics.Controls.Add(this.labelChannel5Title);
			this.panelStatistics.Controls.Add(this.editChannel6Post);
			this.panelStatistics.Controls.Add(this.editChannel6Pre);
			this.panelStatistics.Controls.Add(this.labelChannel6Title);
			this.panelStatistics.Controls.Add(this.labelChannel4BL);
			this.panelStatistics.Controls.Add(this.labelChannel3BL);
			this.panelStatistics.Controls.Add(this.labelChannel2BL);
			this.panelStatistics.Controls.Add(this.labelChannel1BL);
			this.panelStatistics.Controls.Add(this.OximeterBaseline);
			this.panelStatistics.Controls.Add(this.editReferenceLevel4);
			this.panelStatistics.Controls.Add(this.editReferenceLevel3);
			this.panelStatistics.Controls.Add(this.editReferenceLevel2);
			this.panelStatistics.Controls.Add(this.editChannel3Post);
			this.panelStatistics.Controls.Add(this.editChannel2Post);
			this.panelStatistics.Controls.Add(this.editChannel1Post);
			this.panelStatistics.Controls.Add(this.buttonResetBaseline);
			this.panelStatistics.Controls.Add(this.editChannel3Pre);
			this.panelStatistics.Controls.Add(this.editChannel1Pre);
			this.panelStatistics.Controls.Add(this.pictureLegend);
			this.panelStatistics.Controls.Add(this.checkFirstIndication);
			this.panelStatistics.Controls.Add(this.buttonUpdateReference);
			this.panelStatistics.Controls.Add(this.editReferenceLevel1);
			this.panelStatistics.Controls.Add(this.labelReferenceLevel);
			this.panelStatistics.Controls.Add(this.labelChannel4Time);
			this.panelStatistics.Controls.Add(this.labelChannel3Time);
			this.panelStatistics.Controls.Add(this.labelChannel2Time);
			this.panelStatistics.Controls.Add(this.labelChannel1Time);
			this.panelStatistics.Controls.Add(this.labelChannel3Title);
			this.panelStatistics.Controls.Add(this.labelChannel1Title);
			this.panelStatistics.Controls.Add(this.labelUnderReferenceTitle);
			this.panelStatistics.Controls.Add(this.labelPostopBaselineTitle);
			this.panelStatistics.Controls.Add(this.labelPreopBaselineTitle);
			this.panelStatistics.Controls.Add(this.pictureContract);
			this.panelStatistics.Controls.Add(this.pictureExpand);
			this.panelStatistics.Controls.Add(this.pictureEnd);
			this.panelStatistics.Controls.Add(this.picturePageRight);
			this.panelStatistics.Controls.Add(this.picturePageLeft);
			this.panelStatistics.Controls.Add(this.pictureHome);
			this.panelStatistics.Controls.Add(this.editChannel4Post);
			this.panelStatistics.Controls.Add(this.editChannel4Pre);
			this.panelStatistics.Controls.Add(this.labelChannel4Title);
			this.panelStatistics.Controls.Add(this.labelChannel2Title);
			this.panelStatistics.Name = "panelStatistics";
			// 
			// Ch6Location
			// 
			resources.ApplyResources(this.Ch6Location, "Ch6Location");
			this.Ch6Location.Name = "Ch6Location";
			// 
			// Ch5Location
			// 
			resources.ApplyResources(this.Ch5Location, "Ch5Location");
			this.Ch5Location.Name = "Ch5Location";
			// 
			// Ch4Location
			// 
			resources.ApplyResources(this.Ch4Location, "Ch4Location");
			this.Ch4Location.Name = "Ch4Location";
			// 
			// Ch3Location
			// 
			resources.ApplyResources(this.Ch3Location, "Ch3Location");
			this.Ch3Location.Name = "Ch3Location";
			// 
			// Ch2Location
			// 
			resources.ApplyResources(this.Ch2Location, "Ch2Location");
			this.Ch2Location.Name = "Ch2Location";
			// 
			// Ch1Location
			// 
			resources.ApplyResources(this.Ch1Location, "Ch1Location");
			this.Ch1Location.Name = "Ch1Location";
			// 
			// labelChannelNames
			// 
			resources.ApplyResources(this.labelChannelNames, "labelChannelNames");
			this.labelChannelNames.Name = "labelChannelNames";
			// 
			// buttonChan1
			// 
			resources.ApplyResources(this.buttonChan1, "buttonChan1");
			this.buttonChan1.Name = "buttonChan1";
			this.buttonChan1.Click += new System.EventHandler(this.buttonChan1_Click);
			// 
			// SpO2Button
			// 
			resources.ApplyResources(this.SpO2Button, "SpO2Button");
			this.SpO2Button.Name = "SpO2Button";
			this.SpO2Button.UseVisualStyleBackColor = true;
			this.SpO2Button.Click += new System.EventHandler(this.SpO2Button_Click);
			// 
			// buttonGraphs
			// 
			resources.ApplyResources(this.buttonGraphs, "buttonGraphs");
			this.buttonGraphs.Name = "buttonGraphs";
			this.buttonGraphs.UseVisualStyleBackColor = true;
			this.buttonGraphs.Click += new System.EventHandler(this.buttonGraphs_Click);
			// 
			// UnivReport
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.brineNorGraph6);
			this.Controls.Add(this.brineNorGraph5);
			this.Controls.Add(this.panelStatistics);
			this.Controls.Add(this.panelPatient);
			this.Controls.Add(this.brineNorGraph4);
			this.Controls.Add(this.brineNorGraph3);
			this.Controls.Add(this.brineNorGraph2);
			this.Controls.Add(this.brineNorGraph1);
			this.MinimumSize = new System.Drawing.Size(675, 495);
			this.Name = "UnivReport";
			this.Resize += new System.EventHandler(this.UnivReport_Resize);
			this.panelPatient.ResumeLayout(false);
			this.tableLayoutPanelPatient.ResumeLayout(false);
			this.tableLayoutPanelPatient.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureHome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picturePageLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picturePageRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureExpand)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureContract)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLegend)).EndInit();
			this.panelStatistics.ResumeLayout(false);
			this.panelStatistics.PerformLayout();
			this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The six graphs; PrintGraph and SwitchAxis find them by the names brineNorGraph1 to
		/// brineNorGraph6, so the numbering has to stay 1-based.
		/// </summary>
		private BrineNorGraph brineNorGraph1;
		private BrineNorGraph brineNorGraph2;
		private BrineNorGraph brineNorGraph3;
		private BrineNorGraph brineNorGraph4;
		
		private System.Windows.Forms.Panel panelPatient;

		private BrineNorGraph brineNorGraph5;
		private BrineNorGraph brineNorGraph6;

		/// <summary>
		/// Channel controls are looked up by name patterns such as editChannel{n}Pre,
		/// labelChannel{n}Time, labelChannel{n}BL, editReferenceLevel{n} and Ch{n}Location, so each
		/// channel from 1 to 6 needs the full set.
		/// </summary>
		private System.Windows.Forms.Label labelChannel4Title;
		private System.Windows.Forms.TextBox editChannel4Pre;
		private System.Windows.Forms.TextBox editChannel4Post;
		private System.Windows.Forms.PictureBox pictureHome;
		private System.Windows.Forms.PictureBox picturePageLeft;
		private System.Windows.Forms.PictureBox picturePageRight;
		private System.Windows.Forms.PictureBox pictureEnd;
		private System.Windows.Forms.PictureBox pictureExpand;
		private System.Windows.Forms.PictureBox pictureContract;
		private System.Windows.Forms.Label labelPreopBaselineTitle;
		private System.Windows.Forms.Label labelPostopBaselineTitle;
		private System.Windows.Forms.Label labelUnderReferenceTitle;
		private System.Windows.Forms.Label labelChannel1Title;
		private System.Windows.Forms.Label labelChannel2Title;
		private System.Windows.Forms.Label labelChannel3Title;
		private System.Windows.Forms.Label labelChannel1Time;
		private System.Windows.Forms.Label labelChannel2Time;
		private System.Windows.Forms.Label labelChannel3Time;
		private System.Windows.Forms.Label labelChannel4Time;
		private System.Windows.Forms.Label labelReferenceLevel;
		private System.Windows.Forms.TextBox editReferenceLevel1;
		private System.Windows.Forms.Button buttonUpdateReference;
		private System.Windows.Forms.CheckBox checkFirstIndication;
		private System.Windows.Forms.PictureBox pictureLegend;
		private System.Windows.Forms.TextBox editChannel1Pre;
		private System.Windows.Forms.TextBox editChannel2Pre;
		private System.Windows.Forms.TextBox editChannel3Pre;
		private Button buttonResetBaseline;
		private System.Windows.Forms.TextBox editChannel1Post;
		private System.Windows.Forms.TextBox editChannel2Post;
		private System.Windows.Forms.TextBox editChannel3Post;
		private System.Windows.Forms.TextBox editReferenceLevel2;
		private System.Windows.Forms.TextBox editReferenceLevel3;
		private System.Windows.Forms.TextBox editReferenceLevel4;
		private System.Windows.Forms.Label OximeterBaseline;
		private System.Windows.Forms.Label labelChannel1BL;
		private System.Windows.Forms.Label labelChannel2BL;
		private System.Windows.Forms.Label labelChannel3BL;
		private System.Windows.Forms.Label labelChannel4BL;
		private System.Windows.Forms.Label labelChannel6Title;
		private System.Windows.Forms.TextBox editChannel6Pre;
		private System.Windows.Forms.TextBox editChannel6Post;
		private System.Windows.Forms.Label labelChannel5Title;
		private System.Windows.Forms.Label labelChannel5Time;
		private System.Windows.Forms.Label labelChannel6Time;
		private System.Windows.Forms.TextBox editChannel5Pre;
		private System.Windows.Forms.TextBox editChannel5Post;
		private System.Windows.Forms.TextBox editReferenceLevel5;
		private System.Windows.Forms.TextBox editReferenceLevel6;
		private System.Windows.Forms.Label labelChannel5BL;
		private System.Windows.Forms.Label labelChannel6BL;
		private System.Windows.Forms.Panel panelStatistics;
		private System.Windows.Forms.Button buttonGraphs;
		private System.Windows.Forms.Button SpO2Button;
		private System.Windows.Forms.Button buttonChan1;
		private System.Windows.Forms.Label Ch6Location;
		private System.Windows.Forms.Label Ch5Location;
		private System.Windows.Forms.Label Ch4Location;
		private System.Windows.Forms.Label Ch3Location;
		private System.Windows.Forms.Label Ch2Location;
		private System.Windows.Forms.Label Ch1Location;
		private System.Windows.Forms.Label labelChannelNames;
		private System.Windows.Forms.Button buttonEditCasePatient;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPatient;
		private System.Windows.Forms.Label labelGender;
		private System.Windows.Forms.Label labelPatientID;
		private System.Windows.Forms.Label labelBMI;
		private System.Windows.Forms.Label labelPatientTitle;
		private System.Windows.Forms.Label labelWeight;
		private System.Windows.Forms.Label labelHeight;
		private System.Windows.Forms.Label labelPhysician;
		private System.Windows.Forms.Label labelAgeTitle;
		private System.Windows.Forms.Label labelGenderTitle;
		private System.Windows.Forms.Label labelNote1Title;
		private System.Windows.Forms.Label labelAge;
		private System.Windows.Forms.Label labelNote2;
		private System.Windows.Forms.Label labelNote1;
		private System.Windows.Forms.Label labelPatient;
		private System.Windows.Forms.Label labelDateofBirth;
		private System.Windows.Forms.Label labelPhysicianTitle;
		private System.Windows.Forms.Label labelHeightTitle;
		private System.Windows.Forms.Label labelWeightTitle;
		private System.Windows.Forms.Label labelBMITitle;
		private System.Windows.Forms.Label labelDateOfBirthTitle;
		private System.Windows.Forms.Label labelPatientIDTitle;
		private System.Windows.Forms.Label labelNote2Title;
		private System.Windows.Forms.Label labelDuration;
		private System.Windows.Forms.Label labelTimeDur;
	}
}
