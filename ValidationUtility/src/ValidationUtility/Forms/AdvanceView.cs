/*
 * Declares the fields of a Windows Forms window built around a point-of-service Scanner and
 * ImageScanner from the Microsoft.PointOfService library, along with a PosExplorer, a
 * ResourceManager and many buttons, combo boxes, panels and menu items. It imports the Win32
 * RegisterWindowMessage function and overrides Dispose so the designer's component container is
 * released before the base Form tears itself down. The static device and resource fields hold one
 * value shared by every instance of the form.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;
using Microsoft.PointOfService;
using System.Threading;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;

namespace ValidationUtility.Forms
{
public partial class AdvanceView : System.Windows.Forms.Form
{
  /// <summary>
  /// RegisterWindowMessage returns the same message number to every process that registers the same
  /// string, in the range 0xC000 to 0xFFFF, or zero on failure. SetLastError lets
  /// Marshal.GetLastWin32Error report the cause, and CharSet.Auto selects the Unicode entry point
  /// on current Windows. Its uint return type matches the message field declared further down.
  /// </summary>
  [DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
  static extern uint RegisterWindowMessage(string lpString);
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.MenuStrip menuStrip1;
  private System.Windows.Forms.ToolStripMenuItem MenuFile;
  private System.Windows.Forms.ToolStripMenuItem MenuDirectIO;
  private System.Windows.Forms.Panel pnlLeft;
  private System.Windows.Forms.Panel pnlMain;
  private System.Windows.Forms.Label lblClaimunits;
  private System.Windows.Forms.Label lblClaim;
  private System.Windows.Forms.Button btClaim;
  private System.Windows.Forms.Button btOpen;
  private System.Windows.Forms.ComboBox cbDevName;
  private System.Windows.Forms.Button btClearInputProp;
  private System.Windows.Forms.Button btClearInput;
  private System.Windows.Forms.Button btClearOutput;
  private System.Windows.Forms.Button btClose;
  private System.Windows.Forms.Button btRelease;
  private System.Windows.Forms.Button btClearOutputLog;
  private System.Windows.Forms.Button btGetAllProp;
  private System.Windows.Forms.GroupBox gbMainBox;
  private System.Windows.Forms.ComboBox cbDeviceEnabled;
  private System.Windows.Forms.ComboBox cbDataEventEnabled;
  private System.Windows.Forms.Button btCheckHealthText;
  private System.Windows.Forms.Button btCOVersion;
  private System.Windows.Forms.Button btOpenResult;
  private System.Windows.Forms.Button btClaimed;
  private System.Windows.Forms.Button btResultCodeExtn;
  private System.Windows.Forms.Button btState;
  private System.Windows.Forms.Button btResultCode;
  private System.Windows.Forms.Button btPowerState;
  private System.Windows.Forms.Button btDataCount;
  private System.Windows.Forms.Button btCapCompFWVersion;
  private System.Windows.Forms.Button btCapUpdateStatistics;
  private System.Windows.Forms.Button btCapStatisticsReporting;
  private System.Windows.Forms.Button btCapPowerReporting;
  private System.Windows.Forms.Button btCapUpdateFW;
  private System.Windows.Forms.Button btDeviceNameState;
  private System.Windows.Forms.Button btDeviceDesc;
  private System.Windows.Forms.Button btSODesc;
  private System.Windows.Forms.Button btSOVersion;
  private System.Windows.Forms.Button btCODesc;
  private System.Windows.Forms.ComboBox cbMethods;
  private System.Windows.Forms.Label lblDeviceSpecific;
  private System.Windows.Forms.Panel panel2;
  private System.Windows.Forms.Button btApply;
  private System.Windows.Forms.Button btBrowse;
  private System.Windows.Forms.TextBox txtMethods;
  private System.Windows.Forms.Panel pnlDeviceSpecific;
  private System.Windows.Forms.Label lblImagePreview;
  private System.Windows.Forms.Label lblDeviceInformation;
  private System.Windows.Forms.ListBox lsDeviceInfo;
  private System.Windows.Forms.ComboBox cbPowerNotify;
  private System.Windows.Forms.ComboBox cbBinaryConv;
  private System.Windows.Forms.ComboBox cbCheckHealth;
  private System.Windows.Forms.Button btDataEventEnabled;
  private System.Windows.Forms.Button btFreezeEvents;
  private System.Windows.Forms.ComboBox cbFreezeEvents;
  private System.Windows.Forms.Button btAutoDisable;
  private System.Windows.Forms.ComboBox cbAutoDisable;
  private System.Windows.Forms.Button btDeviceEnabled;
  private System.Windows.Forms.Button btPowerNotify;
  private System.Windows.Forms.Button btBinaryConv;
  private System.Windows.Forms.Button btCheckHealth;
  private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
  private System.Windows.Forms.StatusStrip statusStrip1;
  private System.Windows.Forms.Label lblSelectDeviceName;
  private System.Windows.Forms.Label lblSelectDeviceType;
  private Imager imager1;
  private Scanner scanner1;
  private System.Windows.Forms.ToolStripMenuItem MenuReEnable;
  private System.Windows.Forms.ToolStripMenuItem MenuGoTo;
  private System.Windows.Forms.ToolStripMenuItem MenuSWRev;
  private System.Windows.Forms.ToolStripMenuItem MenuCommand;
  private System.Windows.Forms.ToolStripMenuItem MenuImageCommand;
  private System.Windows.Forms.ToolStripMenuItem MenuSerialCommand;
  private System.Windows.Forms.ToolStripMenuItem MenuCommandTimeout;
  private System.Windows.Forms.ToolStripMenuItem MenuHelp;
  private System.Windows.Forms.ToolStripMenuItem MenuExit;
  private System.Windows.Forms.ToolStripMenuItem MenuBasicView;
  private System.Windows.Forms.ToolStripMenuItem MenuConfigUtility;
  private System.Windows.Forms.ToolStripMenuItem MenuAbout;
  private System.Windows.Forms.ToolStripMenuItem MenuValidationHelp;
  private System.Windows.Forms.Button btStopSession;
  private System.Windows.Forms.Button btStartSession;
  private System.Windows.Forms.Button btnSaveFile;
  private System.Windows.Forms.HelpProvider ValidationAdvanceHelp;
  private System.Windows.Forms.Button btnFullScreen;
  private System.Windows.Forms.SplitContainer SpDataCount;
  private System.Windows.Forms.Label lblStatus;
  private System.Windows.Forms.Label lblDataCount;
  private System.Windows.Forms.ToolStripMenuItem GetBMPImageMenuItem;
  private System.Windows.Forms.ToolStripMenuItem GetJPEGImageMenuItem;
  private System.Windows.Forms.ToolStripMenuItem GetTIFFBINImageMenuItem;
  private System.Windows.Forms.ToolStripMenuItem GetTIFFGRAYImageMenuItem;
  private System.Windows.Forms.ToolStripMenuItem raiseErrorEventMenuItem;
  /// <summary>
  /// Has the same unsigned type as the RegisterWindowMessage result, where zero means the
  /// registration failed.
  /// </summary>
  private uint message;
  private BasicView objBasic;
  /// <summary>
  /// Public fields such as this one can be read and replaced directly by other classes, not only
  /// through this form's own code.
  /// </summary>
  public PosCommon objCommon;
  private string PreviousDevicetype;
  private string PreviousDeviceName;
  private string TxtForStatusLabel;
  private ToolTip ComboBoxToolTip;
  private Thread DataCountThread;
  public bool m_bResync;
  public bool IsUpdateFirmware;
  private IAsyncResult IasyncResult;
  private bool m_bDeviceEnable;
  public  PictureBox PbImagePreview;
  private PosExplorer objPos;
  private string TempStr;
  public  TextBox txtOutput;
  public  TextBox txtClaim;
  public  ComboBox cbDevType;
  /// <summary>
  /// Static, so one value is shared by every AdvanceView and is reachable as AdvanceView.objResMan
  /// without a form reference. It therefore outlives any single form, and this class's Dispose does
  /// not release it.
  /// </summary>
  public static System.Resources.ResourceManager objResMan;
  /// <summary>
  /// Fully qualified because names declared in the enclosing namespaces are found before names
  /// imported by using directives. The unqualified Scanner used for scanner1 above may therefore
  /// bind to a different type than this field.
  /// </summary>
  public static Microsoft.PointOfService.Scanner objScanner;
  public static ImageScanner objImager;
  private DeviceErrorEventArgs DeviceErrorArgs;
  private bool IsDeviceOpened;
  private bool IsReDataEnabled;

  /// <summary>
  /// Standard dispose pattern: Form.Dispose() and the finalizer both route here, differing only in
  /// the disposing flag.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
    // disposing is true when called through Dispose() and false from the finalizer. Only in the
    // true case may other managed objects such as components be touched, because during
    // finalization they may already have been finalized.
    if( disposing )
    {
      if (components != null) 
      {
        components.Dispose();
      }
    }
    // Runs in both cases and after this class's own cleanup, so the base Form releases its window
    // handle and child controls last.
    base.Dispose( disposing );
  }
}
}
