using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using System.Collections.Generic;
using System.IO.Ports;
using System.IO;
using SpectrumStudioMDI.Properties;
using NationalInstruments.UI.WindowsForms;

namespace SpectrumStudioMDI
{
    public partial class frmChild
    {
        System.ComponentModel.BackgroundWorker ScanWorker;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChild));
            this.ScanWorker = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ProgressPanel = new System.Windows.Forms.Panel();
            this.led7 = new NationalInstruments.UI.WindowsForms.Led();
            this.led9 = new NationalInstruments.UI.WindowsForms.Led();
            this.led8 = new NationalInstruments.UI.WindowsForms.Led();
            this.led2 = new NationalInstruments.UI.WindowsForms.Led();
            this.led4 = new NationalInstruments.UI.WindowsForms.Led();
            this.led6 = new NationalInstruments.UI.WindowsForms.Led();
            this.led1 = new NationalInstruments.UI.WindowsForms.Led();
            this.led3 = new NationalInstruments.UI.WindowsForms.Led();
            this.led5 = new NationalInstruments.UI.WindowsForms.Led();
            this.lblConnection = new System.Windows.Forms.Label();
            this.ledConnection = new NationalInstruments.UI.WindowsForms.Led();
            this.spltGraph = new System.Windows.Forms.SplitContainer();
            this.Graph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.xyCursor1 = new NationalInstruments.UI.XYCursor();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xyCursor2 = new NationalInstruments.UI.XYCursor();
            this.lstDisplay = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tsSpectrometerControls = new System.Windows.Forms.ToolStrip();
            this.btnScanContinuous = new System.Windows.Forms.ToolStripButton();
            this.btnScanOnce = new System.Windows.Forms.ToolStripButton();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tbIntegrationTime = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tbNumberOfAverages = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnStreamToDisk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tsPlotTools = new System.Windows.Forms.ToolStrip();
            this.btnDefaultCursor = new System.Windows.Forms.ToolStripButton();
            this.btnPanXY = new System.Windows.Forms.ToolStripButton();
            this.btnZoomXY = new System.Windows.Forms.ToolStripButton();
            this.btnZoomX = new System.Windows.Forms.ToolStripButton();
            this.btnZoomY = new System.Windows.Forms.ToolStripButton();
            this.btnUnzoom = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.itmShowVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.itmShowHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.itmLinScale = new System.Windows.Forms.ToolStripMenuItem();
            this.itmLogScale = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.itmWavelengthX = new System.Windows.Forms.ToolStripMenuItem();
            this.itmWavenumberX = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.itmXLinearScale = new System.Windows.Forms.ToolStripMenuItem();
            this.itmXLogScale = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.itmSetCurrentBG = new System.Windows.Forms.ToolStripMenuItem();
            this.itmClearBG = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.useCurrentSpectrumAsBrightLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearBrightLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHotKeys = new System.Windows.Forms.MenuStrip();
            this.itmSpectrometerControls = new System.Windows.Forms.ToolStripMenuItem();
            this.itmScanContinuous = new System.Windows.Forms.ToolStripMenuItem();
            this.itmScanOnce = new System.Windows.Forms.ToolStripMenuItem();
            this.itmStopScan = new System.Windows.Forms.ToolStripMenuItem();
            this.lstToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.ProgressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.led7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.led5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledConnection)).BeginInit();
            this.spltGraph.Panel1.SuspendLayout();
            this.spltGraph.Panel2.SuspendLayout();
            this.spltGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).BeginInit();
            this.tsSpectrometerControls.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.LeftToolStripPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tsPlotTools.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.mnuHotKeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // ScanWorker
            // 
            this.ScanWorker.DoWork += new DoWorkEventHandler(this.ScanWorker_DoWork);
            this.ScanWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ScanWorker_RunWorkerCompleted);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.ProgressPanel, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblConnection, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ledConnection, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.spltGraph, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1187, 586);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // ProgressPanel
            // 
            this.ProgressPanel.BackColor = System.Drawing.Color.Transparent;
            this.ProgressPanel.Controls.Add(this.led7);
            this.ProgressPanel.Controls.Add(this.led9);
            this.ProgressPanel.Controls.Add(this.led8);
            this.ProgressPanel.Controls.Add(this.led2);
            this.ProgressPanel.Controls.Add(this.led4);
            this.ProgressPanel.Controls.Add(this.led6);
            this.ProgressPanel.Controls.Add(this.led1);
            this.ProgressPanel.Controls.Add(this.led3);
            this.ProgressPanel.Controls.Add(this.led5);
            this.ProgressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProgressPanel.Location = new System.Drawing.Point(990, 560);
            this.ProgressPanel.Name = "ProgressPanel";
            this.ProgressPanel.Size = new System.Drawing.Size(194, 23);
            this.ProgressPanel.TabIndex = 12;
            // 
            // led7
            // 
            this.led7.LedStyle = NationalInstruments.UI.LedStyle.Square3D;
            this.led7.Location = new System.Drawing.Point(121, 0);
            this.led7.Margin = new System.Windows.Forms.Padding(0);
            this.led7.Name = "led7";
            this.led7.Size = new System.Drawing.Size(24, 20);
            this.led7.TabIndex = 7;
            // 
            // led9
            // 
            this.led9.LedStyle = NationalInstruments.UI.LedStyle.Square3D;
            this.led9.Location = new System.Drawing.Point(161, 0);
            this.led9.Margin = new System.Windows.Forms.Padding(0);
            this.led9.Name = "led9";
            this.led9.Size = new System.Drawing.Size(24, 20);
            this.led9.TabIndex = 9;
            // 
            // led8
            // 
            this.led8.LedStyle = NationalInstruments.UI.LedStyle.Square3D;
            this.led8.Location = new System.Drawing.Point(141, 0);
            this.led8.Margin = new System.Windows.Forms.Padding(0);
            this.led8.Name = "led8";
            this.led8.Size = new System.Drawing.Size(24, 20);
            this.led8.TabIndex = 8;
            // 
            // led2
            // 
            this.led2.LedStyle = NationalInstruments.UI.LedStyle.Square3D;
            this.led2.Location = new System.Drawing.Point(21, 0);
            this.led2.Margin = new System.Windows.Forms.Padding(0);
            this.led2.Name = "led2";
            this.led2.Size = new System.Drawing.Size(24, 20);
            this.led2.TabIndex = 2;
            // 
            // led4
            // 
            this.led4.LedStyle = NationalInstruments.UI.LedStyle.Square3D;
            this.led4.Location = new System.Drawing.Point(61, 0);
            this.led4.Margin = new System.Windows.Forms.Padding(0);
            this.led4.Name = "led4";
            this.led4.Size = new System.Drawing.Size(24, 20);
            this.led4.TabIndex = 4;
            // 
            // led6
            // 
            this.led6.LedStyle = NationalInstruments.UI.LedStyle.Square3D;
            this.led6.Location = new System.Drawing.Point(101, 0);
            this.led6.Margin = new System.Windows.Forms.Padding(0);
            this.led6.Name = "led6";
            this.led6.Size = new System.Drawing.Size(24, 20);
            this.led6.TabIndex = 6;
            // 
            // led1
            // 
            this.led1.LedStyle = NationalInstruments.UI.LedStyle.Square3D;
            this.led1.Location = new System.Drawing.Point(1, 0);
            this.led1.Margin = new System.Windows.Forms.Padding(0);
            this.led1.Name = "led1";
            this.led1.Size = new System.Drawing.Size(24, 20);
            this.led1.TabIndex = 1;
            // 
            // led3
            // 
            this.led3.LedStyle = NationalInstruments.UI.LedStyle.Square3D;
            this.led3.Location = new System.Drawing.Point(41, 0);
            this.led3.Margin = new System.Windows.Forms.Padding(0);
            this.led3.Name = "led3";
            this.led3.Size = new System.Drawing.Size(24, 20);
            this.led3.TabIndex = 3;
            // 
            // led5
            // 
            this.led5.LedStyle = NationalInstruments.UI.LedStyle.Square3D;
            this.led5.Location = new System.Drawing.Point(81, 0);
            this.led5.Margin = new System.Windows.Forms.Padding(0);
            this.led5.Name = "led5";
            this.led5.Size = new System.Drawing.Size(24, 20);
            this.led5.TabIndex = 5;
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.BackColor = System.Drawing.Color.Transparent;
            this.lblConnection.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblConnection.ForeColor = System.Drawing.Color.DarkGray;
            this.lblConnection.Location = new System.Drawing.Point(25, 557);
            this.lblConnection.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(37, 29);
            this.lblConnection.TabIndex = 14;
            this.lblConnection.Text = "COM1";
            this.lblConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledConnection
            // 
            this.ledConnection.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ledConnection.Location = new System.Drawing.Point(0, 560);
            this.ledConnection.Margin = new System.Windows.Forms.Padding(0, 3, 0, 1);
            this.ledConnection.Name = "ledConnection";
            this.ledConnection.Size = new System.Drawing.Size(25, 25);
            this.ledConnection.TabIndex = 13;
            // 
            // spltGraph
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.spltGraph, 4);
            this.spltGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltGraph.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.spltGraph.Location = new System.Drawing.Point(3, 11);
            this.spltGraph.Name = "spltGraph";
            // 
            // spltGraph.Panel1
            // 
            this.spltGraph.Panel1.Controls.Add(this.Graph);
            // 
            // spltGraph.Panel2
            // 
            this.spltGraph.Panel2.Controls.Add(this.lstDisplay);
            this.spltGraph.Panel2.Padding = new System.Windows.Forms.Padding(0, 30, 0, 30);
            this.spltGraph.Panel2Collapsed = true;
            this.spltGraph.Size = new System.Drawing.Size(1181, 543);
            this.spltGraph.SplitterDistance = 980;
            this.spltGraph.TabIndex = 15;
            // 
            // Graph
            // 
            this.Graph.BackColor = System.Drawing.Color.Transparent;
            this.Graph.Border = NationalInstruments.UI.Border.None;
            this.Graph.CaptionBackColor = System.Drawing.Color.Transparent;
            this.Graph.CaptionForeColor = System.Drawing.Color.LightGray;
            this.Graph.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.xyCursor1,
            this.xyCursor2});
            this.Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Graph.ForeColor = System.Drawing.Color.White;
            this.Graph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint | NationalInstruments.UI.GraphInteractionModes.PanX | NationalInstruments.UI.GraphInteractionModes.PanY | NationalInstruments.UI.GraphInteractionModes.DragCursor | NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption | NationalInstruments.UI.GraphInteractionModes.EditRange;
            this.Graph.Location = new System.Drawing.Point(0, 0);
            this.Graph.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Graph.Name = "Graph";
            this.Graph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
            this.Graph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.Graph.SelectionColor = System.Drawing.Color.DeepSkyBlue;
            this.Graph.Size = new System.Drawing.Size(1181, 543);
            this.Graph.TabIndex = 0;
            this.Graph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.Graph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.Graph.ZoomAnimation = false;
            this.Graph.PlotAreaMouseUp += new MouseEventHandler(this.Graph_PlotAreaMouseUp);
            this.Graph.AfterMoveCursor += new NationalInstruments.UI.AfterMoveXYCursorEventHandler(this.Graph_AfterMoveCursor);
            this.Graph.MouseDoubleClick += new MouseEventHandler(this.Graph_MouseDoubleClick);
            this.Graph.Zoom += new NationalInstruments.UI.ActionEventHandler(this.Graph_Zoom);
            // 
            // xAxis1
            // 
            this.xAxis1.AutoMinorDivisionFrequency = 4;
            this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.DarkGreen;
            this.xAxis1.MajorDivisions.GridVisible = true;
            this.xAxis1.MinorDivisions.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.xAxis1.MinorDivisions.GridVisible = true;
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
            // 
            // yAxis1
            // 
            this.yAxis1.AutoMinorDivisionFrequency = 4;
            this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.DarkGreen;
            this.yAxis1.MajorDivisions.GridVisible = true;
            this.yAxis1.MinorDivisions.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(50)))), ((int)(((byte)(0)))));
            this.yAxis1.MinorDivisions.GridVisible = true;
            // 
            // xyCursor1
            // 
            this.xyCursor1.Color = System.Drawing.Color.Yellow;
            this.xyCursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor1.LabelForeColor = System.Drawing.Color.Yellow;
            this.xyCursor1.LabelVisible = true;
            this.xyCursor1.Plot = this.scatterPlot1;
            this.xyCursor1.Visible = false;
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.LineColor = System.Drawing.Color.White;
            this.scatterPlot1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefined;
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // xyCursor2
            // 
            this.xyCursor2.Plot = this.scatterPlot1;
            this.xyCursor2.VerticalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.xyCursor2.Visible = false;
            // 
            // lstDisplay
            // 
            this.lstDisplay.CheckBoxes = true;
            this.lstDisplay.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lstDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDisplay.Location = new System.Drawing.Point(0, 30);
            this.lstDisplay.Name = "lstDisplay";
            this.lstDisplay.Size = new System.Drawing.Size(96, 40);
            this.lstDisplay.TabIndex = 1;
            this.lstDisplay.UseCompatibleStateImageBehavior = false;
            this.lstDisplay.View = System.Windows.Forms.View.Details;
            this.lstDisplay.ItemChecked += new ItemCheckedEventHandler(this.lstDisplay_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Wavelength";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Molecule";
            this.columnHeader2.Width = 72;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Strength";
            this.columnHeader3.Width = 54;
            // 
            // tsSpectrometerControls
            // 
            this.tsSpectrometerControls.Dock = System.Windows.Forms.DockStyle.None;
            this.tsSpectrometerControls.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.tsSpectrometerControls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnScanContinuous,
            this.btnScanOnce,
            this.btnStop,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.tbIntegrationTime,
            this.toolStripLabel2,
            this.tbNumberOfAverages,
            this.toolStripSeparator2,
            this.btnStreamToDisk,
            this.toolStripSeparator3,
            this.btnSettings});
            this.tsSpectrometerControls.Location = new System.Drawing.Point(3, 0);
            this.tsSpectrometerControls.Name = "tsSpectrometerControls";
            this.tsSpectrometerControls.Size = new System.Drawing.Size(655, 37);
            this.tsSpectrometerControls.TabIndex = 0;
            // 
            // btnScanContinuous
            // 
            this.btnScanContinuous.Image = ((System.Drawing.Image)(resources.GetObject("btnScanContinuous.Image")));
            this.btnScanContinuous.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScanContinuous.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.btnScanContinuous.Name = "btnScanContinuous";
            this.btnScanContinuous.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnScanContinuous.Size = new System.Drawing.Size(137, 34);
            this.btnScanContinuous.Text = "Scan Continuous";
            this.btnScanContinuous.ToolTipText = "Scan Continuous (F4)";
            this.btnScanContinuous.Click += new System.EventHandler(this.btnScanContinuous_Click);
            // 
            // btnScanOnce
            // 
            this.btnScanOnce.Image = ((System.Drawing.Image)(resources.GetObject("btnScanOnce.Image")));
            this.btnScanOnce.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScanOnce.Name = "btnScanOnce";
            this.btnScanOnce.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnScanOnce.Size = new System.Drawing.Size(103, 34);
            this.btnScanOnce.Text = "Scan Once";
            this.btnScanOnce.ToolTipText = "Scan Once (F5)";
            this.btnScanOnce.Click += new System.EventHandler(this.btnScanOnce_Click);
            // 
            // btnStop
            // 
            this.btnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = "btnStop";
            this.btnStop.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnStop.Size = new System.Drawing.Size(40, 34);
            this.btnStop.Text = "Stop Scan";
            this.btnStop.ToolTipText = "Stop Scan (F6)";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(3);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripLabel1.Size = new System.Drawing.Size(89, 34);
            this.toolStripLabel1.Text = "Integration Time:";
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbIntegrationTime
            // 
            this.tbIntegrationTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIntegrationTime.MaxLength = 5;
            this.tbIntegrationTime.Name = "tbIntegrationTime";
            this.tbIntegrationTime.Size = new System.Drawing.Size(44, 37);
            this.tbIntegrationTime.Leave += new System.EventHandler(this.tbIntegrationTime_Leave);
            this.tbIntegrationTime.KeyPress += new KeyPressEventHandler(this.tbIntegrationTime_KeyPress);
            this.tbIntegrationTime.TextChanged += new System.EventHandler(this.tbIntegrationTime_TextChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripLabel2.Size = new System.Drawing.Size(58, 34);
            this.toolStripLabel2.Text = "Averages:";
            this.toolStripLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNumberOfAverages
            // 
            this.tbNumberOfAverages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNumberOfAverages.MaxLength = 10;
            this.tbNumberOfAverages.Name = "tbNumberOfAverages";
            this.tbNumberOfAverages.Size = new System.Drawing.Size(44, 37);
            this.tbNumberOfAverages.Leave += new System.EventHandler(this.tbNumberOfAverages_Leave);
            this.tbNumberOfAverages.KeyPress += new KeyPressEventHandler(this.tbNumberOfAverages_KeyPress);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 37);
            // 
            // btnStreamToDisk
            // 
            this.btnStreamToDisk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStreamToDisk.Image = ((System.Drawing.Image)(resources.GetObject("btnStreamToDisk.Image")));
            this.btnStreamToDisk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStreamToDisk.Name = "btnStreamToDisk";
            this.btnStreamToDisk.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnStreamToDisk.Size = new System.Drawing.Size(40, 34);
            this.btnStreamToDisk.Text = "Stream Data to Disk";
            this.btnStreamToDisk.ToolTipText = "Enable/Disable Data Logging";
            this.btnStreamToDisk.Click += new System.EventHandler(this.btnStreamToDisk_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 37);
            // 
            // btnSettings
            // 
            this.btnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnSettings.Image")));
            this.btnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnSettings.Size = new System.Drawing.Size(40, 34);
            this.btnSettings.Text = "Spectrometer Settings";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1187, 586);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.tsPlotTools);
            this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1225, 623);
            this.toolStripContainer1.TabIndex = 4;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mnuHotKeys);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsSpectrometerControls);
            // 
            // tsPlotTools
            // 
            this.tsPlotTools.Dock = System.Windows.Forms.DockStyle.None;
            this.tsPlotTools.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsPlotTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDefaultCursor,
            this.btnPanXY,
            this.btnZoomXY,
            this.btnZoomX,
            this.btnZoomY,
            this.btnUnzoom});
            this.tsPlotTools.Location = new System.Drawing.Point(0, 3);
            this.tsPlotTools.Name = "tsPlotTools";
            this.tsPlotTools.Size = new System.Drawing.Size(37, 245);
            this.tsPlotTools.TabIndex = 1;
            // 
            // btnDefaultCursor
            // 
            this.btnDefaultCursor.Checked = true;
            this.btnDefaultCursor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnDefaultCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDefaultCursor.Image = ((System.Drawing.Image)(resources.GetObject("btnDefaultCursor.Image")));
            this.btnDefaultCursor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDefaultCursor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDefaultCursor.Name = "btnDefaultCursor";
            this.btnDefaultCursor.Size = new System.Drawing.Size(35, 36);
            this.btnDefaultCursor.Text = "toolStripButton1";
            this.btnDefaultCursor.ToolTipText = "Default Cursor (for use with cursors)";
            this.btnDefaultCursor.Click += new System.EventHandler(this.btnDefaultCursor_Click);
            // 
            // btnPanXY
            // 
            this.btnPanXY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPanXY.Image = ((System.Drawing.Image)(resources.GetObject("btnPanXY.Image")));
            this.btnPanXY.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPanXY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPanXY.Name = "btnPanXY";
            this.btnPanXY.Size = new System.Drawing.Size(35, 36);
            this.btnPanXY.Text = "Pan Graph";
            this.btnPanXY.ToolTipText = "Pan Graph";
            this.btnPanXY.Click += new System.EventHandler(this.btnPanXY_Click);
            // 
            // btnZoomXY
            // 
            this.btnZoomXY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomXY.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomXY.Image")));
            this.btnZoomXY.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomXY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomXY.Name = "btnZoomXY";
            this.btnZoomXY.Size = new System.Drawing.Size(35, 36);
            this.btnZoomXY.Text = "Zoom X and Y";
            this.btnZoomXY.Click += new System.EventHandler(this.btnZoomXY_Click);
            // 
            // btnZoomX
            // 
            this.btnZoomX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomX.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomX.Image")));
            this.btnZoomX.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomX.Name = "btnZoomX";
            this.btnZoomX.Size = new System.Drawing.Size(35, 36);
            this.btnZoomX.Text = "Zoom X";
            this.btnZoomX.Click += new System.EventHandler(this.btnZoomX_Click);
            // 
            // btnZoomY
            // 
            this.btnZoomY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomY.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomY.Image")));
            this.btnZoomY.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomY.Name = "btnZoomY";
            this.btnZoomY.Size = new System.Drawing.Size(35, 36);
            this.btnZoomY.Text = "Zoom Y";
            this.btnZoomY.Click += new System.EventHandler(this.btnZoomY_Click);
            // 
            // btnUnzoom
            // 
            this.btnUnzoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnzoom.Image = ((System.Drawing.Image)(resources.GetObject("btnUnzoom.Image")));
            this.btnUnzoom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnUnzoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnzoom.Name = "btnUnzoom";
            this.btnUnzoom.Size = new System.Drawing.Size(35, 36);
            this.btnUnzoom.Text = "Zoom Out";
            this.btnUnzoom.ToolTipText = "Zoom Out (Right Click)";
            this.btnUnzoom.Click += new System.EventHandler(this.btnUnzoom_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 248);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(38, 104);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmShowVertical,
            this.itmShowHorizontal});
            this.toolStripDropDownButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton3.Image")));
            this.toolStripDropDownButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(36, 28);
            this.toolStripDropDownButton3.Text = "Cursor Tools";
            // 
            // itmShowVertical
            // 
            this.itmShowVertical.Name = "itmShowVertical";
            this.itmShowVertical.Size = new System.Drawing.Size(182, 22);
            this.itmShowVertical.Text = "Identify Lines Cursor";
            this.itmShowVertical.Click += new System.EventHandler(this.itmShowVertical_Click);
            // 
            // itmShowHorizontal
            // 
            this.itmShowHorizontal.Name = "itmShowHorizontal";
            this.itmShowHorizontal.Size = new System.Drawing.Size(182, 22);
            this.itmShowHorizontal.Text = "Horizontal Cursor";
            this.itmShowHorizontal.Click += new System.EventHandler(this.itmShowHorizontal_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmLinScale,
            this.itmLogScale,
            this.toolStripMenuItem1,
            this.itmWavelengthX,
            this.itmWavenumberX,
            this.toolStripMenuItem2,
            this.itmXLinearScale,
            this.itmXLogScale});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(36, 28);
            this.toolStripDropDownButton1.Text = "Vertical Axis Scale";
            // 
            // itmLinScale
            // 
            this.itmLinScale.Checked = true;
            this.itmLinScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.itmLinScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.itmLinScale.Name = "itmLinScale";
            this.itmLinScale.Size = new System.Drawing.Size(206, 22);
            this.itmLinScale.Text = "y-Axis: Linear Scale";
            this.itmLinScale.Click += new System.EventHandler(this.itmLinScale_Click);
            // 
            // itmLogScale
            // 
            this.itmLogScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.itmLogScale.Name = "itmLogScale";
            this.itmLogScale.Size = new System.Drawing.Size(206, 22);
            this.itmLogScale.Text = "y-Axis: Logarithmic Scale";
            this.itmLogScale.Click += new System.EventHandler(this.itmLogScale_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(203, 6);
            // 
            // itmWavelengthX
            // 
            this.itmWavelengthX.Checked = true;
            this.itmWavelengthX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.itmWavelengthX.Name = "itmWavelengthX";
            this.itmWavelengthX.Size = new System.Drawing.Size(206, 22);
            this.itmWavelengthX.Text = "x-Axis: Wavelength";
            this.itmWavelengthX.Click += new System.EventHandler(this.itmWavelengthX_Click);
            // 
            // itmWavenumberX
            // 
            this.itmWavenumberX.Name = "itmWavenumberX";
            this.itmWavenumberX.Size = new System.Drawing.Size(206, 22);
            this.itmWavenumberX.Text = "x-Axis: Wavenumber";
            this.itmWavenumberX.Click += new System.EventHandler(this.itmWavenumberX_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(203, 6);
            // 
            // itmXLinearScale
            // 
            this.itmXLinearScale.Checked = true;
            this.itmXLinearScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.itmXLinearScale.Name = "itmXLinearScale";
            this.itmXLinearScale.Size = new System.Drawing.Size(206, 22);
            this.itmXLinearScale.Text = "x-Axis: Linear Scale";
            this.itmXLinearScale.Click += new System.EventHandler(this.itmXLinearScale_Click);
            // 
            // itmXLogScale
            // 
            this.itmXLogScale.Name = "itmXLogScale";
            this.itmXLogScale.Size = new System.Drawing.Size(206, 22);
            this.itmXLogScale.Text = "x-Axis: Logarithmic scale";
            this.itmXLogScale.Click += new System.EventHandler(this.itmXLogScale_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmSetCurrentBG,
            this.itmClearBG,
            this.toolStripMenuItem3,
            this.useCurrentSpectrumAsBrightLevelToolStripMenuItem,
            this.clearBrightLevelToolStripMenuItem});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(36, 28);
            this.toolStripDropDownButton2.Text = "Background Subtraction";
            // 
            // itmSetCurrentBG
            // 
            this.itmSetCurrentBG.Name = "itmSetCurrentBG";
            this.itmSetCurrentBG.Size = new System.Drawing.Size(271, 22);
            this.itmSetCurrentBG.Text = "Use Current Spectrum as Background";
            this.itmSetCurrentBG.Click += new System.EventHandler(this.itmSetCurrentBG_Click);
            // 
            // itmClearBG
            // 
            this.itmClearBG.Name = "itmClearBG";
            this.itmClearBG.Size = new System.Drawing.Size(271, 22);
            this.itmClearBG.Text = "Clear Background";
            this.itmClearBG.Click += new System.EventHandler(this.itmClearBG_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(268, 6);
            // 
            // useCurrentSpectrumAsBrightLevelToolStripMenuItem
            // 
            this.useCurrentSpectrumAsBrightLevelToolStripMenuItem.Name = "useCurrentSpectrumAsBrightLevelToolStripMenuItem";
            this.useCurrentSpectrumAsBrightLevelToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.useCurrentSpectrumAsBrightLevelToolStripMenuItem.Text = "Use Current Spectrum as Bright Level";
            this.useCurrentSpectrumAsBrightLevelToolStripMenuItem.Click += new System.EventHandler(this.itmSetCurrentBright_Click);
            // 
            // clearBrightLevelToolStripMenuItem
            // 
            this.clearBrightLevelToolStripMenuItem.Name = "clearBrightLevelToolStripMenuItem";
            this.clearBrightLevelToolStripMenuItem.Size = new System.Drawing.Size(271, 22);
            this.clearBrightLevelToolStripMenuItem.Text = "Clear Bright Level";
            this.clearBrightLevelToolStripMenuItem.Click += new System.EventHandler(this.itmClearBright_Click);
            // 
            // mnuHotKeys
            // 
            this.mnuHotKeys.Dock = System.Windows.Forms.DockStyle.None;
            this.mnuHotKeys.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmSpectrometerControls});
            this.mnuHotKeys.Location = new System.Drawing.Point(0, 0);
            this.mnuHotKeys.Name = "mnuHotKeys";
            this.mnuHotKeys.Size = new System.Drawing.Size(146, 24);
            this.mnuHotKeys.TabIndex = 2;
            this.mnuHotKeys.Text = "menuStrip1";
            this.mnuHotKeys.Visible = false;
            // 
            // itmSpectrometerControls
            // 
            this.itmSpectrometerControls.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmScanContinuous,
            this.itmScanOnce,
            this.itmStopScan});
            this.itmSpectrometerControls.Name = "itmSpectrometerControls";
            this.itmSpectrometerControls.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.itmSpectrometerControls.Size = new System.Drawing.Size(138, 20);
            this.itmSpectrometerControls.Text = "Spectrometer Controls";
            // 
            // itmScanContinuous
            // 
            this.itmScanContinuous.Name = "itmScanContinuous";
            this.itmScanContinuous.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.itmScanContinuous.Size = new System.Drawing.Size(183, 22);
            this.itmScanContinuous.Text = "Scan Continuous";
            this.itmScanContinuous.Click += new System.EventHandler(this.btnScanContinuous_Click);
            // 
            // itmScanOnce
            // 
            this.itmScanOnce.Name = "itmScanOnce";
            this.itmScanOnce.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.itmScanOnce.Size = new System.Drawing.Size(183, 22);
            this.itmScanOnce.Text = "Scan Once";
            this.itmScanOnce.Click += new System.EventHandler(this.btnScanOnce_Click);
            // 
            // itmStopScan
            // 
            this.itmStopScan.Name = "itmStopScan";
            this.itmStopScan.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.itmStopScan.Size = new System.Drawing.Size(183, 22);
            this.itmStopScan.Text = "Stop Scan";
            this.itmStopScan.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lstToolbarImages
            // 
            this.lstToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstToolbarImages.ImageStream")));
            this.lstToolbarImages.TransparentColor = System.Drawing.Color.Transparent;
            this.lstToolbarImages.Images.SetKeyName(0, "NoStreamData32.png");
            this.lstToolbarImages.Images.SetKeyName(1, "StreamData.png");
            // 
            // frmChild
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(1225, 623);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuHotKeys;
            this.Name = "frmChild";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmChild";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmChild_Activated);
            this.FormClosing += new FormClosingEventHandler(this.frmChild_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ProgressPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.led7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.led5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledConnection)).EndInit();
            this.spltGraph.Panel1.ResumeLayout(false);
            this.spltGraph.Panel2.ResumeLayout(false);
            this.spltGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xyCursor2)).EndInit();
            this.tsSpectrometerControls.ResumeLayout(false);
            this.tsSpectrometerControls.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.LeftToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.LeftToolStripPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tsPlotTools.ResumeLayout(false);
            this.tsPlotTools.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.mnuHotKeys.ResumeLayout(false);
            this.mnuHotKeys.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel ProgressPanel;
        private NationalInstruments.UI.WindowsForms.Led led2;
        private NationalInstruments.UI.WindowsForms.Led led4;
        private NationalInstruments.UI.WindowsForms.Led led6;
        private NationalInstruments.UI.WindowsForms.Led led1;
        private NationalInstruments.UI.WindowsForms.Led led3;
        private NationalInstruments.UI.WindowsForms.Led led5;
        private System.Windows.Forms.ToolStrip tsSpectrometerControls;
        private System.Windows.Forms.ToolStripButton btnScanContinuous;
        private System.Windows.Forms.ToolStripButton btnScanOnce;
        private System.Windows.Forms.ToolStripButton btnStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tbIntegrationTime;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private System.Windows.Forms.ToolStripTextBox tbNumberOfAverages;
        private NationalInstruments.UI.WindowsForms.Led led7;
        private NationalInstruments.UI.WindowsForms.Led led9;
        private NationalInstruments.UI.WindowsForms.Led led8;
        private NationalInstruments.UI.WindowsForms.Led ledConnection;
        private System.Windows.Forms.Label lblConnection;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        public NationalInstruments.UI.WindowsForms.ScatterGraph Graph;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip tsPlotTools;
        private System.Windows.Forms.ToolStripButton btnUnzoom;
        private NationalInstruments.UI.XYCursor xyCursor1;
        private NationalInstruments.UI.XYCursor xyCursor2;
        private System.Windows.Forms.MenuStrip mnuHotKeys;
        private System.Windows.Forms.ToolStripMenuItem itmSpectrometerControls;
        private System.Windows.Forms.ToolStripMenuItem itmScanContinuous;
        private System.Windows.Forms.ToolStripMenuItem itmScanOnce;
        private System.Windows.Forms.ToolStripMenuItem itmStopScan;
        private System.Windows.Forms.ToolStripButton btnDefaultCursor;
        private System.Windows.Forms.ToolStripButton btnPanXY;
        private System.Windows.Forms.ToolStripButton btnZoomXY;
        private System.Windows.Forms.ToolStripButton btnZoomX;
        private System.Windows.Forms.ToolStripButton btnZoomY;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem itmShowVertical;
        private System.Windows.Forms.ToolStripMenuItem itmShowHorizontal;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem itmLinScale;
        private System.Windows.Forms.ToolStripMenuItem itmLogScale;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem itmSetCurrentBG;
        private System.Windows.Forms.ToolStripMenuItem itmClearBG;
        private System.Windows.Forms.SplitContainer spltGraph;
        private System.Windows.Forms.ListView lstDisplay;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnStreamToDisk;
        private System.Windows.Forms.ImageList lstToolbarImages;
        private System.Windows.Forms.ToolStripButton btnSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem itmWavelengthX;
        private System.Windows.Forms.ToolStripMenuItem itmWavenumberX;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem itmXLinearScale;
        private System.Windows.Forms.ToolStripMenuItem itmXLogScale;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem useCurrentSpectrumAsBrightLevelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearBrightLevelToolStripMenuItem;
    }
}
