// Stand-in for the NationalInstruments.UI graph library: the axes, plot, cursors, annotations,
// enums and event types that frmChild uses, written from those callers.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI
{
    public enum AxisMode { AutoScaleExact, AutoScaleLoose, AutoScaleVisibleExact, AutoScaleVisibleLoose, Fixed }
    public enum ScaleType { Linear, Logarithmic }
    public enum Border { None, Solid }
    public enum LedStyle { Round3D, Square3D }
    public enum CursorCrosshairMode { Full, None }
    public enum ColorPrecedence { UserDefined }
    public enum ShapeStyle { Oval }
    public enum BoundsAlignment { None }
    public enum GraphDefaultInteractionMode { ZoomXY, ZoomX, ZoomY, PanXY, PanX, PanY, DragCursor }

    [Flags]
    public enum GraphInteractionModes
    {
        ZoomX = 1, ZoomY = 2, ZoomAroundPoint = 4, PanX = 8, PanY = 16,
        DragCursor = 32, DragAnnotationCaption = 64, EditRange = 128
    }

    public delegate void ActionEventHandler(object sender, ActionEventArgs e);
    public delegate void AfterMoveXYCursorEventHandler(object sender, AfterMoveXYCursorEventArgs e);

    public class ActionEventArgs : EventArgs
    {
    }

    public class AfterMoveXYCursorEventArgs : EventArgs
    {
        public AfterMoveXYCursorEventArgs(double XPosition)
        {
            this.XPosition = XPosition;
        }
        public double XPosition { get; private set; }
    }

    public class Range
    {
        public Range(double Minimum, double Maximum)
        {
            this.Minimum = Minimum;
            this.Maximum = Maximum;
        }
        public double Minimum { get; private set; }
        public double Maximum { get; private set; }
    }

    // Everything a graph holds; a change repaints the graph it belongs to.
    public abstract class GraphElement
    {
        internal ScatterGraph Graph;
        protected void Changed()
        {
            if (Graph != null)
                Graph.Invalidate();
        }
    }

    public class GraphElementCollection<T> : Collection<T> where T : GraphElement
    {
        private readonly ScatterGraph _Graph;
        internal GraphElementCollection(ScatterGraph Graph)
        {
            _Graph = Graph;
        }
        public void AddRange(T[] Items)
        {
            foreach (T Item in Items)
                Add(Item);
        }
        protected override void InsertItem(int index, T item)
        {
            item.Graph = _Graph;
            base.InsertItem(index, item);
            _Graph.Invalidate();
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _Graph.Invalidate();
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            _Graph.Invalidate();
        }
    }

    public class Divisions
    {
        public Color GridColor { get; set; } = Color.Gray;
        public bool GridVisible { get; set; }
    }

    public class Scale
    {
        private readonly Axis _Axis;
        private ScaleType _ScaleType = ScaleType.Linear;
        internal Scale(Axis AxisIn)
        {
            _Axis = AxisIn;
        }
        public ScaleType ScaleType
        {
            get { return _ScaleType; }
            set { _ScaleType = value; _Axis.Refresh(); }
        }
    }

    public abstract class Axis : GraphElement
    {
        private AxisMode _Mode = AxisMode.AutoScaleLoose;
        private Range _Range = new Range(0, 10);

        protected Axis()
        {
            Scale = new Scale(this);
        }
        public Scale Scale { get; private set; }
        public Divisions MajorDivisions { get; } = new Divisions();
        public Divisions MinorDivisions { get; } = new Divisions();
        public int AutoMinorDivisionFrequency { get; set; } = 4;
        internal bool Log
        {
            get { return Scale.ScaleType == ScaleType.Logarithmic; }
        }
        internal void Refresh()
        {
            Changed();
        }
        public AxisMode Mode
        {
            get { return _Mode; }
            set { _Mode = value; Changed(); }
        }
        // Fixed keeps the range it was given; every other mode takes it from the plotted data.
        public Range Range
        {
            get { return (_Mode == AxisMode.Fixed || Graph == null) ? _Range : Graph.AutoRange(this); }
            set { _Range = value; Mode = AxisMode.Fixed; }
        }
    }

    public class XAxis : Axis
    {
        private string _Caption = "";
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; Changed(); }
        }
    }

    public class YAxis : Axis
    {
    }

    public class ScatterPlot : GraphElement
    {
        internal double[] XData = new double[0];
        internal double[] YData = new double[0];
        public Color LineColor { get; set; } = Color.White;
        public ColorPrecedence LineColorPrecedence { get; set; }
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
    }

    public class XYCursor : GraphElement, ISupportInitialize
    {
        private bool _Visible = true;
        public Color Color { get; set; } = Color.Red;
        public CursorCrosshairMode HorizontalCrosshairMode { get; set; }
        public CursorCrosshairMode VerticalCrosshairMode { get; set; }
        public Color LabelForeColor { get; set; } = Color.White;
        public bool LabelVisible { get; set; }
        public ScatterPlot Plot { get; set; }
        public double XPosition { get; set; }
        public double YPosition { get; set; }
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; Changed(); }
        }
        public void BeginInit()
        {
        }
        public void EndInit()
        {
        }
    }

    public class AnnotationCaptionAlignment
    {
        public AnnotationCaptionAlignment(BoundsAlignment Alignment, float XOffset, float YOffset)
        {
            this.XOffset = XOffset;
            this.YOffset = YOffset;
        }
        public float XOffset { get; private set; }
        public float YOffset { get; private set; }
    }

    public class XYPointAnnotation : GraphElement
    {
        public object Tag { get; set; }
        public Color ArrowColor { get; set; }
        public string Caption { get; set; }
        public AnnotationCaptionAlignment CaptionAlignment { get; set; } = new AnnotationCaptionAlignment(BoundsAlignment.None, 0, 0);
        public Color CaptionForeColor { get; set; }
        public Color ShapeFillColor { get; set; }
        public Color ShapeLineColor { get; set; }
        public Size ShapeSize { get; set; }
        public ShapeStyle ShapeStyle { get; set; }
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        public double XPosition { get; set; }
        public double YPosition { get; set; }
    }
}
