// STAND-IN (stubs/): A PLAIN CHART CONTROL IN PLACE OF System.Windows.Forms.DataVisualization.Charting
// (MONO'S COPY THROWS NotImplementedException AT THE FIRST ChartAreas.Add; NO PACKAGE SERVES IT).
// IT HOLDS THE TYPES AND PROPERTIES THAT ICHART/src/ichart_l.cs AND ii_chart_l.cs NAME AND NO
// OTHERS (THE ENUMERATIONS ARE IN stubs/chart_enums.cs), AND PAINTS PLAINLY WHAT IT HOLDS, ON SCREEN
// AND THROUGH Printing.PrintPaint: THE FIRST TITLE, THE AXIS TITLES OF THE FIRST AREA, Y GRID LINES
// WITH THEIR VALUES, EACH ENABLED SERIES' POINTS (FIRST Y VALUE, ONE SLOT PER POINT, X LABEL FROM
// AxisLabel OR XValue) AS A LINE FOR THE LINE AND POINT CHART TYPES OR AS COLUMNS FOR ALL OTHERS,
// THE VALUES AS LABELS WHERE IsValueShownAsLabel IS SET, AND THE LEGEND TEXTS ON THE RIGHT.
// EVERY OTHER PROPERTY IS ONLY KEPT. IT IS NOT THE LIBRARY: NO 3D, PIE, SCROLLING OR ZOOMING.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Imitates the chart control so that calling code can fill its collections and set its
    /// properties, then paints a plain picture from them on screen (OnPaint) and for printing
    /// (PrintingManager.PrintPaint), both through paint_v. paint_v cuts space off the given
    /// rectangle in a fixed order: title at the top, legend on the right, axis titles on each side,
    /// then a column for the Y values. What remains is the plot, where y_f maps a value to a height
    /// and each point gets one equal slot across the width.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        public Chart ( )
        {
            Printing = new PrintingManager ( this );
            BackColor = Color.White;
            SetStyle ( ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.SupportsTransparentBackColor, true );
        }
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea> ( );
        public Collection<Legend> Legends { get; } = new Collection<Legend> ( );
        public Collection<Title> Titles { get; } = new Collection<Title> ( );
        public Collection<Series> Series { get; } = new Collection<Series> ( );
        public PrintingManager Printing { get; }
        public BorderSkin BorderSkin { get; } = new BorderSkin ( );
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public string BackImage { get; set; } = "";
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; } = 1;
        public bool IsSoftShadows { get; set; } = true;
        public ChartColorPalette Palette { get; set; } = ChartColorPalette.BrightPastel;
        public double RenderingDpiX { get; set; } = 96;
        public double RenderingDpiY { get; set; } = 96;
        public bool SuppressExceptions { get; set; }
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; } = TextAntiAliasingQuality.High;

        public void BeginInit ( ) { }
        public void EndInit ( ) { Invalidate ( ); }

        protected override void OnPaint ( PaintEventArgs e_ni )
        {
            base.OnPaint ( e_ni );
            paint_v ( e_ni.Graphics, ClientRectangle );
        }

        // COLOURS OF SERIES WITHOUT A COLOR OF THEIR OWN, IN TURN.
        static readonly Color[] PALETTE_NX = { Color.FromArgb ( 65, 140, 240 ), Color.FromArgb ( 252, 180, 65 ),
            Color.FromArgb ( 224, 64, 10 ), Color.FromArgb ( 5, 100, 146 ), Color.FromArgb ( 191, 191, 191 ),
            Color.FromArgb ( 26, 59, 105 ), Color.FromArgb ( 255, 227, 130 ), Color.FromArgb ( 18, 156, 221 ) };

        static bool line_b ( SeriesChartType type_ni )
        {
            return type_ni == SeriesChartType.Line || type_ni == SeriesChartType.Spline || type_ni == SeriesChartType.StepLine
                || type_ni == SeriesChartType.FastLine || type_ni == SeriesChartType.Point || type_ni == SeriesChartType.FastPoint;
        }

        static double y_o ( DataPoint p_ni ) { return p_ni.YValues.Length == 0 ? 0 : p_ni.YValues [ 0 ]; }

        /// <summary>
        /// Only the series Color is read, and the fixed PALETTE_NX list is used whatever Palette
        /// the chart or series holds. A data point's own Color is never used here, unlike the
        /// library, where a point's Color overrides its series' and the chart's Palette picks the
        /// default colours.
        /// </summary>
        Color color_n ( Series s_ni ) { return s_ni.Color.IsEmpty ? PALETTE_NX [ Series.IndexOf ( s_ni ) % PALETTE_NX.Length ] : s_ni.Color; }

        /// <summary>
        /// PAINTS THE CHART INTO R_NI OF G_NI; THE SCREEN AND THE PRINTED PAGE BOTH COME HERE.
        /// </summary>
        internal void paint_v ( Graphics g_ni, Rectangle r_ni )
        {
            g_ni.SmoothingMode = SmoothingMode.AntiAlias;
            using ( var back_n = new SolidBrush ( BackColor ) ) g_ni.FillRectangle ( back_n, r_ni );
            RectangleF rest_n = new RectangleF ( r_ni.X + 5, r_ni.Y + 5, r_ni.Width - 10, r_ni.Height - 10 );
            var format_n = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            // TITLE ON TOP.
            if ( 0 < Titles.Count && Titles [ 0 ].Visible && Titles [ 0 ].Text != "" )
            {
                Title t_n = Titles [ 0 ];
                float h_f = g_ni.MeasureString ( t_n.Text, t_n.Font ).Height + 4;
                using ( var b_n = new SolidBrush ( t_n.ForeColor ) )
                    g_ni.DrawString ( t_n.Text, t_n.Font, b_n, new RectangleF ( rest_n.X, rest_n.Y, rest_n.Width, h_f ), format_n );
                rest_n.Y += h_f; rest_n.Height -= h_f;
            }
            // LEGEND ON THE RIGHT: A COLOUR BOX AND THE LEGEND TEXT (OR THE NAME) OF EACH SERIES.
            List<Series> legend_a = Series.Where ( s => s.IsVisibleInLegend ).ToList ( );
            if ( 0 < Legends.Count && Legends [ 0 ].Enabled && 0 < legend_a.Count )
            {
                Legend l_n = Legends [ 0 ];
                float w_f = 0, line_f = l_n.Font.GetHeight ( g_ni ) + 4;
                foreach ( Series s_n in legend_a ) w_f = Math.Max ( w_f, g_ni.MeasureString ( legend_text_s ( s_n ), l_n.Font ).Width );
                w_f += 26;
                float row_f = rest_n.Y + ( rest_n.Height - line_f * legend_a.Count ) / 2;
                using ( var b_n = new SolidBrush ( l_n.ForeColor ) )
                    foreach ( Series s_n in legend_a )
                    {
                        using ( var c_n = new SolidBrush ( color_n ( s_n ) ) ) g_ni.FillRectangle ( c_n, rest_n.Right - w_f, row_f + 3, 16, line_f - 6 );
                        g_ni.DrawString ( legend_text_s ( s_n ), l_n.Font, b_n, rest_n.Right - w_f + 20, row_f + 2 );
                        row_f += line_f;
                    }
                rest_n.Width -= w_f + 5;
            }
            if ( 0 == ChartAreas.Count || !ChartAreas [ 0 ].Visible ) return;
            ChartArea a_n = ChartAreas [ 0 ];
            // AXIS TITLES: X BELOW, X2 ABOVE, Y LEFT (TURNED), Y2 RIGHT (TURNED). A SECONDARY AXIS
            // SHOWS WHEN ENABLED, OR WHEN AUTO AND A SERIES IS ON IT.
            rest_n = axis_title_r ( g_ni, a_n.AxisX, rest_n, 0 );
            if ( secondary_b ( a_n.AxisX2, Series.Any ( s => s.XAxisType == AxisType.Secondary ) ) ) rest_n = axis_title_r ( g_ni, a_n.AxisX2, rest_n, 1 );
            rest_n = axis_title_r ( g_ni, a_n.AxisY, rest_n, 2 );
            if ( secondary_b ( a_n.AxisY2, Series.Any ( s => s.YAxisType == AxisType.Secondary ) ) ) rest_n = axis_title_r ( g_ni, a_n.AxisY2, rest_n, 3 );
            // Y RANGE FROM THE POINTS, FROM 0 UNLESS ALL ARE BELOW; AXIS MINIMUM/MAXIMUM WIN.
            List<Series> draw_a = Series.Where ( s => s.Enabled ).ToList ( );
            double min_o = 0, max_o = 0;
            int count_i = 0;
            foreach ( Series s_n in draw_a )
            {
                count_i = Math.Max ( count_i, s_n.Points.Count );
                foreach ( DataPoint p_n in s_n.Points ) { min_o = Math.Min ( min_o, y_o ( p_n ) ); max_o = Math.Max ( max_o, y_o ( p_n ) ); }
            }
            if ( !double.IsNaN ( a_n.AxisY.Minimum ) ) min_o = a_n.AxisY.Minimum;
            if ( !double.IsNaN ( a_n.AxisY.Maximum ) ) max_o = a_n.AxisY.Maximum;
            // GRID STEP 1, 2 OR 5 TIMES A POWER OF 10, ABOUT 5 STEPS; THE OPEN ENDS ROUND OUT TO IT.
            double raw_o = ( max_o - min_o ) / 5, step_o = raw_o <= 0 ? 1 : Math.Pow ( 10, Math.Floor ( Math.Log10 ( raw_o ) ) );
            step_o *= raw_o <= step_o ? 1 : raw_o <= step_o * 2 ? 2 : raw_o <= step_o * 5 ? 5 : 10;
            if ( double.IsNaN ( a_n.AxisY.Minimum ) ) min_o = Math.Floor ( min_o / step_o ) * step_o;
            if ( double.IsNaN ( a_n.AxisY.Maximum ) ) max_o = Math.Ceiling ( max_o / step_o ) * step_o;
            if ( max_o <= min_o ) max_o = min_o + step_o;
            Font label_n = a_n.AxisY.LabelStyle.Font;
            float left_f = 0, text_h_f = label_n.GetHeight ( g_ni ) + 4;
            for ( double v_o = min_o; max_o + step_o / 1000 >= v_o; v_o += step_o ) left_f = Math.Max ( left_f, g_ni.MeasureString ( v_o.ToString ( "G" ), label_n ).Width );
            RectangleF plot_n = new RectangleF ( rest_n.X + left_f + 4, rest_n.Y + text_h_f / 2, rest_n.Width - left_f - 4, rest_n.Height - text_h_f * 1.5f );
            if ( plot_n.Width < 10 || plot_n.Height < 10 ) return;
            using ( var b_n = new SolidBrush ( a_n.BackColor ) ) g_ni.FillRectangle ( b_n, plot_n );
            Func<double, float> y_f = v => plot_n.Bottom - ( float ) ( ( v - min_o ) / ( max_o - min_o ) * plot_n.Height );
            // GRID AND Y VALUES.
            using ( var grid_n = new Pen ( a_n.AxisY.MajorGrid.LineColor ) )
            using ( var text_n = new SolidBrush ( a_n.AxisY.LabelStyle.ForeColor ) )
                for ( double v_o = min_o; max_o + step_o / 1000 >= v_o; v_o += step_o )
                {
                    g_ni.DrawLine ( grid_n, plot_n.Left, y_f ( v_o ), plot_n.Right, y_f ( v_o ) );
                    g_ni.DrawString ( v_o.ToString ( "G" ), label_n, text_n, new RectangleF ( rest_n.X, y_f ( v_o ) - text_h_f / 2, left_f, text_h_f ),
                        new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center } );
                }
            using ( var axis_n = new Pen ( a_n.AxisX.LineColor ) )
            {
                g_ni.DrawLine ( axis_n, plot_n.Left, plot_n.Top, plot_n.Left, plot_n.Bottom );
                g_ni.DrawLine ( axis_n, plot_n.Left, plot_n.Bottom, plot_n.Right, plot_n.Bottom );
            }
            if ( 0 == count_i ) return;
            float slot_f = plot_n.Width / count_i;
            // X LABELS FROM THE SERIES WITH THE MOST POINTS: THE AXIS LABEL, ELSE THE X VALUE, ELSE
            // (ALL X VALUES 0) THE POINT'S NUMBER.
            Series x_n = draw_a.Find ( s => s.Points.Count == count_i );
            bool number_b = x_n.Points.All ( p => 0 == p.XValue );
            using ( var text_n = new SolidBrush ( a_n.AxisX.LabelStyle.ForeColor ) )
                for ( int i = 0; count_i > i; i++ )
                {
                    DataPoint p_n = x_n.Points [ i ];
                    string s_s = p_n.AxisLabel != "" ? p_n.AxisLabel : number_b ? ( i + 1 ).ToString ( ) : p_n.XValue.ToString ( "G" );
                    g_ni.DrawString ( s_s, a_n.AxisX.LabelStyle.Font, text_n, new RectangleF ( plot_n.Left + slot_f * i, plot_n.Bottom + 2, slot_f, text_h_f ), format_n );
                }
            // COLUMNS SIDE BY SIDE IN EACH SLOT, THEN LINES ON TOP.
            List<Series> column_a = draw_a.FindAll ( s => !line_b ( s.ChartType ) );
            float zero_f = y_f ( Math.Max ( min_o, Math.Min ( max_o, 0 ) ) );
            foreach ( Series s_n in column_a )
            {
                double width_o;
                if ( !double.TryParse ( s_n [ "PointWidth" ], System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out width_o ) ) width_o = 0.8;
                float w_f = ( float ) ( slot_f * width_o / column_a.Count );
                float x0_f = ( slot_f - w_f * column_a.Count ) / 2 + w_f * column_a.IndexOf ( s_n );
                using ( var b_n = new SolidBrush ( color_n ( s_n ) ) )
                    for ( int i = 0; s_n.Points.Count > i; i++ )
                    {
                        float top_f = y_f ( y_o ( s_n.Points [ i ] ) );
                        g_ni.FillRectangle ( b_n, plot_n.Left + slot_f * i + x0_f, Math.Min ( top_f, zero_f ), w_f, Math.Abs ( zero_f - top_f ) );
                        if ( s_n.IsValueShownAsLabel ) value_v ( g_ni, s_n, i, plot_n.Left + slot_f * i + x0_f + w_f / 2, top_f );
                    }
            }
            foreach ( Series s_n in draw_a.FindAll ( s => line_b ( s.ChartType ) ) )
            {
                var point_a = new List<PointF> ( );
                for ( int i = 0; s_n.Points.Count > i; i++ ) point_a.Add ( new PointF ( plot_n.Left + slot_f * ( i + 0.5f ), y_f ( y_o ( s_n.Points [ i ] ) ) ) );
                using ( var pen_n = new Pen ( color_n ( s_n ), Math.Max ( 1, s_n.BorderWidth ) * 2 ) )
                using ( var b_n = new SolidBrush ( color_n ( s_n ) ) )
                {
                    if ( 1 < point_a.Count && s_n.ChartType != SeriesChartType.Point && s_n.ChartType != SeriesChartType.FastPoint ) g_ni.DrawLines ( pen_n, point_a.ToArray ( ) );
                    for ( int i = 0; point_a.Count > i; i++ )
                    {
                        g_ni.FillEllipse ( b_n, point_a [ i ].X - 3, point_a [ i ].Y - 3, 6, 6 );
                        if ( s_n.IsValueShownAsLabel ) value_v ( g_ni, s_n, i, point_a [ i ].X, point_a [ i ].Y );
                    }
                }
            }
        }

        static string legend_text_s ( Series s_ni ) { return s_ni.LegendText != "" ? s_ni.LegendText : s_ni.Name; }

        // THE FIRST Y VALUE (IN LabelFormat WHERE GIVEN) JUST ABOVE THE POINT.
        static void value_v ( Graphics g_ni, Series s_ni, int i_ii, float x_fi, float y_fi )
        {
            // The text comes from the series' LabelFormat, Font and LabelForeColor, and from the
            // point's value only. A point's own Label, LabelFormat or Font is not read, unlike the
            // library, where a point's Label text and label settings replace the series' for that
            // point.
            string s_s = y_o ( s_ni.Points [ i_ii ] ).ToString ( s_ni.LabelFormat == "" ? "G" : s_ni.LabelFormat );
            SizeF size_n = g_ni.MeasureString ( s_s, s_ni.Font );
            using ( var b_n = new SolidBrush ( s_ni.LabelForeColor ) ) g_ni.DrawString ( s_s, s_ni.Font, b_n, x_fi - size_n.Width / 2, y_fi - size_n.Height - 2 );
        }

        static bool secondary_b ( Axis axis_ni, bool used_bi )
        {
            return axis_ni.Enabled == AxisEnabled.True || axis_ni.Enabled == AxisEnabled.Auto && used_bi;
        }

        // DRAWS AN AXIS TITLE ON SIDE_II (0 BOTTOM, 1 TOP, 2 LEFT, 3 RIGHT) OF R_NI AND GIVES WHAT IS LEFT.
        static RectangleF axis_title_r ( Graphics g_ni, Axis axis_ni, RectangleF r_ni, int side_ii )
        {
            if ( axis_ni.Title == "" ) return r_ni;
            float h_f = axis_ni.TitleFont.GetHeight ( g_ni ) + 4;
            var format_n = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            using ( var b_n = new SolidBrush ( axis_ni.TitleForeColor ) )
            {
                if ( 2 > side_ii )
                {
                    g_ni.DrawString ( axis_ni.Title, axis_ni.TitleFont, b_n, new RectangleF ( r_ni.X, 0 == side_ii ? r_ni.Bottom - h_f : r_ni.Y, r_ni.Width, h_f ), format_n );
                    return new RectangleF ( r_ni.X, 0 == side_ii ? r_ni.Y : r_ni.Y + h_f, r_ni.Width, r_ni.Height - h_f );
                }
                GraphicsState state_n = g_ni.Save ( );
                g_ni.TranslateTransform ( 2 == side_ii ? r_ni.X + h_f / 2 : r_ni.Right - h_f / 2, r_ni.Y + r_ni.Height / 2 );
                g_ni.RotateTransform ( 2 == side_ii ? -90 : 90 );
                g_ni.DrawString ( axis_ni.Title, axis_ni.TitleFont, b_n, new RectangleF ( -r_ni.Height / 2, -h_f / 2, r_ni.Height, h_f ), format_n );
                g_ni.Restore ( state_n );
                return new RectangleF ( 2 == side_ii ? r_ni.X + h_f : r_ni.X, r_ni.Y, r_ni.Width - h_f, r_ni.Height );
            }
        }
    }

    public class PrintingManager
    {
        public PrintingManager ( Chart chart_ni ) { chart_n = chart_ni; }
        Chart chart_n;
        /// <summary>
        /// PAINTS THE CHART INTO POSITION OF GRAPHICS, E.G. A PRINTED PAGE. IT GOES THROUGH A BITMAP OF
        /// TWICE THE SIZE, AS MONO'S PRINTER GRAPHICS PLACE TEXT IN OTHER UNITS THAN LINES.
        /// </summary>
        public void PrintPaint ( Graphics graphics, Rectangle position )
        {
            using ( var bitmap_n = new Bitmap ( position.Width * 2, position.Height * 2 ) )
            {
                using ( Graphics g_n = Graphics.FromImage ( bitmap_n ) )
                {
                    g_n.ScaleTransform ( 2, 2 );
                    chart_n.paint_v ( g_n, new Rectangle ( 0, 0, position.Width, position.Height ) );
                }
                graphics.DrawImage ( bitmap_n, position );
            }
        }
    }

    public class ChartArea
    {
        public ChartArea ( ) { }
        public ChartArea ( string name ) { Name = name; }
        public string Name { get; set; } = "";
        public Axis AxisX { get; } = new Axis ( );
        public Axis AxisX2 { get; } = new Axis ( );
        public Axis AxisY { get; } = new Axis ( );
        public Axis AxisY2 { get; } = new Axis ( );
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle ( );
        public Cursor CursorX { get; } = new Cursor ( );
        public Cursor CursorY { get; } = new Cursor ( );
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition ( );
        public ElementPosition Position { get; } = new ElementPosition ( );
        public AreaAlignmentOrientations AlignmentOrientation { get; set; } = AreaAlignmentOrientations.Vertical;
        public AreaAlignmentStyles AlignmentStyle { get; set; } = AreaAlignmentStyles.All;
        public string AlignWithChartArea { get; set; } = "";
        public Color BackColor { get; set; } = Color.White;
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public string BackImage { get; set; } = "";
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool IsSameFontSizeForAllAxes { get; set; }
        public Color ShadowColor { get; set; } = Color.FromArgb ( 128, 0, 0, 0 );
        public int ShadowOffset { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public int Inclination { get; set; } = 30;
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; } = true;
        public LightStyle LightStyle { get; set; } = LightStyle.Simplistic;
        public int Perspective { get; set; }
        public int PointDepth { get; set; } = 100;
        public int PointGapDepth { get; set; } = 100;
        public int Rotation { get; set; } = 30;
        public int WallWidth { get; set; } = 7;
    }

    public class Cursor
    {
        public bool AutoScroll { get; set; } = true;
        public AxisType AxisType { get; set; }
        public double Interval { get; set; } = 1;
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
        public double Position { get; set; } = double.NaN;
        public Color SelectionColor { get; set; } = Color.LightGray;
        public double SelectionEnd { get; set; } = double.NaN;
        public double SelectionStart { get; set; } = double.NaN;
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float Height { get; set; }
        public float Width { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class BorderSkin
    {
        public Color BackColor { get; set; } = Color.Gray;
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public string BackImage { get; set; } = "";
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color PageColor { get; set; } = Color.White;
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class Title
    {
        public Title ( ) { }
        public Title ( string text ) { Text = text; }
        public string Text { get; set; } = "";
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public string BackImage { get; set; } = "";
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public int BorderWidth { get; set; } = 1;
        public string DockedToChartArea { get; set; } = "";
        public Docking Docking { get; set; }
        public int DockingOffset { get; set; }
        public Font Font { get; set; } = new Font ( FontFamily.GenericSansSerif, 11 );
        public Color ForeColor { get; set; } = Color.Black;
        public bool IsDockedInsideChartArea { get; set; } = true;
        public string Name { get; set; } = "";
        public ElementPosition Position { get; } = new ElementPosition ( );
        public Color ShadowColor { get; set; } = Color.FromArgb ( 128, 0, 0, 0 );
        public int ShadowOffset { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public TextStyle TextStyle { get; set; }
        public string ToolTip { get; set; } = "";
        public bool Visible { get; set; } = true;
    }

    public class Legend
    {
        public Legend ( ) { }
        public Legend ( string name ) { Name = name; }
        public string Name { get; set; } = "";
        public StringAlignment Alignment { get; set; }
        public int AutoFitMinFontSize { get; set; } = 7;
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public string BackImage { get; set; } = "";
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public int BorderWidth { get; set; } = 1;
        public string DockedToChartArea { get; set; } = "";
        public Docking Docking { get; set; } = Docking.Right;
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; } = new Font ( FontFamily.GenericSansSerif, 8 );
        public Color ForeColor { get; set; } = Color.Black;
        public LegendSeparatorStyle HeaderSeparator { get; set; }
        public Color HeaderSeparatorColor { get; set; } = Color.Black;
        public string InsideChartArea { get; set; } = "";
        public bool InterlacedRows { get; set; }
        public Color InterlacedRowsColor { get; set; }
        public bool IsDockedInsideChartArea { get; set; } = true;
        public bool IsEquallySpacedItems { get; set; }
        public bool IsTextAutoFit { get; set; } = true;
        public LegendSeparatorStyle ItemColumnSeparator { get; set; }
        public Color ItemColumnSeparatorColor { get; set; } = Color.Black;
        public int ItemColumnSpacing { get; set; } = 50;
        public LegendItemOrder LegendItemOrder { get; set; }
        public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;
        public float MaximumAutoSize { get; set; } = 50;
        public ElementPosition Position { get; } = new ElementPosition ( );
        public Color ShadowColor { get; set; } = Color.FromArgb ( 128, 0, 0, 0 );
        public int ShadowOffset { get; set; }
        public LegendTableStyle TableStyle { get; set; }
        public int TextWrapThreshold { get; set; } = 25;
        public string Title { get; set; } = "";
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;
        public Color TitleBackColor { get; set; }
        public Font TitleFont { get; set; } = new Font ( FontFamily.GenericSansSerif, 8, FontStyle.Bold );
        public Color TitleForeColor { get; set; } = Color.Black;
        public LegendSeparatorStyle TitleSeparator { get; set; }
        public Color TitleSeparatorColor { get; set; } = Color.Black;
    }

    public class Axis
    {
        public string Name { get; set; } = "";
        public AxisArrowStyle ArrowStyle { get; set; }
        public double Crossing { get; set; } = double.NaN;
        public AxisEnabled Enabled { get; set; }
        public Color InterlacedColor { get; set; }
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsInterlaced { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsLogarithmic { get; set; }
        public bool IsMarginVisible { get; set; } = true;
        public bool IsMarksNextToAxis { get; set; } = true;
        public bool IsReversed { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public int LabelAutoFitMaxFontSize { get; set; } = 10;
        public int LabelAutoFitMinFontSize { get; set; } = 6;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle ( );
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
        public double LogarithmBase { get; set; } = 10;
        public Grid MajorGrid { get; } = new Grid { LineColor = Color.LightGray };
        public TickMark MajorTickMark { get; } = new TickMark ( );
        public double Maximum { get; set; } = double.NaN;
        public float MaximumAutoSize { get; set; } = 75;
        public double Minimum { get; set; } = double.NaN;
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle ( );
        public AxisScaleView ScaleView { get; } = new AxisScaleView ( );
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar ( );
        public TextOrientation TextOrientation { get; set; }
        public string Title { get; set; } = "";
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;
        public Font TitleFont { get; set; } = new Font ( FontFamily.GenericSansSerif, 8 );
        public Color TitleForeColor { get; set; } = Color.Black;
        public string ToolTip { get; set; } = "";
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
    }

    public class TickMark : Grid
    {
        public float Size { get; set; } = 1;
        public TickMarkStyle TickMarkStyle { get; set; } = TickMarkStyle.OutsideArea;
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public bool Enabled { get; set; } = true;
        public Font Font { get; set; } = new Font ( FontFamily.GenericSansSerif, 8 );
        public Color ForeColor { get; set; } = Color.Black;
        public string Format { get; set; } = "";
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsEndLabelVisible { get; set; } = true;
        public bool IsStaggered { get; set; }
        public bool TruncatedLabels { get; set; }
    }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public ScrollBarButtonStyles ButtonStyle { get; set; } = ScrollBarButtonStyles.All;
        public bool Enabled { get; set; } = true;
        public bool IsPositionedInside { get; set; } = true;
        public Color LineColor { get; set; }
        public double Size { get; set; } = 14;
    }

    public class AxisScaleBreakStyle
    {
        public BreakLineStyle BreakLineStyle { get; set; } = BreakLineStyle.Ragged;
        public int CollapsibleSpaceThreshold { get; set; } = 25;
        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LineWidth { get; set; } = 1;
        public int MaxNumberOfBreaks { get; set; } = 2;
        public double Spacing { get; set; } = 1.5;
        public StartFromZero StartFromZero { get; set; }
    }

    public class AxisScaleView
    {
        public double MinSize { get; set; } = double.NaN;
        public DateTimeIntervalType MinSizeType { get; set; }
        public double Position { get; set; } = double.NaN;
        public double Size { get; set; } = double.NaN;
        public DateTimeIntervalType SizeType { get; set; }
        public double SmallScrollMinSize { get; set; } = 1;
        public DateTimeIntervalType SmallScrollMinSizeType { get; set; }
        public double SmallScrollSize { get; set; } = double.NaN;
        public DateTimeIntervalType SmallScrollSizeType { get; set; }
        public bool Zoomable { get; set; } = true;
    }

    public class SmartLabelStyle
    {
        public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; } = LabelOutsidePlotAreaStyle.Partial;
        public Color CalloutBackColor { get; set; }
        public LineAnchorCapStyle CalloutLineAnchorCapStyle { get; set; } = LineAnchorCapStyle.Arrow;
        public Color CalloutLineColor { get; set; } = Color.Black;
        public ChartDashStyle CalloutLineDashStyle { get; set; } = ChartDashStyle.Solid;
        public int CalloutLineWidth { get; set; } = 1;
        public LabelCalloutStyle CalloutStyle { get; set; } = LabelCalloutStyle.Underlined;
        public bool Enabled { get; set; } = true;
        public bool IsMarkerOverlappingAllowed { get; set; }
        public bool IsOverlappedHidden { get; set; } = true;
        public double MaxMovingDistance { get; set; } = 30;
        public double MinMovingDistance { get; set; }
        public LabelAlignmentStyles MovingDirection { get; set; } = LabelAlignmentStyles.Top | LabelAlignmentStyles.Bottom;
    }

    /// <summary>
    /// WHAT A SERIES AND A DATA POINT BOTH HOLD; THIS[NAME] IS ONE CUSTOM PROPERTY ("" WHEN UNSET).
    /// </summary>
    public class DataPointCustomProperties
    {
        readonly Dictionary<string, string> custom_n = new Dictionary<string, string> ( );
        public string this [ string name ] { get { string s; return custom_n.TryGetValue ( name, out s ) ? s : ""; } set { custom_n [ name ] = value; } }
        public string Name { get; set; } = "";
        public string AxisLabel { get; set; } = "";
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public string BackImage { get; set; } = "";
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public int BorderWidth { get; set; } = 1;
        public Color Color { get; set; }
        public string CustomProperties { get; set; } = "";
        public Font Font { get; set; } = new Font ( FontFamily.GenericSansSerif, 8 );
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public string Label { get; set; } = "";
        public int LabelAngle { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public ChartDashStyle LabelBorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public int LabelBorderWidth { get; set; } = 1;
        public Color LabelForeColor { get; set; } = Color.Black;
        public string LabelFormat { get; set; } = "";
        public string LabelToolTip { get; set; } = "";
        public string LegendText { get; set; } = "";
        public string LegendToolTip { get; set; } = "";
        public Color MarkerBorderColor { get; set; }
        public int MarkerBorderWidth { get; set; } = 1;
        public Color MarkerColor { get; set; }
        public string MarkerImage { get; set; } = "";
        public Color MarkerImageTransparentColor { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public string ToolTip { get; set; } = "";
    }

    public class Series : DataPointCustomProperties
    {
        public Series ( ) { Name = "Series"; }
        public Collection<DataPoint> Points { get; } = new Collection<DataPoint> ( );
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string ChartArea { get; set; } = "";
        public string ChartTypeName { get { return ChartType.ToString ( ); } set { ChartType = ( SeriesChartType ) Enum.Parse ( typeof ( SeriesChartType ), value, true ); } }
        public DataPointCustomProperties EmptyPointStyle { get; } = new DataPointCustomProperties ( );
        public bool Enabled { get; set; } = true;
        public bool IsXValueIndexed { get; set; }
        public string Legend { get; set; } = "";
        public int MarkerStep { get; set; } = 1;
        public ChartColorPalette Palette { get; set; }
        public Color ShadowColor { get; set; } = Color.FromArgb ( 128, 0, 0, 0 );
        public int ShadowOffset { get; set; }
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle ( );
        public AxisType XAxisType { get; set; }
        public string XValueMember { get; set; } = "";
        public ChartValueType XValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public string YValueMembers { get; set; } = "";
        public int YValuesPerPoint { get; set; } = 1;
        public ChartValueType YValueType { get; set; }
    }

    public class DataPoint : DataPointCustomProperties
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[ 1 ];
        public void SetValueY ( params object[] yValue )
        {
            YValues = Array.ConvertAll ( yValue, v => Convert.ToDouble ( v ) );
        }
        /// <summary>
        /// A STRING X BECOMES THE AXIS LABEL AND LEAVES XVALUE AS IT WAS; ANY OTHER IS THE X VALUE.
        /// </summary>
        public void SetValueXY ( object xValue, params object[] yValue )
        {
            SetValueY ( yValue );
            if ( xValue is string ) AxisLabel = ( string ) xValue;
            else XValue = Convert.ToDouble ( xValue );
        }
    }
}
