/*
 * Builds a Windows Forms chart from text files named on the command line, or writes a settings
 * list or an HTML help page instead. Main handles the version, settings and help cases and
 * otherwise opens the form. The form's constructor reads the first file as NAME=VALUE settings and
 * each later file as tab-separated rows for one series. Each setting key is split at dots by
 * class_cmd_v into a path that the ni_*_v handlers walk, one segment per handler, down to a
 * property of the chart, area, legend, title, an axis or the newest series. The value converters
 * read the current line through data_s and data_enum_s and report failures by setting sw_err to
 * ERR, which the reading loops check after each dispatch; exceptions land in one catch that shows
 * the error text and the offending line.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
/// <summary>
/// The form owns one Chart control, built entirely in the constructor. Per-line parsing state lives
/// in instance fields that the handler methods read and overwrite for each line. The chart, sizes,
/// error flag and helper objects are static so that Main, the help writer and the print handlers
/// can reach them.
/// </summary>
public class ichart_l : Form
{static private int height_max;static private int width_max;
 /// <summary>
 /// Chart and client size in pixels, starting at 660 by 442 and changed only by the chart WIDTH and
 /// HEIGHT keys. The constructor applies them after all settings are read, and printing and window
 /// placement use them too. sw_err is only ever set to ERR and never cleared, so once a step fails
 /// every later check sees it.
 /// </summary>
 static private int width=660;static private int height=442;static private int sw_err=0;
 /// <summary>
 /// Remaining dot path of the current setting key. class_cmd_v moves its first segment into class_s
 /// and leaves the rest here, so each nested handler peels off exactly one level.
 /// </summary>
 private string cmd_s;
 /// <summary>
 /// Both fields point at the one ii_z_l instance created in Main. The constructor's reader is built
 /// from z_n, so Main must assign it before the form is created.
 /// </summary>
 static private ii_z_l z_n;static private ii_z_l z_p;
 /// <summary>
 /// Writer for the settings list or the HTML help, opened in help_setting_b and used by w_v and
 /// ii_chart_n.
 /// </summary>
 static private ii_write_l write_n;
 /// <summary>
 /// Index of the newest series in chart_n.Series, -1 until the first CHARTTYPE key adds one. Data
 /// file n (argument n) fills series n-1 only while n-1 is not above this index.
 /// </summary>
 static private int last_series_i=-1;
 /// <summary>
 /// read_n reads the definition file and then each data file in turn; ii_chart_n is made in
 /// help_setting_b from the shared writer and the help mode.
 /// </summary>
 private ii_read_l read_n;static private ii_chart_l ii_chart_n;
 /// <summary>
 /// The single chart shown by the form. It gets one chart area, one legend and one title in the
 /// constructor, and every group shortcut addresses index 0 of each.
 /// </summary>
 static private Chart chart_n;
 /// <summary>
 /// Marker value: sw_err equal to ERR means stop reading and show the error box.
 /// </summary>
 static private int ERR=5;
 /// <summary>
 /// 1 when Main got no arguments, which selects the HTML help file and br-prefixed lines; 0 selects
 /// the plain SETTING_ICHART.TXT list.
 /// </summary>
 static private int help=0;
 /// <summary>
 /// Starts true and turns false when a w_v write fails or ii_chart_n.go_b returns false;
 /// help_setting_b returns it.
 /// </summary>
 static private bool rc_b=true;
 /// <summary>
 /// Left side of the current line's '=' as written, trimmed but keeping its case and underscores,
 /// so error messages show the key the way the user typed it.
 /// </summary>
 private string cmd_org_s="";
 /// <summary>
 /// Upper-cased, underscore-free form of the key; C.BACK_COLOR becomes C.BACKCOLOR. The main switch
 /// hands it back to cmd_s when the first segment is not a group, so series keys are split again
 /// from the start.
 /// </summary>
 private string class_cmd_s="";
 /// <summary>
 /// Segment being matched right now; the main switch and every handler switch on it just after
 /// class_cmd_v sets it.
 /// </summary>
 private string class_s="";
 /// <summary>
 /// Value part of the current line: upper-cased, underscores removed, cut at the first ';' and
 /// stripped of one pair of outer double quotes. Every converter reads it.
 /// </summary>
 private string data_s="";
 /// <summary>
 /// Last dot-separated piece of data_s, used by every Enum.Parse so that SERIESCHARTTYPE.LINE and
 /// LINE both name the Line member.
 /// </summary>
 private string data_enum_s="";
 /// <summary>
 /// Context menu carrying the Print item; built by popup_menu_v.
 /// </summary>
 private ContextMenuStrip popup_menu_n=null;
 /// <summary>
 /// Component container that Dispose releases when it is not null.
 /// </summary>
 private System.ComponentModel.IContainer components_n=null;
 /// <summary>
 /// Reads the definition file and the data files named in arg_sxi into chart_n, sizes and places
 /// the form, and shows a message box if any step failed. Settings are read top to bottom; each
 /// CHARTTYPE line starts a new series, and later keys that are not chart, area, legend, title or
 /// axis keys configure that newest series. The context menu is built first, outside the try.
 /// </summary>
 public ichart_l(string[] arg_sxi)
   {                                         popup_menu_v();
    // Everything that can throw, including every Enum.Parse, colour and font construction, sits in
    // this try so that one bad value ends in the catch below instead of escaping from the
    // constructor.
    try
      {                       height_max=SystemInformation.PrimaryMonitorMaximizedWindowSize.Height-50;
                              width_max=SystemInformation.PrimaryMonitorMaximizedWindowSize.Width-50;
                              // Relies on Main having created z_n before Application.Run
                              // constructs the form.
                              read_n=new ii_read_l(z_n);
                              chart_n=new Chart();
                              ((System.ComponentModel.ISupportInitialize)(chart_n)).BeginInit();
                              this.SuspendLayout();                                                          //Chart
                              // Exactly one chart area, legend and title are created here; the
                              // settings handlers always address index 0 of each collection.
                              chart_n.ChartAreas.Add(new ChartArea("CHART_AREA"));
                              // Default of one unit between X axis labels; an X.INTERVAL key
                              // replaces it.
                              chart_n.ChartAreas[0].AxisX.Interval=1;
                              // The placeholder titles spell the keys that replace them, so a
                              // title left untouched shows on screen which key was not set.
                              // X.TITLE=Time replaces this one with TIME, since values are
                              // upper-cased.
                              chart_n.ChartAreas[0].AxisX.Title="X.TITLE";
                              chart_n.ChartAreas[0].AxisX2.Title="X2.TITLE";
                              chart_n.ChartAreas[0].AxisY.Title="Y.TITLE";
                              chart_n.ChartAreas[0].AxisY2.Title="Y2.TITLE";
                              chart_n.Legends.Add(new Legend("LEGEND"));
                              chart_n.Titles.Add(new Title("TITLE"));
                              // The form caption starts equal to the chart title; a T.TEXT key
                              // later updates both through ni_title_v.
                              this.Text=chart_n.Titles[0].Text="T.TEXT";
                              chart_n.TabIndex=0;
                              // Argument 0 is the definition file and each later argument a data
                              // file, handled in order. The loop ends at the first file that
                              // cannot be opened or after the first file in which an error was
                              // recorded.
                              for(int arg_i=0;arg_i < arg_sxi.Length;arg_i++)
                                 {if(!read_n.open_b(z_p.get_tmp_file_s(arg_sxi[arg_i]),""))
                                     {sw_err=ERR;
                                      break;}
                                  // Each pass handles the line that read left in
                                  // read_n.read_data_s; the loop runs while read returns 0.
                                  while(read_n.read()==0)
                                             {if(arg_i==0)
                                                 {                        read_n.read_data_s=z_p.trim_s(read_n.read_data_s);
                                                                                      if(z_p.starts_with_b(read_n.read_data_s,"*")
                                                                          || z_p.starts_with_b(read_n.read_data_s,"//")
                                                                         ){continue;}
                                                                                      // equal_i is the position of '=' and tab_i that of a
                                                                                      // tab, each -1 when absent.
                                                                                      int equal_i=z_p.index2s_i(read_n.read_data_s,"=");
                                                          int tab_i=z_p.index2c_i(read_n.read_data_s,'\t');
                                                                                      // A tab before the '=' marks a data-like line, so
                                                                                      // the '=' is ignored and the whole line becomes the
                                                                                      // value: for A, tab, B=C no key is taken.
                                                                                      if(tab_i!=-1 && tab_i<equal_i){equal_i=-1;}
                                                                                      // A key needs at least one character before '=', so
                                                                                      // a line that starts with '=' has an empty
                                                                                      // cmd_org_s.
                                                                                      cmd_org_s=1 <=equal_i ?z_p.trim_s(z_p.substring3_s(read_n.read_data_s,0,equal_i)):"";
                                                                           // When equal_i is -1 the substring starts at 0, so a
                                                                           // line with no '=' is taken whole as the value.
                                                                           // Splitting on ';' drops the remark.
                                                                           string[] red_sx=z_p.split_sx(z_p.upper_s(z_p.replace_s_s(z_p.trim_s(z_p.substring2_s(read_n.read_data_s,equal_i+1))
                                                                                                                        ,"_",""))
                                                                                                       ,';');
                                                                                      // For TITLE="My_Chart"; note the key is TITLE and
                                                                                      // data_s becomes MYCHART: upper-casing and
                                                                                      // underscore removal happen before the quotes are
                                                                                      // cut, and the remark after ';' is gone.
                                                                                      data_s=double_quote_cut_s(red_sx[0]);
                                                                                      // For CHARTTYPE=SeriesChartType.Line data_s is
                                                                                      // SERIESCHARTTYPE.LINE and data_enum_s is LINE.
                                                                                      data_enum_s=dot_s(data_s);
                                                                                      // Primes err_s with the value in parentheses so that
                                                                                      // an exception while applying it is reported
                                                                                      // together with that value.
                                                                                      z_p.err_s="("+data_s+")";
                                                                                      // Group and key are cleared for each line, so a line
                                                                                      // without a key is not matched against the previous
                                                                                      // line's group.
                                                                                      class_s="";
                                                                                      class_cmd_s="";
                                                                                      // Only a key with text before '=' is split into
                                                                                      // group and path; class_cmd_v puts the part before
                                                                                      // the first dot into class_s and the rest into
                                                                                      // cmd_s.
                                                                                      if(0<equal_i)
                                                                                        {                          class_cmd_s=z_p.upper_s(z_p.replace_s_s(z_p.trim_s(cmd_org_s),"_",""));
                                                                                                                   class_cmd_v(class_cmd_s);
                                                                                                                   // A key with no dot leaves cmd_s empty; '?' is
                                                                                                                   // stored instead, so a bare group such as C=1
                                                                                                                   // reaches its handler with the segment '?', matches
                                                                                                                   // no case and is reported as an unknown setting. For
                                                                                                                   // series keys the default case below replaces cmd_s
                                                                                                                   // anyway.
                                                                                                                   if(z_p.e2s_b(cmd_s,"")){cmd_s="?";}
                                                                                        }
                                                                                      // Lines whose value is empty after cutting are
                                                                                      // skipped, so a key with nothing after '=' changes
                                                                                      // nothing, not even for an unknown key.
                                                                                      if(z_p.e2s_b(data_s,"")){continue;}
                                                                                      // The first segment selects a group, and each group
                                                                                      // handler consumes the next segment from cmd_s. For
                                                                                      // X.TITLE=Time class_s is X, so ni_axis_v on AxisX
                                                                                      // sees TITLE and sets the axis title to TIME.
                                                                                      switch(class_s)
                                                                                            {case "CHART"         :
                                                                                             case "C"             :ni_chart_v(chart_n);
                                                                                                                   break;
                                                                                             // Only chart area 0 exists, so CHARTAREA and A both
                                                                                             // address it.
                                                                                             case "CHARTAREA"     :
                                                                                             case "A"             :ni_chart_area_v(chart_n.ChartAreas[0]);
                                                                                                                   break;
                                                                                             case "LEGEND"        :
                                                                                             case "L"             :ni_legend_v(chart_n.Legends[0]);
                                                                                                                   break;
                                                                                             case "TITLE"         :
                                                                                             case "T"             :ni_title_v(chart_n.Titles[0]);
                                                                                                                   break;
                                                                                             // X, X2, Y and Y2 are shortcuts for the axes of
                                                                                             // chart area 0; the same axes are also reachable as
                                                                                             // A.AXISX, A.AXISX2, A.AXISY and A.AXISY2.
                                                                                             case "X"             :ni_axis_v(chart_n.ChartAreas[0].AxisX);
                                                                                                                   break;
                                                                                             case "X2"            :ni_axis_v(chart_n.ChartAreas[0].AxisX2);
                                                                                                                   break;
                                                                                             case "Y"             :ni_axis_v(chart_n.ChartAreas[0].AxisY);
                                                                                                                   break;
                                                                                             case "Y2"            :ni_axis_v(chart_n.ChartAreas[0].AxisY2);
                                                                                                                   break;
                                                                                             // Any other first segment is not a group: class_s is
                                                                                             // emptied so the checks below treat the line as a
                                                                                             // series setting, and cmd_s gets the whole key back
                                                                                             // so ni_series_v can split it again from its first
                                                                                             // segment.
                                                                                             default              :{class_s="";
                                                                                                                   cmd_s=class_cmd_s;
                                                                                                                   break;}
                                                                                            }
                                                                                      // A handler that recorded an error stops reading
                                                                                      // this file; the for loop also stops after the file
                                                                                      // is closed.
                                                                                      if(ERR==sw_err) break;
                                                                                      // A group key has been applied, so the series steps
                                                                                      // below are skipped for this line.
                                                                                      if(!z_p.e2s_b(class_s,"")){continue;}
                                                                                      // CHARTTYPE=LINE appends a series and makes it the
                                                                                      // target of the following series keys; its data
                                                                                      // comes from the next argument after the previous
                                                                                      // series's file, so the first CHARTTYPE reads
                                                                                      // argument 1 and the second argument 2.
                                                                                      if(z_p.e2s_b(cmd_s,"CHARTTYPE"))
                                                                                        {chart_n.Series.Add(new Series());
                                                                                                                   last_series_i++;
                                                                                         // An unknown chart type name makes Enum.Parse throw,
                                                                                         // which ends reading through the catch below; the
                                                                                         // series has already been added and counted by then.
                                                                                         chart_n.Series[last_series_i].ChartType=(SeriesChartType)Enum.Parse(typeof(SeriesChartType)
                                                                                                                                                          ,data_enum_s
                                                                                                                                                          ,true);
                                                                                         // Defaults for each new series: values drawn as
                                                                                         // labels, and a placeholder legend text that a
                                                                                         // LEGEND_TEXT key replaces, since underscores are
                                                                                         // dropped from keys.
                                                                                         chart_n.Series[last_series_i].IsValueShownAsLabel=true;
                                                                                         chart_n.Series[last_series_i].LegendText="LEGEND_TEXT";
                                                                                         continue;}
                                                                                      // Series keys before any CHARTTYPE have no series to
                                                                                      // act on, so they end reading with this message.
                                                                                      if(-1==last_series_i)
                                                                                        {z_p.err_s="ChartType= not found(before)";
                                                                                         sw_err=ERR;
                                                                                         break;}
                                                                                      // Applies the key to the newest series only;
                                                                                      // ni_series_v splits the key again, so
                                                                                      // SMARTLABELSTYLE.ENABLED=TRUE descends into
                                                                                      // ni_smart_label_style_v.
                                                                                      ni_series_v(chart_n.Series[last_series_i]);
                                                                                      if(ERR==sw_err) break;
                                                 }
                                             else
                                                 {if(arg_i-1<=last_series_i)
                                                      {DataPoint dap=new DataPoint();
                                                       // Data lines are not trimmed or checked for remarks.
                                                       // Columns are tab-separated: the first is the X
                                                       // value or a category text, the rest are Y values.
                                                       string[] red_sx=z_p.split_sx(read_n.read_data_s,'\t');
                                                       // x_o is the first column as a number, and return_b
                                                       // tells whether it parsed as one.
                                                       double   x_o=z_p.to_double_o(red_sx[0],'-',0,0);
                                                       bool     x_number_b=z_p.return_b;
                                                       // The single column is parsed again as the Y value
                                                       // and no X value is set on the point, so rows plot
                                                       // in file order.
                                                       if(red_sx.Length==1) // データ値列が１列しかない場合
                                                         {dap.SetValueY(to_double_o(red_sx[0]));}
                                                       else
                                                         {double[] yvs_dx=new double[red_sx.Length-1];
                                                          // A Y value that does not parse records the error
                                                          // but the point is still added; the rest of the file
                                                          // is read, and the for loop stops only after this
                                                          // file is closed.
                                                          for(int i=1;i<red_sx.Length;i++)
                                                             {yvs_dx[i-1]=to_double_o(red_sx[i]);}
                                                          // A numeric first column is the X value. Otherwise
                                                          // the text goes to SetValueXY as the X value with x_o
                                                          // as its single Y, and dap.YValues then replaces
                                                          // that Y with the parsed columns.
                                                          if(x_number_b)
                                                            {dap.XValue=x_o;
                                                            }
                                                          else
                                                            {dap.SetValueXY(red_sx[0],x_o);
                                                            }
                                                          dap.YValues=yvs_dx;
                                                         }
                                                       // The first column also becomes the point's legend
                                                       // text, whether or not it is a number.
                                                       dap.LegendText=red_sx[0];
                                                       // Points are appended in file order to the series
                                                       // that belongs to this data file.
                                                       chart_n.Series[arg_i-1].Points.Add(dap);
                                                       dap=null;
                                                      }
                                                 }
                                             }
                                  // Reached at the end of the file and after an error break inside
                                  // it, so the reader is closed before the next file is opened.
                                  read_n.read_close_v();
                                  if(ERR==sw_err) break;}
                                                                                                      // Size comes from the static width and height, which
                                                                                                      // only the chart WIDTH and HEIGHT keys change, so
                                                                                                      // any size set earlier through C.SIZE is replaced
                                                                                                      // here. This block also runs after a recorded error,
                                                                                                      // so the form still opens with whatever was read.
                                                                                                      chart_n.Size=new Size(width, height);
                                                                                                      this.ClientSize=new Size(width, height);
                                                                                                      this.Controls.Add(chart_n);
                                                                                                      this.Name="ICHART";
                                                                                                      ((System.ComponentModel.ISupportInitialize)(chart_n)).EndInit();
                                                                                                      this.ResumeLayout(false);
                                                                                                      // Places the window so its far corner sits at the
                                                                                                      // limits: with limits 1870 by 990 and the default
                                                                                                      // 660 by 442 the window lands at 1210, 548.
                                                                                                      this.SetDesktopLocation(width_max-width,height_max-height);             // ちゅうい! サイズ計算をしてから行う。
      }
    catch(Exception ex_ni)
      {z_p.err_s=ex_ni.Message+z_p.new_line_s()+z_p.err_s;
       // Closes the file that was open when the exception was thrown.
       read_n.read_close_v();
       sw_err=ERR;}
    // The box shows the message and the last line read, which for a setting error is the offending
    // line.
    if(ERR==sw_err)
      {MessageBox.Show(z_p.err_s+z_p.new_line_s()+read_n.read_data_s
                                             ,"ICHART"
                                             ,MessageBoxButtons.OK
                                             ,MessageBoxIcon.Error
                                             ,MessageBoxDefaultButton.Button1);
      }
   }
 /// <summary>
 /// Entry point: handles the version request, the settings list and the help page, and otherwise
 /// runs the chart form. STAThread is needed for the Windows Forms message loop and the print
 /// dialog.
 /// </summary>
 [STAThread]
 public static void Main(string[] arg_sxi)
   {z_n=new ii_z_l("ICHART");
    z_p=z_n;
                      {var arg_a=new ArrayList();
                       for(int arg_i=0;arg_i < z_p.count_sx_i(arg_sxi);arg_i++)
                          {z_p.add_s(arg_a,arg_sxi[arg_i]);}
                       if(z_p.version_n.version_b(arg_a)){return;}}
    // The && pair binds before ||, so this reads as exactly SETTING SETTING, or no arguments at
    // all. Both cases write a file and return without opening the form; a failure shows err_s in a
    // message box.
    if(2==arg_sxi.Length && z_p.e2s_b(arg_sxi[0],"SETTING") && z_p.e2s_b(arg_sxi[1],"SETTING")
       || 0==arg_sxi.Length)
         {if(0==arg_sxi.Length){help=1;}
          if(!help_setting_b())
               {MessageBox.Show(z_p.err_s
                               ,"ICHART"
                     ,MessageBoxButtons.OK
                     ,MessageBoxIcon.Error
                                              ,MessageBoxDefaultButton.Button1);
               }
          return;
         }
    // Any other argument list is taken as a definition file followed by data files.
    Application.Run(new ichart_l(arg_sxi));
   }
 /// <summary>
 /// Applies a C. or CHART. key to the Chart control itself. Like every handler it first peels the
 /// next segment from cmd_s into class_s, then converts data_s according to the matched property:
 /// text as is, enums by name, and colours, fonts, points and numbers through the helper methods.
 /// An unmatched segment calls err_cmd_v.
 /// </summary>
 private void      ni_chart_v(Chart ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ACCESSIBLEDEFAULTACTIONDESCRIPTION":ni.AccessibleDefaultActionDescription=data_s;
                                                     break;
           case "ACCESSIBLEDESCRIPTION"             :ni.AccessibleDescription             =data_s;
                                                     break;
           case "ACCESSIBLENAME"                    :ni.AccessibleName                    =data_s;
                                                     break;
           // Enum names are matched ignoring case; a name that is not in the enum makes Enum.Parse
           // throw, which ends reading through the constructor's catch. This holds for every
           // Enum.Parse in these handlers.
           case "ACCESSIBLEROLE"                    :ni.AccessibleRole                    =(AccessibleRole)Enum.Parse(typeof(AccessibleRole)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           // bool_b makes only TRUE or 1 true; any other text, including a misspelling, gives
           // false without an error.
           case "ALLOWDROP"                         :ni.AllowDrop                         =bool_b();
                                                     break;
           case "ANTIALIASING"                      :ni.AntiAliasing                      =(AntiAliasingStyles)Enum.Parse(typeof(AntiAliasingStyles)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           // Given as X,Y in pixels; a missing Y is 0.
           case "AUTOSCROLLOFFSET"                  :ni.AutoScrollOffset                  =point_n();
                                                     break;
           // Colours take one to four comma-separated parts, as color_n describes: RED, 128,RED,
           // 255,0,0 or 128,255,0,0.
           case "BACKCOLOR"                         :ni.BackColor                         =color_n();
                                                     break;
           case "BACKGRADIENTSTYLE"                 :ni.BackGradientStyle                 =(GradientStyle)Enum.Parse(typeof(GradientStyle)
                                                                                                                            ,data_enum_s
                                                                                                                            ,true);
                                                     break;
           case "BACKGROUNDIMAGELAYOUT"             :ni.BackgroundImageLayout             =(ImageLayout)Enum.Parse(typeof(ImageLayout)
                                                                                                                           ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BACKHATCHSTYLE"                    :ni.BackHatchStyle                    =(ChartHatchStyle)Enum.Parse(typeof(ChartHatchStyle)
                                                                                                                            ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           // Image names are stored as text, already upper-cased and stripped of underscores like
           // every value.
           case "BACKIMAGE"                         :ni.BackImage                         =data_s;
                                                     break;
           case "BACKIMAGEALIGNMENT"                :ni.BackImageAlignment                =(ChartImageAlignmentStyle)Enum.Parse(typeof(ChartImageAlignmentStyle)
                                                                                                                                 ,data_enum_s
                                                                                                                                 ,true);
                                                     break;
           case "BACKIMAGETRANSPARENTCOLOR"         :ni.BackImageTransparentColor         =color_n();
                                                     break;
           case "BACKIMAGEWRAPMODE"                 :ni.BackImageWrapMode                 =(ChartImageWrapMode)Enum.Parse(typeof(ChartImageWrapMode)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BACKSECONDARYCOLOR"                :ni.BackSecondaryColor                =color_n();
                                                     break;
           case "BORDERCOLOR"                       :ni.BorderColor                       =color_n();
                                                     break;
           case "BORDERDASHSTYLE"                   :ni.BorderDashStyle                   =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                            ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BORDERLINECOLOR"                   :ni.BorderlineColor                   =color_n();
                                                     break;
           case "BORDERLINEDASHSTYLE"               :ni.BorderlineDashStyle               =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BORDERLINEWIDTH"                   :ni.BorderlineWidth                   =to_int();
                                                     break;
           // BORDERSKIN opens a nested group: C.BORDERSKIN.SKINSTYLE=EMBED reaches
           // ni_border_skin_v with the segment SKINSTYLE.
           case "BORDERSKIN"                        :ni_border_skin_v(ni.BorderSkin);
                                                     break;
           case "BORDERWIDTH"                       :ni.BorderWidth                       =to_int();
                                                     break;
           case "CAPTURE"                           :ni.Capture                           =bool_b();
                                                     break;
           case "DOCK"                              :ni.Dock                              =(DockStyle)Enum.Parse(typeof(DockStyle)
                                                                                                                           ,data_enum_s
                                                                                                                           ,true);
                                                     break;
           // Fonts are given as name, size and up to three styles; font_n builds them, with 12
           // points when no size is given.
           case "FONT"                              :ni.Font                              =font_n();
                                                     break;
           case "FORECOLOR"                         :ni.ForeColor                         =color_n();
                                                     break;
           // Sets the control and the static height; a value above height_max is cut down, so with
           // a limit of 990 HEIGHT=1200 gives 990. The constructor applies the static value at the
           // end, so this key decides the final height.
           case "HEIGHT"                            :ni.Height                            =to_int();
                                                                 height=to_int();
                                                                 if(height > height_max)
                                                                  {ni.Height=height=height_max;}
                                                     break;
           case "ISSOFTSHADOWS"                     :ni.IsSoftShadows                     =bool_b();
                                                     break;
           case "LEFT"                              :ni.Left                              =to_int();
                                                     break;
           case "LOCATION"                          :ni.Location                          =point_n();
                                                     break;
           case "NAME"                              :ni.Name                              =data_s;
                                                     break;
           case "PALETTE"                           :ni.Palette                           =(ChartColorPalette)Enum.Parse(typeof(ChartColorPalette)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           // to_double_o returns 0 for an empty value and records an error for text that is not a
           // number.
           case "RENDERINGDPIX"                     :ni.RenderingDpiX                     =to_double_o();
                                                     break;
           case "RENDERINGDPIY"                     :ni.RenderingDpiY                     =to_double_o();
                                                     break;
           case "RIGHTTOLEFT"                       :ni.RightToLeft                       =(RightToLeft)Enum.Parse(typeof(RightToLeft)
                                                                                                                   ,data_enum_s
                                                                                                                   ,true);
                                                     break;
           // SIZE uses the point form, read as width,height; a missing height is 0.
           case "SIZE"                              :ni.Size                              =size_n();
                                                     break;
           case "SUPPRESSEXCEPTIONS"                :ni.SuppressExceptions                =bool_b();
                                                     break;
           case "TEXT"                              :ni.Text                              =data_s;
                                                     break;
           case "TEXTANTIALIASINGQUALITY"           :ni.TextAntiAliasingQuality           =(TextAntiAliasingQuality)Enum.Parse(typeof(TextAntiAliasingQuality)
                                                                                                                               ,data_enum_s
                                                                                                                               ,true);
                                                     break;
           case "TOP"                               :ni.Top                               =to_int();
                                                     break;
           // Clamped like HEIGHT: with width_max 1870, WIDTH=2500 gives 1870, and the static width
           // decides the final size and the print area.
           case "WIDTH"                             :ni.Width                             =to_int();
                                                                 width=to_int();
                                                                 if(width > width_max)
                                                                  {ni.Width=width=width_max;}
                                                     break;
           // err_cmd_v records the unknown segment; the reading loop stops once this handler
           // returns. Each handler's default case does the same.
           default                                  :err_cmd_v();
                                                     break;
          }}
 /// <summary>
 /// Sets the chart's border skin, reached through C.BORDERSKIN.; keys are matched on the segment
 /// after BORDERSKIN, and any deeper path is ignored by these flat cases.
 /// </summary>
 private void      ni_border_skin_v(BorderSkin ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "BACKCOLOR"                        :ni.BackColor                =color_n();
                                                     break;
           case "BACKGRADIENTSTYLE"                :ni.BackGradientStyle        =(GradientStyle)Enum.Parse(typeof(GradientStyle)
                                                                                                                 ,data_enum_s
                                                                                                                 ,true);
                                                     break;
           case "BACKHATCHSTYLE"                   :ni.BackHatchStyle           =(ChartHatchStyle)Enum.Parse(typeof(ChartHatchStyle)
                                                                                                                 ,data_enum_s
                                                                                                                 ,true);
                                                     break;
           case "BACKIMAGE"                        :ni.BackImage                =data_s;
                                                     break;
           case "BACKIMAGEALIGNMENT"               :ni.BackImageAlignment       =(ChartImageAlignmentStyle)Enum.Parse(typeof(ChartImageAlignmentStyle)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BACKIMAGETRANSPARENTCOLOR"        :ni.BackImageTransparentColor=color_n();
                                                     break;
           case "BACKIMAGEWRAPMODE"                :ni.BackImageWrapMode        =(ChartImageWrapMode)Enum.Parse(typeof(ChartImageWrapMode)
                                                                                                                     ,data_enum_s
                                                                                                                     ,true);
                                                     break;
           case "BACKSECONDARYCOLOR"               :ni.BackSecondaryColor       =color_n();
                                                     break;
           case "BORDERCOLOR"                      :ni.BorderColor              =color_n();
                                                     break;
           case "BORDERDASHSTYLE"                  :ni.BorderDashStyle          =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                     break;
           case "BORDERWIDTH"                      :ni.BorderWidth              =to_int();
                                                     break;
           case "PAGECOLOR"                        :ni.PageColor                =color_n();
                                                     break;
           case "SKINSTYLE"                        :ni.SkinStyle                =(BorderSkinStyle)Enum.Parse(typeof(BorderSkinStyle)
                                                                                                            ,data_enum_s
                                                                                                            ,true);
                                                     break;
           default                                 :err_cmd_v();
                                                     break;
          }}
 /// <summary>
 /// Handles A. and CHARTAREA. keys for chart area 0. AXISX to AXISY2, CURSORX, CURSORY,
 /// AREA3DSTYLE, POSITION and INNERPLOTPOSITION pass the rest of the path to deeper handlers, so
 /// A.AXISY.MAXIMUM=100 and Y.MAXIMUM=100 do the same thing.
 /// </summary>
 private void      ni_chart_area_v(ChartArea ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ALIGNMENTORIENTATION"             :ni.AlignmentOrientation             =(AreaAlignmentOrientations)Enum.Parse(typeof(AreaAlignmentOrientations)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "ALIGNMENTSTYLE"                   :ni.AlignmentStyle                   =(AreaAlignmentStyles)Enum.Parse(typeof(AreaAlignmentStyles)
                                                                                                                        ,data_enum_s
                                                                                                                        ,true);
                                                     break;
           case "ALIGNWITHCHARTAREA"               :ni.AlignWithChartArea               =data_s;
                                                     break;
           // A.AREA3DSTYLE.ENABLE3D=TRUE switches the area to 3D; the other 3D keys follow the
           // same path.
           case "AREA3DSTYLE"                      :ni_chart_area_3d_style_v(ni.Area3DStyle);
                                                     break;
           case "AXISX"                            :ni_axis_v(ni.AxisX);
                                                     break;
           case "AXISX2"                           :ni_axis_v(ni.AxisX2);
                                                     break;
           case "AXISY"                            :ni_axis_v(ni.AxisY);
                                                     break;
           case "AXISY2"                           :ni_axis_v(ni.AxisY2);
                                                     break;
           case "BACKCOLOR"                        :ni.BackColor                        =color_n();
                                                     break;
           case "BACKGRADIENTSTYLE"                :ni.BackGradientStyle                =(GradientStyle)Enum.Parse(typeof(GradientStyle)
                                                                                                                      ,data_enum_s
                                                                                                                      ,true);
                                                     break;
           case "BACKHATCHSTYLE"                   :ni.BackHatchStyle                   =(ChartHatchStyle)Enum.Parse(typeof(ChartHatchStyle)
                                                                                                                    ,data_enum_s
                                                                                                                    ,true);
                                                     break;
           case "BACKIMAGE"                        :ni.BackImage                        =data_s;
                                                     break;
           case "BACKIMAGEALIGNMENT"               :ni.BackImageAlignment               =(ChartImageAlignmentStyle)Enum.Parse(typeof(ChartImageAlignmentStyle)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BACKIMAGETRANSPARENTCOLOR"        :ni.BackImageTransparentColor=color_n();
                                                     break;
           case "BACKIMAGEWRAPMODE"                :ni.BackImageWrapMode        =(ChartImageWrapMode)Enum.Parse(typeof(ChartImageWrapMode)
                                                                                                                     ,data_enum_s
                                                                                                                     ,true);
                                                     break;
           case "BACKSECONDARYCOLOR"               :ni.BackSecondaryColor       =color_n();
                                                     break;
           case "BORDERCOLOR"                      :ni.BorderColor              =color_n();
                                                     break;
           case "BORDERDASHSTYLE"                  :ni.BorderDashStyle          =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                     break;
           case "BORDERWIDTH"                      :ni.BorderWidth              =to_int();
                                                     break;
           // Cursor keys such as A.CURSORX.ISUSERENABLED=TRUE go to ni_cursor_v with the X or Y
           // cursor.
           case "CURSORX"                          :ni_cursor_v(ni.CursorX);
                                                     break;
           case "CURSORY"                          :ni_cursor_v(ni.CursorY);
                                                     break;
           // Both position keys use ni_element_position_v, for example A.POSITION.X=10 or
           // A.INNERPLOTPOSITION.WIDTH=80.
           case "INNERPLOTPOSITION"                :ni_element_position_v(ni.InnerPlotPosition);
                                                     break;
           case "ISSAMEFONTSIZEFORALLAXES"         :ni.IsSameFontSizeForAllAxes=bool_b();
                                                     break;
           case "NAME"                             :ni.Name                    =data_s;
                                                     break;
           case "POSITION"                         :ni_element_position_v(ni.Position);
                                                     break;
           case "SHADOWCOLOR"                      :ni.ShadowColor             =color_n();
                                                     break;
           case "SHADOWOFFSET"                     :ni.ShadowOffset            =to_int();
                                                     break;
           case "VISIBLE"                          :ni.Visible                 =bool_b();
                                                     break;
           default                                 :err_cmd_v();
                                                     break;
          }}
 /// <summary>
 /// Handles A.AREA3DSTYLE. keys. ENABLE3D, ISCLUSTERED and ISRIGHTANGLEAXES are bools; INCLINATION,
 /// PERSPECTIVE, ROTATION, the depths and the wall width are all read as integers through to_int.
 /// </summary>
 private void      ni_chart_area_3d_style_v(ChartArea3DStyle ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ENABLE3D"                         :ni.Enable3D                       =bool_b();
                                                     break;
           case "INCLINATION"                      :ni.Inclination                    =to_int();
                                                     break;
           case "ISCLUSTERED"                      :ni.IsClustered                    =bool_b();
                                                     break;
           case "ISRIGHTANGLEAXES"                 :ni.IsRightAngleAxes               =bool_b();
                                                     break;
           case "LIGHTSTYLE"                       :ni.LightStyle                     =(LightStyle)Enum.Parse(typeof(LightStyle)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                     break;
           case "PERSPECTIVE"                      :ni.Perspective                    =to_int();
                                                     break;
           case "POINTDEPTH"                       :ni.PointDepth                     =to_int();
                                                     break;
           case "POINTGAPDEPTH"                    :ni.PointGapDepth                  =to_int();
                                                     break;
           case "ROTATION"                         :ni.Rotation                       =to_int();
                                                     break;
           case "WALLWIDTH"                        :ni.WallWidth                      =to_int();
                                                     break;
           default                                 :err_cmd_v();
                                                     break;
          }}
 /// <summary>
 /// Handles the area cursors. INTERVAL, POSITION and the selection bounds are doubles and LINEWIDTH
 /// an integer. The parameter type is written with its full namespace because Cursor alone would
 /// name the Windows Forms mouse cursor.
 /// </summary>
 private void      ni_cursor_v(System.Windows.Forms.DataVisualization.Charting.Cursor ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "AUTOSCROLL"                       :ni.AutoScroll                 =bool_b();
                                                     break;
           case "AXISTYPE"                         :ni.AxisType                   =(AxisType)Enum.Parse(typeof(AxisType)
                                                                                                       ,data_enum_s
                                                                                                       ,true);
                                                     break;
           case "INTERVAL"                         :ni.Interval                   =to_double_o();
                                                     break;
           case "INTERVALOFFSET"                   :ni.IntervalOffset             =to_double_o();
                                                     break;
           case "INTERVALOFFSETTYPE"               :ni.IntervalOffsetType         =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                      ,data_enum_s
                                                                                                                      ,true);
                                                     break;
           case "INTERVALTYPE"                     :ni.IntervalType               =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                      ,data_enum_s
                                                                                                                      ,true);
                                                     break;
           case "ISUSERENABLED"                    :ni.IsUserEnabled              =bool_b();
                                                     break;
           case "ISUSERSELECTIONENABLED"           :ni.IsUserSelectionEnabled     =bool_b();
                                                     break;
           case "LINECOLOR"                        :ni.LineColor                  =color_n();
                                                     break;
           case "LINEDASHSTYLE"                    :ni.LineDashStyle              =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                 ,data_enum_s
                                                                                                                 ,true);
                                                     break;
           case "LINEWIDTH"                        :ni.LineWidth                  =to_int();
                                                     break;
           case "POSITION"                         :ni.Position                   =to_double_o();
                                                     break;
           case "SELECTIONCOLOR"                   :ni.SelectionColor             =color_n();
                                                     break;
           case "SELECTIONEND"                     :ni.SelectionEnd               =to_double_o();
                                                     break;
           case "SELECTIONSTART"                   :ni.SelectionStart             =to_double_o();
                                                     break;
           default                                 :err_cmd_v();
                                                     break;
          }}
 /// <summary>
 /// Sets an ElementPosition; the four coordinates are floats via to_float_f and AUTO is a bool.
 /// Reached from the area POSITION and INNERPLOTPOSITION keys and from the title and legend
 /// POSITION keys.
 /// </summary>
 private void      ni_element_position_v(ElementPosition ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "AUTO"                   :ni.Auto              =bool_b();
                                           break;
           case "HEIGHT"                 :ni.Height               =to_float_f();
                                           break;
           case "WIDTH"                  :ni.Width                =to_float_f();
                                           break;
           case "X"                      :ni.X                    =to_float_f();
                                           break;
           case "Y"                      :ni.Y                    =to_float_f();
                                           break;
           default                       :err_cmd_v();
                                           break;
          }}
 /// <summary>
 /// Handles T. and TITLE. keys for title 0. POSITION goes on to ni_element_position_v; the other
 /// keys set one title property each.
 /// </summary>
 private void      ni_title_v(Title ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ALIGNMENT"                        :ni.Alignment                         =(ContentAlignment)Enum.Parse(typeof(ContentAlignment)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BACKCOLOR"                        :ni.BackColor                         =color_n();
                                                     break;
           case "BACKGRADIENTSTYLE"                :ni.BackGradientStyle                 =(GradientStyle)Enum.Parse(typeof(GradientStyle)
                                                                                                                            ,data_enum_s
                                                                                                                            ,true);
                                                     break;
           case "BACKHATCHSTYLE"                   :ni.BackHatchStyle                    =(ChartHatchStyle)Enum.Parse(typeof(ChartHatchStyle)
                                                                                                                            ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BACKIMAGE"                        :ni.BackImage                         =data_s;
                                                     break;
           case "BACKIMAGEALIGNMENT"               :ni.BackImageAlignment                =(ChartImageAlignmentStyle)Enum.Parse(typeof(ChartImageAlignmentStyle)
                                                                                                                                 ,data_enum_s
                                                                                                                                 ,true);
                                                     break;
           case "BACKIMAGETRANSPARENTCOLOR"        :ni.BackImageTransparentColor         =color_n();
                                                     break;
           case "BACKIMAGEWRAPMODE"                :ni.BackImageWrapMode                 =(ChartImageWrapMode)Enum.Parse(typeof(ChartImageWrapMode)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BACKSECONDARYCOLOR"               :ni.BackSecondaryColor                =color_n();
                                                     break;
           case "BORDERCOLOR"                      :ni.BorderColor                       =color_n();
                                                     break;
           case "BORDERDASHSTYLE"                  :ni.BorderDashStyle                   =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                           ,data_enum_s
                                                                                                                           ,true);
                                                     break;
           case "BORDERWIDTH"                      :ni.BorderWidth                       =to_int();
                                                     break;
           case "DOCKEDTOCHARTAREA"                :ni.DockedToChartArea                 =data_s;
                                                     break;
           case "DOCKING"                          :ni.Docking                           =(Docking)Enum.Parse(typeof(Docking)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                     break;
           case "DOCKINGOFFSET"                    :ni.DockingOffset                     =to_int();
                                                     break;
           case "FONT"                             :ni.Font                              =font_n();
                                                     break;
           case "FORECOLOR"                        :ni.ForeColor                         =color_n();
                                                     break;
           case "ISDOCKEDINSIDECHARTAREA"          :ni.IsDockedInsideChartArea           =bool_b();
                                                     break;
           case "NAME"                             :ni.Name                              =data_s;
                                                     break;
           case "POSITION"                         :ni_element_position_v(ni.Position);
                                                     break;
           case "SHADOWCOLOR"                      :ni.ShadowColor                       =color_n();
                                                     break;
           case "SHADOWOFFSET"                     :ni.ShadowOffset                      =to_int();
                                                     break;
           // TEXT also sets the form caption, which print_print_vn uses as the print document
           // name.
           case "TEXT"                             :ni.Text                              =data_s;
                                                                                            Text=data_s;
                                                     break;
           case "TEXTORIENTATION"                  :ni.TextOrientation                   =(TextOrientation)Enum.Parse(typeof(TextOrientation)
                                                                                                                      ,data_enum_s
                                                                                                                      ,true);
                                                     break;
           case "TEXTSTYLE"                        :ni.TextStyle                         =(TextStyle)Enum.Parse(typeof(TextStyle)
                                                                                                                ,data_enum_s
                                                                                                                ,true);
                                                     break;
           case "TOOLTIP"                          :ni.ToolTip                           =data_s;
                                                     break;
           case "VISIBLE"                          :ni.Visible                           =bool_b();
                                                     break;
           default                                 :err_cmd_v();
                                                     break;
          }}
 /// <summary>
 /// Handles L. and LEGEND. keys for legend 0. POSITION is handed to ni_element_position_v; the
 /// other keys set one legend property each, with separators, alignments and styles given as enum
 /// names.
 /// </summary>
 private void      ni_legend_v(Legend ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ALIGNMENT"                        :ni.Alignment                         =(StringAlignment)Enum.Parse(typeof(StringAlignment)
                                                                                                                           ,data_enum_s
                                                                                                                           ,true);
                                                     break;
           case "AUTOFITMINFONTSIZE"               :ni.AutoFitMinFontSize                =to_int();
                                                     break;
           case "BACKCOLOR"                        :ni.BackColor                         =color_n();
                                                     break;
           case "BACKGRADIENTSTYLE"                :ni.BackGradientStyle                 =(GradientStyle)Enum.Parse(typeof(GradientStyle)
                                                                                                                            ,data_enum_s
                                                                                                                            ,true);
                                                     break;
           case "BACKHATCHSTYLE"                   :ni.BackHatchStyle                    =(ChartHatchStyle)Enum.Parse(typeof(ChartHatchStyle)
                                                                                                                            ,data_enum_s
                                                                                                                            ,true);
                                                     break;
           case "BACKIMAGE"                        :ni.BackImage                         =data_s;
                                                     break;
           case "BACKIMAGEALIGNMENT"               :ni.BackImageAlignment                =(ChartImageAlignmentStyle)Enum.Parse(typeof(ChartImageAlignmentStyle)
                                                                                                                                 ,data_enum_s
                                                                                                                                 ,true);
                                                     break;
           case "BACKIMAGETRANSPARENTCOLOR"        :ni.BackImageTransparentColor         =color_n();
                                                     break;
           case "BACKIMAGEWRAPMODE"                :ni.BackImageWrapMode                 =(ChartImageWrapMode)Enum.Parse(typeof(ChartImageWrapMode)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                     break;
           case "BACKSECONDARYCOLOR"               :ni.BackSecondaryColor                =color_n();
                                                     break;
           case "BORDERCOLOR"                      :ni.BorderColor                       =color_n();
                                                     break;
           case "BORDERDASHSTYLE"                  :ni.BorderDashStyle                   =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                           ,data_enum_s
                                                                                                                           ,true);
                                                     break;
           case "BORDERWIDTH"                      :ni.BorderWidth                       =to_int();
                                                     break;
           case "DOCKEDTOCHARTAREA"                :ni.DockedToChartArea                 =data_s;
                                                     break;
           case "DOCKING"                          :ni.Docking                           =(Docking)Enum.Parse(typeof(Docking)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                     break;
           case "ENABLED"                          :ni.Enabled                           =bool_b();
                                                     break;
           case "FONT"                             :ni.Font                              =font_n();
                                                     break;
           case "FORECOLOR"                        :ni.ForeColor                         =color_n();
                                                     break;
           case "HEADERSEPARATOR"                  :ni.HeaderSeparator                   =(LegendSeparatorStyle)Enum.Parse(typeof(LegendSeparatorStyle)
                                                                                                                           ,data_enum_s
                                                                                                                           ,true);
                                                     break;
           case "HEADERSEPARATORCOLOR"             :ni.HeaderSeparatorColor              =color_n();
                                                     break;
           case "INSIDECHARTAREA"                  :ni.InsideChartArea                   =data_s;
                                                     break;
           case "INTERLACEDROWS"                   :ni.InterlacedRows                    =bool_b();
                                                     break;
           case "INTERLACEDROWSCOLOR"              :ni.InterlacedRowsColor               =color_n();
                                                     break;
           case "ISDOCKEDINSIDECHARTAREA"          :ni.IsDockedInsideChartArea           =bool_b();
                                                     break;
           case "ISEQUALLYSPACEDITEMS"             :ni.IsEquallySpacedItems              =bool_b();
                                                     break;
           case "ISTEXTAUTOFIT"                    :ni.IsTextAutoFit                     =bool_b();
                                                     break;
           case "ITEMCOLUMNSEPARATOR"              :ni.ItemColumnSeparator               =(LegendSeparatorStyle)Enum.Parse(typeof(LegendSeparatorStyle)
                                                                                                                              ,data_enum_s
                                                                                                                              ,true);
                                                     break;
           case "ITEMCOLUMNSEPARATORCOLOR"         :ni.ItemColumnSeparatorColor          =color_n();
                                                     break;
           case "ITEMCOLUMNSPACING"                :ni.ItemColumnSpacing                 =to_int();
                                                     break;
           case "LEGENDITEMORDER"                  :ni.LegendItemOrder                   =(LegendItemOrder)Enum.Parse(typeof(LegendItemOrder)
                                                                                                                         ,data_enum_s
                                                                                                                         ,true);
                                                     break;
           case "LEGENDSTYLE"                      :ni.LegendStyle                       =(LegendStyle)Enum.Parse(typeof(LegendStyle)
                                                                                                                 ,data_enum_s
                                                                                                                 ,true);
                                                     break;
           // MAXIMUMAUTOSIZE is read as a float through to_float_f.
           case "MAXIMUMAUTOSIZE"                  :ni.MaximumAutoSize                   =to_float_f();
                                                     break;
           case "NAME"                             :ni.Name                              =data_s;
                                                     break;
           case "POSITION"                         :ni_element_position_v(ni.Position);
                                                     break;
           case "SHADOWCOLOR"                      :ni.ShadowColor                       =color_n();
                                                     break;
           case "SHADOWOFFSET"                     :ni.ShadowOffset                      =to_int();
                                                     break;
           case "TABLESTYLE"                       :ni.TableStyle                        =(LegendTableStyle)Enum.Parse(typeof(LegendTableStyle)
                                                                                                                       ,data_enum_s
                                                                                                                       ,true);
                                                     break;
           case "TEXTWRAPTHRESHOLD"                :ni.TextWrapThreshold                 =to_int();
                                                     break;
           case "TITLE"                            :ni.Title                             =data_s;
                                                     break;
           case "TITLEALIGNMENT"                   :ni.TitleAlignment                    =(StringAlignment)Enum.Parse(typeof(StringAlignment)
                                                                                                                      ,data_enum_s
                                                                                                                      ,true);
                                                     break;
           case "TITLEBACKCOLOR"                   :ni.TitleBackColor                    =color_n();
                                                     break;
           case "TITLEFONT"                        :ni.TitleFont                         =font_n();
                                                     break;
           case "TITLEFORECOLOR"                   :ni.TitleForeColor                    =color_n();
                                                     break;
           case "TITLESEPARATOR"                   :ni.TitleSeparator                    =(LegendSeparatorStyle)Enum.Parse(typeof(LegendSeparatorStyle)
                                                                                                                          ,data_enum_s
                                                                                                                          ,true);
                                                     break;
           case "TITLESEPARATORCOLOR"              :ni.TitleSeparatorColor               =color_n();
                                                     break;
           default                                  :err_cmd_v();
                                                     break;
          }}
 /// <summary>
 /// Shared by X, X2, Y, Y2 and the A.AXIS paths. LABELSTYLE, MAJORGRID, MINORGRID, MAJORTICKMARK,
 /// MINORTICKMARK, SCALEBREAKSTYLE, SCALEVIEW and SCROLLBAR pass the remaining path down, as in
 /// Y.MAJORGRID.LINECOLOR=GRAY.
 /// </summary>
 private void      ni_axis_v(Axis ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ARROWSTYLE"                       :ni.ArrowStyle                  =(AxisArrowStyle)Enum.Parse(typeof(AxisArrowStyle)
                                                                                                               ,data_enum_s
                                                                                                               ,true);
                                                    break;
           case "CROSSING"                         :ni.Crossing                    =to_double_o();
                                                    break;
           // Axis ENABLED takes an AxisEnabled name such as TRUE, FALSE or AUTO, not a bool_b
           // value.
           case "ENABLED"                          :ni.Enabled                     =(AxisEnabled)Enum.Parse(typeof(AxisEnabled)
                                                                                                           ,data_enum_s
                                                                                                           ,true);
                                                    break;
           case "INTERLACEDCOLOR"                  :ni.InterlacedColor             =color_n();
                                                    break;
           // Axis INTERVAL is read through to_int, while LABELSTYLE.INTERVAL goes through
           // to_double_o.
           case "INTERVAL"                         :ni.Interval                    =to_int();
                                                    break;
           case "INTERVALAUTOMODE"                 :ni.IntervalAutoMode            =(IntervalAutoMode)Enum.Parse(typeof(IntervalAutoMode)
                                                                                                                ,data_enum_s
                                                                                                                ,true);
                                                    break;
           case "INTERVALOFFSET"                   :ni.IntervalOffset              =to_double_o();
                                                    break;
           case "INTERVALOFFSETTYPE"               :ni.IntervalOffsetType          =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                    ,data_enum_s
                                                                                                                    ,true);
                                                    break;
           case "INTERVALTYPE"                     :ni.IntervalType                =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                    ,data_enum_s
                                                                                                                    ,true);
                                                    break;
           case "ISINTERLACED"                     :ni.IsInterlaced                =bool_b();
                                                    break;
           case "ISLABELAUTOFIT"                   :ni.IsLabelAutoFit              =bool_b();
                                                    break;
           case "ISLOGARITHMIC"                    :ni.IsLogarithmic               =bool_b();
                                                    break;
           case "ISMARGINVISIBLE"                  :ni.IsMarginVisible             =bool_b();
                                                    break;
           case "ISMARKSNEXTTOAXIS"                :ni.IsMarksNextToAxis           =bool_b();
                                                    break;
           case "ISREVERSED"                       :ni.IsReversed                  =bool_b();
                                                    break;
           case "ISSTARTEDFROMZERO"                :ni.IsStartedFromZero           =bool_b();
                                                    break;
           case "LABELAUTOFITMAXFONTSIZE"          :ni.LabelAutoFitMaxFontSize     =to_int();
                                                    break;
           case "LABELAUTOFITMINFONTSIZE"          :ni.LabelAutoFitMinFontSize     =to_int();
                                                    break;
           case "LABELAUTOFITSTYLE"                :ni.LabelAutoFitStyle           =(LabelAutoFitStyles)Enum.Parse(typeof(LabelAutoFitStyles)
                                                                                                                  ,data_enum_s
                                                                                                                  ,true);
                                                    break;
           case "LABELSTYLE"                       :ni_label_style_v(ni.LabelStyle);
                                                    break;
           case "LINECOLOR"                        :ni.LineColor                   =color_n();
                                                    break;
           case "LINEDASHSTYLE"                    :ni.LineDashStyle               =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                              ,data_enum_s
                                                                                                              ,true);
                                                    break;
           case "LINEWIDTH"                        :ni.LineWidth                   =to_int();
                                                    break;
           case "LOGARITHMBASE"                    :ni.LogarithmBase               =to_double_o();
                                                    break;
           case "MAJORGRID"                        :ni_grid_v(ni.MajorGrid);
                                                    break;
           case "MAJORTICKMARK"                    :ni_tick_mark_v(ni.MajorTickMark);
                                                    break;
           // MAXIMUM and MINIMUM accept decimals; Y.MINIMUM=0 together with Y.MAXIMUM=100 fixes
           // the Y range.
           case "MAXIMUM"                          :ni.Maximum                     =to_double_o();
                                                    break;
           case "MAXIMUMAUTOSIZE"                  :ni.MaximumAutoSize             =to_float_f();
                                                    break;
           case "MINIMUM"                          :ni.Minimum                     =to_double_o();
                                                    break;
           case "MINORGRID"                        :ni_grid_v(ni.MinorGrid);
                                                    break;
           case "MINORTICKMARK"                    :ni_tick_mark_v(ni.MinorTickMark);
                                                    break;
           case "NAME"                             :ni.Name                        =data_s;
                                                    break;
           case "SCALEBREAKSTYLE"                  :ni_axis_scale_break_style_v(ni.ScaleBreakStyle);
                                                    break;
           case "SCALEVIEW"                        :ni_axis_scale_view_v(ni.ScaleView);
                                                    break;
           case "SCROLLBAR"                        :ni_axis_scroll_bar_v(ni.ScrollBar);
                                                    break;
           case "TEXTORIENTATION"                  :ni.TextOrientation             =(TextOrientation)Enum.Parse(typeof(TextOrientation)
                                                                                                               ,data_enum_s
                                                                                                               ,true);
                                                    break;
           case "TITLE"                            :ni.Title                       =data_s;
                                                    break;
           case "TITLEALIGNMENT"                   :ni.TitleAlignment              =(StringAlignment)Enum.Parse(typeof(StringAlignment)
                                                                                                               ,data_enum_s
                                                                                                               ,true);
                                                    break;
           case "TITLEFONT"                        :ni.TitleFont                   =font_n();
                                                    break;
           case "TITLEFORECOLOR"                   :ni.TitleForeColor              =color_n();
                                                    break;
           case "TOOLTIP"                          :ni.ToolTip                     =data_s;
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Shared by MAJORGRID and MINORGRID; ENABLED is a bool here, unlike the axis ENABLED, which takes
 /// an AxisEnabled name.
 /// </summary>
 private void      ni_grid_v(Grid ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ENABLED"                          :ni.Enabled              =bool_b();
                                                    break;
           case "INTERVAL"                         :ni.Interval             =to_int();
                                                    break;
           case "INTERVALOFFSET"                   :ni.IntervalOffset       =to_double_o();
                                                    break;
           case "INTERVALOFFSETTYPE"               :ni.IntervalOffsetType   =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                    break;
           case "INTERVALTYPE"                     :ni.IntervalType         =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                    break;
           case "LINECOLOR"                        :ni.LineColor            =color_n();
                                                    break;
           case "LINEDASHSTYLE"                    :ni.LineDashStyle        =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                       ,data_enum_s
                                                                                                       ,true);
                                                    break;
           case "LINEWIDTH"                        :ni.LineWidth            =to_int();
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Shared by MAJORTICKMARK and MINORTICKMARK; SIZE is a float and TICKMARKSTYLE an enum name.
 /// </summary>
 private void      ni_tick_mark_v(TickMark ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ENABLED"                          :ni.Enabled              =bool_b();
                                                    break;
           case "INTERVAL"                         :ni.Interval             =to_int();
                                                    break;
           case "INTERVALOFFSET"                   :ni.IntervalOffset       =to_double_o();
                                                    break;
           case "INTERVALOFFSETTYPE"               :ni.IntervalOffsetType   =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                    break;
           case "INTERVALTYPE"                     :ni.IntervalType         =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                    break;
           case "LINECOLOR"                        :ni.LineColor            =color_n();
                                                    break;
           case "LINEDASHSTYLE"                    :ni.LineDashStyle        =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                       ,data_enum_s
                                                                                                       ,true);
                                                    break;
           case "LINEWIDTH"                        :ni.LineWidth            =to_int();
                                                    break;
           case "SIZE"                             :ni.Size                 =to_float_f();
                                                    break;
           case "TICKMARKSTYLE"                    :ni.TickMarkStyle        =(TickMarkStyle)Enum.Parse(typeof(TickMarkStyle)
                                                                                                      ,data_enum_s
                                                                                                      ,true);
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Handles the axis LABELSTYLE path, as in X.LABELSTYLE.ANGLE=45. FORMAT keeps data_s as text, so
 /// a format string arrives upper-cased with underscores removed.
 /// </summary>
 private void      ni_label_style_v(LabelStyle ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ANGLE"                            :ni.Angle                               =to_int();
                                                    break;
           case "ENABLED"                          :ni.Enabled                             =bool_b();
                                                    break;
           case "FONT"                             :ni.Font                                =font_n();
                                                    break;
           case "FORECOLOR"                        :ni.ForeColor                           =color_n();
                                                    break;
           case "FORMAT"                           :ni.Format                              =data_s;
                                                    break;
           case "INTERVAL"                         :ni.Interval                            =to_double_o();
                                                    break;
           case "INTERVALOFFSET"                   :ni.IntervalOffset                      =to_double_o();
                                                    break;
           case "INTERVALOFFSETTYPE"               :ni.IntervalOffsetType                  =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                            ,data_enum_s
                                                                                                                            ,true);
                                                    break;
           case "INTERVALTYPE"                     :ni.IntervalType                        =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                            ,data_enum_s
                                                                                                                            ,true);
                                                    break;
           case "ISENDLABELVISIBLE"                :ni.IsEndLabelVisible                   =bool_b();
                                                    break;
           case "ISSTAGGERED"                      :ni.IsStaggered                         =bool_b();
                                                    break;
           case "TRUNCATEDLABELS"                  :ni.TruncatedLabels                     =bool_b();
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Handles an axis SCROLLBAR path; SIZE is a double and BUTTONSTYLE an enum name, which may be a
 /// comma list.
 /// </summary>
 private void      ni_axis_scroll_bar_v(AxisScrollBar ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "BACKCOLOR"                        :ni.BackColor           =color_n();
                                                    break;
           case "BUTTONCOLOR"                      :ni.ButtonColor         =color_n();
                                                    break;
           case "BUTTONSTYLE"                      :ni.ButtonStyle         =(ScrollBarButtonStyles)Enum.Parse(typeof(ScrollBarButtonStyles)
                                                                                                             ,data_enum_s
                                                                                                             ,true);
                                                    break;
           case "ENABLED"                          :ni.Enabled             =bool_b();
                                                    break;
           case "ISPOSITIONEDINSIDE"               :ni.IsPositionedInside  =bool_b();
                                                    break;
           case "LINECOLOR"                        :ni.LineColor           =color_n();
                                                    break;
           case "SIZE"                             :ni.Size                =to_double_o();
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Handles an axis SCALEBREAKSTYLE path; STARTFROMZERO takes an enum name rather than a bool.
 /// </summary>
 private void      ni_axis_scale_break_style_v(AxisScaleBreakStyle ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "BREAKLINESTYLE"                   :ni.BreakLineStyle                      =(BreakLineStyle)Enum.Parse(typeof(BreakLineStyle)
                                                                                                                      ,data_enum_s
                                                                                                                      ,true);
                                                    break;
           case "COLLAPSIBLESPACETHRESHOLD"        :ni.CollapsibleSpaceThreshold           =to_int();
                                                    break;
           case "ENABLED"                          :ni.Enabled                             =bool_b();
                                                    break;
           case "LINECOLOR"                        :ni.LineColor                           =color_n();
                                                    break;
           case "LINEDASHSTYLE"                    :ni.LineDashStyle                       =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                      ,data_enum_s
                                                                                                                      ,true);
                                                    break;
           case "LINEWIDTH"                        :ni.LineWidth                           =to_int();
                                                    break;
           case "MAXNUMBEROFBREAKS"                :ni.MaxNumberOfBreaks                   =to_int();
                                                    break;
           case "SPACING"                          :ni.Spacing                             =to_double_o();
                                                    break;
           case "STARTFROMZERO"                    :ni.StartFromZero                       =(StartFromZero)Enum.Parse(typeof(StartFromZero)
                                                                                                                     ,data_enum_s
                                                                                                                     ,true);
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Handles an axis SCALEVIEW path; sizes and positions are doubles and each matching TYPE key
 /// takes a DateTimeIntervalType name.
 /// </summary>
 private void      ni_axis_scale_view_v(AxisScaleView ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "MINSIZE"                          :ni.MinSize                        =to_double_o();
                                                    break;
           case "MINSIZETYPE"                      :ni.MinSizeType                    =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                      ,data_enum_s
                                                                                                                      ,true);
                                                    break;
           case "POSITION"                         :ni.Position                       =to_double_o();
                                                    break;
           case "SIZE"                             :ni.Size                           =to_double_o();
                                                    break;
           case "SIZETYPE"                         :ni.SizeType                       =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                      ,data_enum_s
                                                                                                                      ,true);
                                                    break;
           case "SMALLSCROLLMINSIZE"               :ni.SmallScrollMinSize             =to_double_o();
                                                    break;
           case "SMALLSCROLLMINSIZETYPE"           :ni.SmallScrollMinSizeType         =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                           ,data_enum_s
                                                                                                                           ,true);
                                                    break;
           case "SMALLSCROLLSIZE"                  :ni.SmallScrollSize                =to_double_o();
                                                    break;
           case "SMALLSCROLLSIZETYPE"              :ni.SmallScrollSizeType            =(DateTimeIntervalType)Enum.Parse(typeof(DateTimeIntervalType)
                                                                                                                       ,data_enum_s
                                                                                                                       ,true);
                                                    break;
           case "ZOOMABLE"                         :ni.Zoomable                       =bool_b();
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Applies a key without a group prefix to the newest series. Most keys set one property;
 /// EMPTYPOINTSTYLE and SMARTLABELSTYLE descend one more level, and the last three keys write named
 /// custom properties through the series indexer.
 /// </summary>
 private void      ni_series_v(Series ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "AXISLABEL"                        :ni.AxisLabel                          =data_s;
                                                    break;
           case "BACKGRADIENTSTYLE"                :ni.BackGradientStyle                  =(GradientStyle)Enum.Parse(typeof(GradientStyle)
                                                                                                                     ,data_enum_s
                                                                                                                     ,true);
                                                    break;
           case "BACKHATCHSTYLE"                   :ni.BackHatchStyle                     =(ChartHatchStyle)Enum.Parse(typeof(ChartHatchStyle)
                                                                                                                     ,data_enum_s
                                                                                                                     ,true);
                                                    break;
           case "BACKIMAGE"                        :ni.BackImage                          =data_s;
                                                    break;
           case "BACKIMAGEALIGNMENT"               :ni.BackImageAlignment                 =(ChartImageAlignmentStyle)Enum.Parse(typeof(ChartImageAlignmentStyle)
                                                                                                                               ,data_enum_s
                                                                                                                               ,true);
                                                    break;
           case "BACKIMAGETRANSPARENTCOLOR"        :ni.BackImageTransparentColor          =color_n();
                                                    break;
           case "BACKIMAGEWRAPMODE"                :ni.BackImageWrapMode                  =(ChartImageWrapMode)Enum.Parse(typeof(ChartImageWrapMode)
                                                                                                                         ,data_enum_s
                                                                                                                         ,true);
                                                    break;
           case "BACKSECONDARYCOLOR"               :ni.BackSecondaryColor                 =color_n();
                                                    break;
           case "BORDERCOLOR"                      :ni.BorderColor                        =color_n();
                                                    break;
           case "BORDERDASHSTYLE"                  :ni.BorderDashStyle                    =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                     ,data_enum_s
                                                                                                                     ,true);
                                                    break;
           case "BORDERWIDTH"                      :ni.BorderWidth                        =to_int();
                                                    break;
           case "CHARTAREA"                        :ni.ChartArea                          =data_s;
                                                    break;
           case "CHARTTYPENAME"                    :ni.ChartTypeName                      =data_s;
                                                    break;
           case "COLOR"                            :ni.Color                              =color_n();
                                                    break;
           // The whole value is stored as the custom property text; it has been upper-cased and
           // stripped of underscores like every value.
           case "CUSTOMPROPERTIES"                 :ni.CustomProperties                   =data_s;
                                                    break;
           // EMPTYPOINTSTYLE.COLOR=RED reaches ni_data_point_custom_properties_v with COLOR for
           // the series' empty-point style.
           case "EMPTYPOINTSTYLE"                  :ni_data_point_custom_properties_v(ni.EmptyPointStyle);
                                                    break;
           case "ENABLED"                          :ni.Enabled                            =bool_b();
                                                    break;
           case "FONT"                             :ni.Font                               =font_n();
                                                                                           break;
           case "ISVALUESHOWNASLABEL"              :ni.IsValueShownAsLabel                =bool_b();
                                                    break;
           case "ISVISIBLEINLEGEND"                :ni.IsVisibleInLegend                  =bool_b();
                                                    break;
           case "ISXVALUEINDEXED"                  :ni.IsXValueIndexed                    =bool_b();
                                                    break;
           case "LABEL"                            :ni.Label                              =data_s;
                                                    break;
           case "LABELANGLE"                       :ni.LabelAngle                         =to_int();
                                                    break;
           case "LABELBACKCOLOR"                   :ni.LabelBackColor                     =color_n();
                                                    break;
           case "LABELBORDERCOLOR"                 :ni.LabelBorderColor                   =color_n();
                                                    break;
           case "LABELBORDERDASHSTYLE"             :ni.LabelBorderDashStyle               =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                    break;
           case "LABELBORDERWIDTH"                 :ni.LabelBorderWidth                   =to_int();
                                                    break;
           case "LABELFORECOLOR"                   :ni.LabelForeColor                     =color_n();
                                                    break;
           case "LABELFORMAT"                      :ni.LabelFormat                        =data_s;
                                                    break;
           case "LABELTOOLTIP"                     :ni.LabelToolTip                       =data_s;
                                                    break;
           case "LEGEND"                           :ni.Legend                             =data_s;
                                                    break;
           case "LEGENDTEXT"                       :ni.LegendText                         =data_s;
                                                    break;
           case "LEGENDTOOLTIP"                    :ni.LegendToolTip                      =data_s;
                                                    break;
           case "MARKERBORDERCOLOR"                :ni.MarkerBorderColor                  =color_n();
                                                    break;
           case "MARKERBORDERWIDTH"                :ni.MarkerBorderWidth                  =to_int();
                                                    break;
           case "MARKERCOLOR"                      :ni.MarkerColor                        =color_n();
                                                    break;
           case "MARKERIMAGE"                      :ni.MarkerImage                        =data_s;
                                                    break;
           case "MARKERIMAGETRANSPARENTCOLOR"      :ni.MarkerImageTransparentColor        =color_n();
                                                    break;
           case "MARKERSIZE"                       :ni.MarkerSize                         =to_int();
                                                    break;
           case "MARKERSTEP"                       :ni.MarkerStep                         =to_int();
                                                    break;
           case "MARKERSTYLE"                      :ni.MarkerStyle                        =(MarkerStyle)Enum.Parse(typeof(MarkerStyle)
                                                                                                                  ,data_enum_s
                                                                                                                  ,true);
                                                    break;
           case "NAME"                             :ni.Name                               =data_s;
                                                    break;
           case "PALETTE"                          :ni.Palette                            =(ChartColorPalette)Enum.Parse(typeof(ChartColorPalette)
                                                                                                                        ,data_enum_s
                                                                                                                        ,true);
                                                    break;
           case "SHADOWCOLOR"                      :ni.ShadowColor                        =color_n();
                                                    break;
           case "SHADOWOFFSET"                     :ni.ShadowOffset                       =to_int();
                                                    break;
           case "SMARTLABELSTYLE"                  :ni_smart_label_style_v(ni.SmartLabelStyle);
                                                    break;
           case "TOOLTIP"                          :ni.ToolTip                            =data_s;
                                                    break;
           case "XAXISTYPE"                        :ni.XAxisType                          =(AxisType)Enum.Parse(typeof(AxisType)
                                                                                                               ,data_enum_s
                                                                                                               ,true);
                                                    break;
           case "XVALUEMEMBER"                     :ni.XValueMember                       =data_s;
                                                    break;
           case "XVALUETYPE"                       :ni.XValueType                         =(ChartValueType)Enum.Parse(typeof(ChartValueType)
                                                                                                                  ,data_enum_s
                                                                                                                  ,true);
                                                    break;
           case "YAXISTYPE"                        :ni.YAxisType                          =(AxisType)Enum.Parse(typeof(AxisType)
                                                                                                               ,data_enum_s
                                                                                                               ,true);
                                                    break;
           case "YVALUEMEMBERS"                    :ni.YValueMembers                      =data_s;
                                                    break;
           // Number of Y values per point; multi-column data rows supply their Y values in column
           // order after the first column.
           case "YVALUESPERPOINT"                  :ni.YValuesPerPoint                    =to_int();
                                                    break;
           case "YVALUETYPE"                       :ni.YValueType                         =(ChartValueType)Enum.Parse(typeof(ChartValueType)
                                                                                                                  ,data_enum_s
                                                                                                                  ,true);
                                                    break;
           // These three store data_s under the exact property name through the indexer, so
           // POINTWIDTH=0.5 sets PointWidth to the text 0.5.
           case "MAXPIXELPOINTWIDTH"               :ni["MaxPixelPointWidth"]              =data_s;
                                                    break;
           case "MINPIXELPOINTWIDTH"               :ni["MinPixelPointWidth"]              =data_s;
                                                    break;
           case "POINTWIDTH"                       :ni["PointWidth"]                      =data_s;
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Returns the text after the last dot of the quote-stripped value, or the whole value when there
 /// is no dot: CHARTDASHSTYLE.DASH gives DASH. It feeds enum, colour and font style names, never
 /// numbers.
 /// </summary>
 private string dot_s(string si)
   {string[] red_sx=z_p.split_sx(double_quote_cut_s(si),'.');return red_sx[red_sx.Length-1];}
 /// <summary>
 /// Trims, then removes one leading and one trailing double quote only when both are there and the
 /// text is longer than one character: "ABC" gives ABC, while "ABC with one quote stays as it is.
 /// </summary>
 private string double_quote_cut_s(string si)
               {string arg_s=z_p.trim_s(si);
                return 1 <arg_s.Length && arg_s[0]=='"' && arg_s[arg_s.Length-1]=='"'?
                       z_p.substring3_s(arg_s,1,arg_s.Length-2):arg_s;}
 /// <summary>
 /// Splits a dot path at its first dot: A.AXISX.TITLE gives class_s A and cmd_s AXISX.TITLE; with
 /// no dot the whole text goes to class_s and cmd_s becomes empty. Each handler calls it on cmd_s,
 /// so each level consumes one segment.
 /// </summary>
 private void class_cmd_v(string cmd_si)
   {int dot_i=z_p.index2c_i(cmd_si,'.');
    if(-1==dot_i){class_s=cmd_si;cmd_s="";}
    else       {class_s=z_p.substring3_s(cmd_si,0,dot_i);cmd_s=z_p.substring2_s(cmd_si,dot_i+1);}
   }
 /// <summary>
 /// Handles the series EMPTYPOINTSTYLE path, setting how empty points are drawn; its keys match the
 /// series keys that exist on DataPointCustomProperties.
 /// </summary>
 private void ni_data_point_custom_properties_v(DataPointCustomProperties ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "AXISLABEL"                        :ni.AxisLabel                         =data_s;
                                                    break;
           case "BACKGRADIENTSTYLE"                :ni.BackGradientStyle                 =(GradientStyle)Enum.Parse(typeof(GradientStyle)
                                                                                                                            ,data_enum_s
                                                                                                                            ,true);
                                                    break;
           case "BACKHATCHSTYLE"                   :ni.BackHatchStyle                    =(ChartHatchStyle)Enum.Parse(typeof(ChartHatchStyle)
                                                                                                                            ,data_enum_s
                                                                                                                            ,true);
                                                    break;
           case "BACKIMAGE"                        :ni.BackImage                         =data_s;
                                                    break;
           case "BACKIMAGEALIGNMENT"               :ni.BackImageAlignment                =(ChartImageAlignmentStyle)Enum.Parse(typeof(ChartImageAlignmentStyle)
                                                                                                                                 ,data_enum_s
                                                                                                                                 ,true);
                                                    break;
           case "BACKIMAGETRANSPARENTCOLOR"        :ni.BackImageTransparentColor         =color_n();
                                                    break;
           case "BACKIMAGEWRAPMODE"                :ni.BackImageWrapMode                 =(ChartImageWrapMode)Enum.Parse(typeof(ChartImageWrapMode)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                    break;
           case "BACKSECONDARYCOLOR"               :ni.BackSecondaryColor                =color_n();
                                                    break;
           case "BORDERCOLOR"                      :ni.BorderColor                       =color_n();
                                                    break;
           case "BORDERDASHSTYLE"                  :ni.BorderDashStyle                   =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                           ,data_enum_s
                                                                                                                           ,true);
                                                    break;
           case "BORDERWIDTH"                      :ni.BorderWidth                       =to_int();
                                                     break;
           case "COLOR"                            :ni.Color                             =color_n();
                                                    break;
           case "CUSTOMPROPERTIES"                 :ni.CustomProperties                  =data_s;
                                                    break;
           case "FONT"                             :ni.Font                              =font_n();
                                                    break;
           case "ISVALUESHOWNASLABEL"              :ni.IsValueShownAsLabel               =bool_b();
                                                    break;
           case "ISVISIBLEINLEGEND"                :ni.IsVisibleInLegend                 =bool_b();
                                                    break;
           case "LABEL"                            :ni.Label                             =data_s;
                                                    break;
           case "LABELANGLE"                       :ni.LabelAngle                        =to_int();
                                                    break;
           case "LABELBACKCOLOR"                   :ni.LabelBackColor                    =color_n();
                                                    break;
           case "LABELBORDERCOLOR"                 :ni.LabelBorderColor                  =color_n();
                                                    break;
           case "LABELBORDERDASHSTYLE"             :ni.LabelBorderDashStyle              =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                            ,data_enum_s
                                                                                                                            ,true);
                                                    break;
           case "LABELBORDERWIDTH"                 :ni.LabelBorderWidth                   =to_int();
                                                    break;
           case "LABELFORECOLOR"                   :ni.LabelForeColor                    =color_n();
                                                    break;
           case "LABELFORMAT"                      :ni.LabelFormat                       =data_s;
                                                    break;
           case "LABELTOOLTIP"                     :ni.LabelToolTip                      =data_s;
                                                    break;
           case "LEGENDTEXT"                       :ni.LegendText                        =data_s;
                                                    break;
           case "LEGENDTOOLTIP"                    :ni.LegendToolTip                     =data_s;
                                                    break;
           case "MARKERBORDERCOLOR"                :ni.MarkerBorderColor                 =color_n();
                                                    break;
           case "MARKERBORDERWIDTH"                :ni.MarkerBorderWidth                 =to_int();
                                                    break;
           case "MARKERCOLOR"                      :ni.MarkerColor                       =color_n();
                                                    break;
           case "MARKERIMAGE"                      :ni.MarkerImage                       =data_s;
                                                    break;
           case "MARKERIMAGETRANSPARENTCOLOR"      :ni.MarkerImageTransparentColor       =color_n();
                                                    break;
           case "MARKERSIZE"                       :ni.MarkerSize                        =to_int();
                                                    break;
           case "MARKERSTYLE"                      :ni.MarkerStyle                       =(MarkerStyle)Enum.Parse(typeof(MarkerStyle)
                                                                                                                 ,data_enum_s
                                                                                                                 ,true);
                                                    break;
           case "NAME"                             :ni.Name                              =data_s;
                                                    break;
           case "TOOLTIP"                          :ni.ToolTip                           =data_s;
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Handles SMARTLABELSTYLE. keys of the newest series. MOVINGDIRECTION takes a
 /// LabelAlignmentStyles name or a comma list such as TOP,BOTTOM, which Enum.Parse combines.
 /// </summary>
 private void      ni_smart_label_style_v(SmartLabelStyle ni)
   {class_cmd_v(cmd_s);
    switch(class_s)
          {case "ALLOWOUTSIDEPLOTAREA"             :ni.AllowOutsidePlotArea           =(LabelOutsidePlotAreaStyle)Enum.Parse(typeof(LabelOutsidePlotAreaStyle)
                                                                                                                             ,data_enum_s
                                                                                                                             ,true);
                                                    break;
           case "CALLOUTBACKCOLOR"                 :ni.CalloutBackColor               =color_n();
                                                    break;
           case "CALLOUTLINEANCHORCAPSTYLE"        :ni.CalloutLineAnchorCapStyle      =(LineAnchorCapStyle)Enum.Parse(typeof(LineAnchorCapStyle)
                                                                                                                     ,data_enum_s
                                                                                                                     ,true);
                                                    break;
           case "CALLOUTLINECOLOR"                 :ni.CalloutLineColor               =color_n();
                                                    break;
           case "CALLOUTLINEDASHSTYLE"             :ni.CalloutLineDashStyle           =(ChartDashStyle)Enum.Parse(typeof(ChartDashStyle)
                                                                                                                 ,data_enum_s
                                                                                                                 ,true);
                                                    break;
           case "CALLOUTLINEWIDTH"                 :ni.CalloutLineWidth               =to_int();
                                                    break;
           case "CALLOUTSTYLE"                     :ni.CalloutStyle                   =(LabelCalloutStyle)Enum.Parse(typeof(LabelCalloutStyle)
                                                                                                                    ,data_enum_s
                                                                                                                    ,true);
                                                    break;
           case "ENABLED"                          :ni.Enabled                        =bool_b();
                                                    break;
           case "ISMARKEROVERLAPPINGALLOWED"       :ni.IsMarkerOverlappingAllowed     =bool_b();
                                                    break;
           case "ISOVERLAPPEDHIDDEN"               :ni.IsOverlappedHidden             =bool_b();
                                                    break;
           case "MAXMOVINGDISTANCE"                :ni.MaxMovingDistance              =to_double_o();
                                                    break;
           case "MINMOVINGDISTANCE"                :ni.MinMovingDistance              =to_double_o();
                                                    break;
           case "MOVINGDIRECTION"                  :ni.MovingDirection                =(LabelAlignmentStyles)Enum.Parse(typeof(LabelAlignmentStyles)
                                                                                                                       ,data_enum_s
                                                                                                                       ,true);
                                                    break;
           default                                 :err_cmd_v();
                                                    break;
          }}
 /// <summary>
 /// Records the failure and builds the message from the key as typed and the segment that matched
 /// nothing: X.TITEL=abc gives CMD:X.TITEL(TITEL).
 /// </summary>
 private void err_cmd_v()
   {sw_err=ERR;
    z_p.err_s="CMD:"+cmd_org_s+"("+class_s+")";
   }
 /// <summary>
 /// Reuses the point parser, so 800,600 becomes a size of 800 by 600 and a lone 800 gives a height
 /// of 0.
 /// </summary>
 private Size      size_n(){return new Size(point_n());}
 /// <summary>
 /// Splits data_s on commas; the first part is X, the second Y, and any further parts are ignored.
 /// </summary>
 private Point     point_n()
   {string[] red_sx=z_p.split_sx(data_s,',');
    return new Point(to_int(z_p.trim_s(red_sx[0]))
                    ,2 <=red_sx.Length?to_int(z_p.trim_s(red_sx[1])):0);}
 /// <summary>
 /// Builds a font from comma-separated parts: name, size in points and up to three style names that
 /// are OR-ed together. One part gives a 12 point font; a sixth part or more is ignored.
 /// </summary>
 private Font      font_n()
   {string[] red_sx=z_p.split_sx(data_s,',');
    // The size part goes through to_int, so a bad size records an error and gives its returned
    // value.
    return 3>red_sx.Length?                 new Font(double_quote_cut_s(red_sx[0])                                                            //  MsGothic
                               ,            2<=red_sx.Length?to_int(z_p.trim_s(red_sx[1])):12)                                                //  MsGothic,12
           :     3==red_sx.Length?          new Font(double_quote_cut_s(red_sx[0])                             ,to_int(z_p.trim_s(red_sx[1]))      //  MsGothic,12,regular
                               ,            (FontStyle)Enum.Parse(typeof(FontStyle),dot_s(red_sx[2]),true))
           :     4==red_sx.Length?          new Font(double_quote_cut_s(red_sx[0])                             ,to_int(z_p.trim_s(red_sx[1]))      //  MsGothic,12,bold,italic
                               ,           (FontStyle)Enum.Parse(typeof(FontStyle),dot_s(red_sx[2]),true)
                                |          (FontStyle)Enum.Parse(typeof(FontStyle),dot_s(red_sx[3]),true))
           :                               new Font(double_quote_cut_s(red_sx[0])                             ,to_int(z_p.trim_s(red_sx[1]))       //  MsGothic,12,bold,italic,underline
                               ,           (FontStyle)Enum.Parse(typeof(FontStyle),dot_s(red_sx[2]),true)
                                |           (FontStyle)Enum.Parse(typeof(FontStyle),dot_s(red_sx[3]),true)
                                |           (FontStyle)Enum.Parse(typeof(FontStyle),dot_s(red_sx[4]),true));}
 /// <summary>
 /// Only TRUE or 1, after upper-casing, gives true; everything else is false with no error
 /// recorded.
 /// </summary>
 private bool      bool_b(){if(z_p.e3s_b(z_p.upper_s(data_s),"TRUE","1")){return true;}
                            return false;}
 /// <summary>
 /// Chooses the colour form by the number of comma-separated parts: one is a known colour name, two
 /// is alpha plus a name, three is red, green, blue and four or more is alpha, red, green, blue
 /// using the first four parts.
 /// </summary>
 private Color     color_n()
   {string[] red_sx=z_p.split_sx(data_s,',');
    // For 128,RED the alpha 128 is applied to Red, giving half-transparent red. Color.FromArgb
    // throws for a part outside 0 to 255, which ends reading through the constructor's catch.
    return 1 ==red_sx.Length?Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor),dot_s(red_sx[0]),true))                             //  "black"
           :          2 ==red_sx.Length?Color.FromArgb(to_int(z_p.trim_s(red_sx[0]))
                                                      ,Color.FromKnownColor((KnownColor)Enum.Parse(typeof(KnownColor),dot_s(red_sx[1]),true))) //  "128","black"
           :          3 ==red_sx.Length?Color.FromArgb(to_int(z_p.trim_s(red_sx[0]))
                                                      ,to_int(z_p.trim_s(red_sx[1]))
                                                      ,to_int(z_p.trim_s(red_sx[2])))                                                         //  "255","255","255"
           :                            Color.FromArgb(to_int(z_p.trim_s(red_sx[0]))
                                                      ,to_int(z_p.trim_s(red_sx[1]))
                                                      ,to_int(z_p.trim_s(red_sx[2]))
                                                      ,to_int(z_p.trim_s(red_sx[3])));                                                        //  "128","255","255","255"
   }
 /// <summary>
 /// Narrows the double parse to float for the ElementPosition and size properties.
 /// </summary>
 private float     to_float_f(){return(float)to_double_o();}
 /// <summary>
 /// Parses the current value; the overload below also parses data columns.
 /// </summary>
 private double to_double_o(){return to_double_o(data_s);}
 /// <summary>
 /// An empty text gives 0 without an error. Otherwise the parsed value is returned even when
 /// parsing failed; in that case err_s names the text and sw_err is set, and the callers' loops
 /// stop afterwards.
 /// </summary>
 private double to_double_o(string s_si)
   {if(z_p.e2s_b(s_si,"")){return 0;}
    double w_o=z_p.to_double_o(s_si,'-',0,0);
    if(!z_p.return_b             ){z_p.err_s=s_si+" not double";
                                   sw_err=ERR;}
    return w_o;
   }
 private int to_int(){return to_int(data_s);}
 /// <summary>
 /// Same pattern for integers: empty gives 0, and a failed parse records the text and sets sw_err
 /// but still returns the value.
 /// </summary>
 private int to_int(string s_si)
   {if(z_p.e2s_b(s_si,"")){return 0;}
    int w_i=z_p.to_int_check(s_si,'-',0,0);
    if(!z_p.return_b       ){z_p.err_s=s_si+" not int";
                             sw_err=ERR;}
    return w_i;
   }
 /// <summary>
 /// The menu is attached to the form, so a right click anywhere on it offers Print.
 /// </summary>
 private void popup_menu_v()
   {popup_menu_n=new ContextMenuStrip();
    popup_menu_n.Items.Add("Print",null,print_print_vn);
    ContextMenuStrip=popup_menu_n;
   }
 /// <summary>
 /// Lets the user pick a printer; only when the dialog returns OK is the page handler attached and
 /// printing started, so cancelling prints nothing.
 /// </summary>
 private void print_print_vn(object o_ni,EventArgs e_ni)
   {var pdoc=new PrintDocument();
    // プリンタをPrintDialogで選択する
    var pdoc_dialog=new PrintDialog();
    pdoc_dialog.Document=pdoc;
    pdoc.DocumentName=Text;
    if(pdoc_dialog.ShowDialog()==DialogResult.OK)
      {// 印刷イベントハンドラを登録
       pdoc.PrintPage+=new PrintPageEventHandler(print_v);
       pdoc.Print();
      }
   }
 /// <summary>
 /// Draws the chart into a rectangle at the page origin using the static width and height, so the
 /// printed size follows the WIDTH and HEIGHT keys.
 /// </summary>
 private void print_v(object sender,PrintPageEventArgs ppe_ni)
   {chart_n.Printing.PrintPaint(ppe_ni.Graphics,new Rectangle(0,0,width,height));
   }
 // 以下、色々なヘルプ表示関連です。

 private static bool help_setting_b()
 { write_n=new ii_write_l(z_n);
    // Writes either SETTING_ICHART.TXT or, when help is 1, ICHART.HTML, through write_n, and
    // returns whether every step succeeded. The help header and text come first, then
    // ii_chart_n.go_b, colour names, custom property names and font families; finally the HTML
    // page is opened.
    if(!write_n.open_b(z_p.get_tmp_file_s(1!=help?"SETTING_ICHART.TXT":"ICHART.HTML")
                      ,"OT"
                      ,""
                      ))
        {return false;}
    // ii_chart_n shares the writer and help mode with w_v, so its output goes into the same file.
    ii_chart_n=new ii_chart_l(z_n
                             ,write_n
                             ,help);
    // Only the HTML help gets the page header and the introductory text; the plain settings list
    // starts directly with the go_b output.
    if(1==help)
      {if(!write_n.write_b("<!DOCTYPE html><html><head><meta charset=\"UTF-8\"><title>ICHARTW4.EXEの説明</title></head><body>"))
               {return false;}
       // Each help line goes through w_v, which prefixes br in HTML mode and clears rc_b if a
       // write fails.
       w_v("  ICHARTW4.EXEの説明");
       w_v("  グラフを画面に出すプログラムです。");
       w_v("◎コマンドラインの指定方法で４種類の動きをします。");
       w_v("〇ICHARTW4.EXE 定義ファイル １個目のデータファイル\u3000[２個目のデータファイル ...]");
       w_v("〇ICHARTW4.EXE VERSION VERSION\u3000---バージョン情報を作業ファイルに出力します。（VERSION_ICHART.TXT）");
       w_v("〇ICHARTW4.EXE SETTING SETTING  ---設定一覧を作業ファイルに出力します。（SETTING_ICHART.TXT）");
       w_v("〇ICHARTW4.EXE --- ヘルプをHTMLで画面に出します。（ICHART.HTML)");
       w_v("☆説明の中の[..]内は省略可で、(a,b,..)内はどれか１個を選択する意味です。");
       w_v("☆設定は「名前=設定値; 備考」とします。");
       w_v("☆設定の順番は全体の設定後にChartType=でグラフ設定の開始となり、グラフの設定とグラフ値を続けます。");
       w_v("☆名前と設定値は大文字小文字を区別しません、また、アンダーバーは無視し、両端に二重引用符が有る場合も無視します。");
       w_v("☆画面上で右ボタン「print」をクリックで紙に印刷出来ます。");
       w_v("◎全体の設定を最初にします(C.,A.,T.,L.,X.,X2.,Y.,Y2.で始まります。");
       w_v("◎次にデータ関連の設定をします、全体以外で始まる物全てです、CHART_TYLPEから設定します。");
       w_v("◎データファイルにデータをタブ区切りで設定します。CHART_TYLPEを複数指定して、複数のチャートを画面に出す事も出来ます。");
       w_v("〇X値{タブ}Y値[{タブ}Y2値{タブ}...]");
       w_v("◎設定値の種類。（名前毎に使用する設定値が決まっています。）");
       w_v("〇STRING --- 文字列");
       w_v("〇BOOL --- 論理値(TRUE,FALSE)");
       w_v("〇INT --- 整数値");
       w_v("〇DOUBLE --- 小数値");
       w_v("〇FLOAT --- 小数値");
       w_v("〇POINT --- 整数値,整数値");
       w_v("〇SIZE --- 整数値,整数値");
       w_v("〇種類 --- (列挙型から選びます）");
       w_v("〇COLOR/1 --- 色名称");
       w_v("〇COLOR/2 ---アルファ値(0～255),色名称");
       w_v("〇COLOR/3 --- 赤(0～255),緑(0～255),青(0～255)");
       w_v("〇COLOR/4 --- アルファ値(0～255),赤(0～255),緑(0～255),青(0～255)");
       w_v("〇FONT/1--フォント名");
       w_v("〇FONT/2--フォント名,サイズ(ポイント数)");
       w_v("〇FONT/3--フォント名,サイズ(ポイント数),(FontStyle)");
       w_v("〇FONT/4--フォント名,サイズ(ポイント数),(FontStyle),(FontStyle)");
       w_v("◎下記が設定出来る一覧です。");
      }
    // rc_b false here means one of the w_v writes above failed, so nothing more is written.
    if(!rc_b
       ){return false;}
    // The assignment keeps go_b's result in rc_b, which is also the method's final result.
    if(!(rc_b=ii_chart_n.go_b())
       ){return false;}
                                                                              // Each public static Color property is a named
                                                                              // colour; its name is passed to ii_chart_n.w_enum_v
                                                                              // with Color as the first argument.
                                                                              foreach(var info in typeof(Color).GetProperties(BindingFlags.Static|BindingFlags.Public))
                                                                                     {var col=(Color)info.GetValue(null,null);
                                                                                      ii_chart_n.w_enum_v("Color",col.Name);
                                                                                     }
                                                                              // Adds the fixed list of custom property names the
                                                                              // same way.
                                                                              custom_properties_v();

    // Lists every font family installed on this machine, so the output differs between machines.
    foreach (var f in System.Drawing.FontFamily.Families)
       {ii_chart_n.w_enum_v("Font",f.Name);
       }
                                                                              // The HTML page is closed only in help mode; a
                                                                              // failed write returns before the writer is closed.
                                                                              if(1==help && !write_n.write_b("</body></html>"))
         {return false;}
    // The writer is closed before the HTML file is opened, so the file is no longer being written
    // when it is shown.
    write_n.write_close_v();

    // In help mode the finished HTML file is handed to z_p.process only if all steps succeeded.
    if(rc_b && 1== help){z_p.process(z_p.get_tmp_file_s("ICHART.HTML"),"",false);}
    
    return rc_b;
 }
 /// <summary>
 /// Writes one line, prefixed with br in HTML mode; a failed write sets rc_b to false rather than
 /// stopping, so help_setting_b checks rc_b afterwards.
 /// </summary>
 public static void w_v(string s_si)
   {if(!write_n.write_b((1!=help?"":"<br>")
                             +s_si))
      {rc_b=false;}
   }
    /// <summary>
    /// Standard form disposal: releases the component container when disposing, then lets the base
    /// form dispose its controls.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing && components_n != null )
        {
            components_n.Dispose();
        }
        base.Dispose( disposing );
    }
 /// <summary>
 /// Passes one name to ii_chart_n.w_enum_v under the CustomProperties heading used by the settings
 /// list.
 /// </summary>
 private static void custom_properties_v(string si
                                        ){ii_chart_n.w_enum_v("CustomProperties",si);}
 /// <summary>
 /// Fixed list of custom property names written into the settings list and help page; the series
 /// CUSTOMPROPERTIES key and the three indexer keys use these names.
 /// </summary>
 private static void custom_properties_v()
    {custom_properties_v("3DLabelLineSize");
 custom_properties_v("AreaDrawingStyle");
 custom_properties_v("BarLabelStyle");
 custom_properties_v("BoxPlotPercentile");
 custom_properties_v("BoxPlotSeries");
 custom_properties_v("BoxPlotShowAverage");
 custom_properties_v("BoxPlotShowMedian");
 custom_properties_v("BoxPlotShowUnusualValues");
 custom_properties_v("BoxPlotWhiskerPercentile");
 custom_properties_v("BoxSize");
 custom_properties_v("BubbleMaxSize");
 custom_properties_v("BubbleMinSize");
 custom_properties_v("BubbleScaleMax");
 custom_properties_v("BubbleScaleMin");
 custom_properties_v("BubbleUseSizeForLabel");
 custom_properties_v("CalloutLineColor");
 custom_properties_v("CircularLabelStyle");
 custom_properties_v("CollectedColor");
 custom_properties_v("CollectedLabel");
 custom_properties_v("CollectedLegendText");
 custom_properties_v("CollectedSliceExploded");
 custom_properties_v("CollectedThreshold");
 custom_properties_v("CollectedThresholdUsePercent");
 custom_properties_v("CollectedToolTip");
 custom_properties_v("DoughnutRadius");
 custom_properties_v("DrawingStyle");
 custom_properties_v("DrawSideBySide");
 custom_properties_v("EmptyPointValue");
 custom_properties_v("ErrorBarCenterMarkerStyle");
 custom_properties_v("ErrorBarSeries");
 custom_properties_v("ErrorBarStyle");
 custom_properties_v("ErrorBarType");
 custom_properties_v("Exploded");
 custom_properties_v("Funnel3DDrawingStyle");
 custom_properties_v("Funnel3DRotationAngle");
 custom_properties_v("FunnelInsideLabelAlignment");
 custom_properties_v("FunnelLabelStyle");
 custom_properties_v("FunnelMinPointHeight");
 custom_properties_v("FunnelNeckHeight");
 custom_properties_v("FunnelNeckWidth");
 custom_properties_v("FunnelOutsideLabelPlacement");
 custom_properties_v("FunnelPointGap");
 custom_properties_v("FunnelStyle");
 custom_properties_v("LabelsHorizontalLineSize");
 custom_properties_v("LabelsRadialLineSize");
 custom_properties_v("LabelStyle");
 custom_properties_v("LabelValueType");
 custom_properties_v("LineTension");
 custom_properties_v("MaxPixelPointWidth");
 custom_properties_v("MinimumRelativePieSize");
 custom_properties_v("MinPixelPointWidth");
 custom_properties_v("NumberOfLinesInBreak");
 custom_properties_v("OpenCloseStyle");
 custom_properties_v("PieDrawingStyle");
 custom_properties_v("PieLabelStyle");
 custom_properties_v("PieLineColor");
 custom_properties_v("PieStartAngle");
 custom_properties_v("PixelPointDepth");
 custom_properties_v("PixelPointGapDepth");
 custom_properties_v("PixelPointWidth");
 custom_properties_v("PointWidth");
 custom_properties_v("PolarDrawingStyle");
 custom_properties_v("PriceDownColor");
 custom_properties_v("PriceUpColor");
 custom_properties_v("ProportionalSymbols");
 custom_properties_v("Pyramid3DDrawingStyle");
 custom_properties_v("Pyramid3DRotationAngle");
 custom_properties_v("PyramidInsideLabelAlignment");
 custom_properties_v("PyramidLabelStyle");
 custom_properties_v("PyramidMinPointHeight");
 custom_properties_v("PyramidOutsideLabelPlacement");
 custom_properties_v("PyramidPointGap");
 custom_properties_v("PyramidValueType");
 custom_properties_v("RadarDrawingStyle");
 custom_properties_v("ReversalAmount");
 custom_properties_v("ShowMarkerLines");
 custom_properties_v("ShowOpenClose");
 custom_properties_v("StackedGroupName");
 custom_properties_v("UsedYValue");
 custom_properties_v("UsedYValueHigh");
 custom_properties_v("UsedYValueLow");
}
 public static void class_clear_v(){}
}
