/*
 * Holds static state that every form reads and writes directly to share the current curve, open
 * windows, message-box text and download progress. Nothing here is synchronised, and the values
 * last for the whole process.
 */
namespace CALSAVO
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 全局变量：各窗体之间通过这些静态字段传递当前曲线、下载状态、消息框内容和打开的窗体。
    /// </summary>
    public static class Pub
    {
        // 界面语言：1 简体中文，2 English，3 繁體中文（启动时从 Data\Language.las 读取）
        public static int WhichLanguage = 1;
        public static string UserName;

        // 窗体
        public static StartForm MStartForm;
        public static FCurveInterface MCurveInterface;
        public static MyUSBHID.FCommunication MCommunication;
        public static DownTempFace FDownTempFace;
        // 串口由测试下载窗体自己持有，CloseSerialPort() 关闭它
        public static DownTempFace CurrentCommunication;
        public static Registration FRegistration;
        // 没有窗体建立“仪器初始化”窗体，它保持为空（DownTempFace 只拿它与 MCurrentForm 比较）
        public static StartForm MInstrumentInit;
        /// <summary>
        /// The generic form fields hold Form references so that any window type can be stored and
        /// compared.
        /// </summary>
        public static Form MCurrentForm;
        public static Form MMainInterface;
        public static Form MBack;
        public static StoveParameters MStoveParameters;
        public static CraftsParameters MCraftsParameters;
        public static FCurveDownLoad MCurveDownLoad;
        public static SPC Mspc;
        public static FReport MReport;

        // 消息框 MsgForm
        public static string MsgboxTitle;
        public static string MsgboxContent;
        public static string MsgboxSure;
        public static string MsgboxCancel;
        /// <summary>
        /// MsgForm sets this to "No" when built and to "Yes" only when OK is clicked.
        /// </summary>
        public static string MsgboxResult;
        /// <summary>
        /// Every MsgForm resets this to false after reading it.
        /// </summary>
        public static bool IfShowCancel;

        // 当前曲线
        public static string strFileName;
        public static string strOldFileName;
        public static string strFileNameBefore;
        /// <summary>
        /// CurveName is used to build the default file path and the chart caption.
        /// </summary>
        public static string CurveName = "Sample";
        public static string strOldprogammeName = "Sample";
        public static string SecondFileName;
        public static int NMaxX;
        public static int NMaxY;
        public static int channels;
        public static int channels2;
        /// <summary>
        /// ReadChannelsPara writes channel c's colour into slot c+1, so slot 0 is not set by it.
        /// </summary>
        public static Color[] GradeColor = new Color[60];
        public static string[] AllChannelsValue;
        public static int[] AllChannelsIfShowValue;
        public static int ChannelColorRed;
        public static int ChannelColorGreen;
        public static int ChannelColorBlue;
        public static string R;
        public static string G;
        public static string B;
        public static bool IfCancle;
        public static bool IfAlignment;
        public static bool IfMouseDown;
        public static bool IfSelectModelLine;
        public static int IfFirstLoad;
        public static int IfReplace = 1;

        // 炉子、工艺、产品、替代测试
        public static string StoveName;
        public static int StoveZoneNums;
        /// <summary>
        /// These start with one element each and are reassigned when stove data is read.
        /// </summary>
        public static string[] AllStoveName = new string[1];
        public static string[] AllStoveUpTemp = new string[1];
        public static string StoveSpeed;
        public static string CraftsName;
        public static string ProductName;
        public static string ReplaceName;
        public static string AnalyseName;
        public static double[,] ReplaceData;

        // 分析与报表
        public static int IfPWI;
        public static double MaxPWI;
        public static int HowLine;
        public static int PieShowAndPrint;
        public static int[] SelecPDFModel = new int[3];
        public static double VVVV;
        public static string Testor;
        public static string TestTeam;
        public static string TestTeam1;
        public static string TestTeam2;
        public static string UpDateT1;
        public static string UpDateT2;
        public static string SPCFileName;

        // 预测
        public static double[] ForecastData = new double[200];
        public static double OldSpeedValue;
        public static double NewSpeedValue;

        // 仪器通讯与下载
        public static string StartString1 = "5B ";
        public static string StartString2 = "5D 5D";
        public static string OrderString;
        /// <summary>
        /// One million string references are allocated as soon as Pub is first touched.
        /// </summary>
        public static string[] ReceiveDataGroup = new string[1000000];
        public static int ReceiveLen;
        public static int GroupLen;
        public static int IfWirte;
        public static int IfReceiveRealData;
        public static bool IFreceiveOver;
        public static bool IfSuddenlyOut;
        public static string UseWhichForm;
        public static int WhichChannels;
        public static string DownWhichTime;
        public static int DownWhichTimes;
        public static double DownAllWords;
        public static string DownTime;
        public static int DownTempNum;
        public static string DownTempFilePath;
        public static int DownChannels;
        public static int DownHowChannels;
        /// <summary>
        /// These download arrays have 25 entries each.
        /// </summary>
        public static int[] DownChannelsNum = new int[25];
        public static string[] DownAllChannelsName = new string[25];
        public static string[] SName = new string[25];
        public static int DownCycGroup;
        public static int TakeOffNum;
        public static int IfRealOrDown;
        public static double Frequency;
        public static string STestCycle;
        public static string STestTime;
    }
}
