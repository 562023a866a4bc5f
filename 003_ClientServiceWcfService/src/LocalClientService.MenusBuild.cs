using Client.Common.ViewModel;
using Client.EntityModels.Menu;

namespace Client.Service.WcfService
{
    /// <summary>
    /// 客戶端連接服務
    /// </summary>
    public partial class LocalClientService : ViewModelBase
    {
        /// <summary>
        /// 菜单构造
        /// </summary>
        public class MenusBuild
        {
            /// <summary>
            /// 翻譯本文
            /// </summary>
            public MenuInfo texttranslate = new MenuInfo { Tag = "texttranslate" };
            /// <summary>
            /// 翻譯目錄
            /// </summary>
            public MenuInfo opentranslatedir = new MenuInfo { Tag = "opentranslatedir" };
            /// <summary>
            /// 語言設置
            /// </summary>
            public MenuInfo langsetting = new MenuInfo { Tag = "langsetting", ImgUrl = "/Client.Wpf.Shell;component/Images/Menu/langsetting.png" };
            /// <summary>
            /// 訊翻記憶體
            /// </summary>
            public MenuInfo mymemory = new MenuInfo { Tag = "mymemory", ImgUrl = "/Client.Wpf.Shell;component/Images/Menu/mymemory.png" };
            /// <summary>
            /// 歷史文件
            /// </summary>
            public MenuInfo historyfile = new MenuInfo { Tag = "historyfile", ImgUrl = "/Client.Wpf.Shell;component/Images/Menu/historyfile.png" };
            /// <summary>
            /// 輸出目錄設置
            /// </summary>
            public MenuInfo opentransPath = new MenuInfo { Tag = "opentransPath" };
            /// <summary>
            /// 匯出目錄設置
            /// </summary>
            public MenuInfo openexportPath = new MenuInfo { Tag = "openexportPath" };
            /// <summary>
            /// 翻译模式设置
            /// </summary>
            public MenuInfo translatemode = new MenuInfo { Tag = "translatemode" };
            /// <summary>
            /// 精准模式
            /// </summary>
            public MenuInfo exactmode = new MenuInfo { Tag = "exactmode" };
            /// <summary>
            /// 普通
            /// </summary>
            public MenuInfo normalmode = new MenuInfo { Tag = "normalmode" };
            /// <summary>
            /// ocr模式
            /// </summary>
            public MenuInfo ocrmode = new MenuInfo { Tag = "ocrmode" };
            /// <summary>
            /// 聊天
            /// </summary>
            public MenuInfo chat = new MenuInfo { Tag = "chat" };
            /// <summary>
            /// 双语对照
            /// </summary>
            public MenuInfo doublelang = new MenuInfo { Tag = "doublelang", ImgUrl = "/Client.Wpf.Shell;component/Images/Menu/doublelang.png" };
            /// <summary>
            /// 关闭双语对照
            /// </summary>
            public MenuInfo closedl = new MenuInfo { Tag = "closedl" };
            /// <summary>
            /// 译文在上
            /// </summary>
            public MenuInfo beforedl = new MenuInfo { Tag = "beforedl" };
            /// <summary>
            /// 译文在下
            /// </summary>
            public MenuInfo afterdl = new MenuInfo { Tag = "afterdl" };
            /// <summary>
            /// 語言的根菜单
            /// </summary>
            public MenuInfo uilang = new MenuInfo { Tag = "uilang" };
            /// <summary>
            /// 簡體
            /// </summary>
            public MenuInfo zhCN = new MenuInfo { Tag = "zh-CN" };
            /// <summary>
            /// 韩语
            /// </summary>
            public MenuInfo koKR = new MenuInfo { Tag = "ko-KR" };
            /// <summary>
            /// 英語
            /// </summary>
            public MenuInfo enUS = new MenuInfo { Tag = "en-US" };
            /// <summary>
            /// 泰語
            /// </summary>
            public MenuInfo thTH = new MenuInfo { Tag = "th-TH" };
            /// <summary>
            /// 系统
            /// </summary>
            public MenuInfo sys = new MenuInfo { Tag = "sys", ImgUrl = "/Client.Wpf.Shell;component/Images/Menu/icon_sys.png" };
            /// <summary>
            /// 设置主页
            /// </summary>
            public MenuInfo set = new MenuInfo { ImgUrl = "/Client.Wpf.Shell;component/Images/Menu/set.png", Tag = "set" };
            /// <summary>
            /// 修改密碼
            /// </summary>
            public MenuInfo changepw = new MenuInfo { ImgUrl = "/Client.Wpf.Shell;component/Images/Menu/changepw.png", Tag = "changepw" };
            /// <summary>
            /// 隱藏
            /// </summary>
            public MenuInfo hide = new MenuInfo { Tag = "hide", ImgUrl = "/Client.Wpf.Shell;component/Images/Menu/icon_yc.png" };
            /// <summary>
            /// 退出
            /// </summary>
            public MenuInfo exit = new MenuInfo { Tag = "exit", ImgUrl = "/Client.Wpf.Shell;component/Images/Menu/exit.png" };
            /// <summary>
            /// 賬號
            /// </summary>
            public MenuInfo account = new MenuInfo { Tag = "account" };
            /// <summary>
            /// 登出
            /// </summary>
            public MenuInfo logout = new MenuInfo { Tag = "logout" };
            /// <summary>
            /// 關于
            /// </summary>
            public MenuInfo about = new MenuInfo { Tag = "about" };
            /// <summary>
            /// 审校前句子的左右括号
            /// </summary>
            public MenuInfo beforesentence = new MenuInfo { Tag = "beforesentence" };
            /// <summary>
            /// 审校后句子的左右括号
            /// </summary>
            public MenuInfo aftersentence = new MenuInfo { Tag = "aftersentence" };
            /// <summary>
            /// 审校前段落的左右括号
            /// </summary>
            public MenuInfo beforeparagraph = new MenuInfo { Tag = "beforeparagraph" };
            /// <summary>
            /// 审校后段落的左右括号
            /// </summary>
            public MenuInfo afterparagraph = new MenuInfo { Tag = "afterparagraph" };
            /// <summary>
            /// 审校前页的左右括号
            /// </summary>
            public MenuInfo beforepage = new MenuInfo { Tag = "beforepage" };
            /// <summary>
            /// 审校后页的左右括号
            /// </summary>
            public MenuInfo afterpage = new MenuInfo { Tag = "afterpage" };
            /// <summary>
            /// 檢查更新
            /// </summary>
            public MenuInfo checkupdate = new MenuInfo { Tag = "checkupdate" };
            /// <summary>
            /// 文件翻译
            /// </summary>
            public MenuInfo filestranslate = new MenuInfo { Tag = "filestranslate" };
            /// <summary>
            /// 翻译设置
            /// </summary>
            public MenuInfo translateset = new MenuInfo { Tag = "translateset" };
            /// <summary>
            /// 基本设置
            /// </summary>
            public MenuInfo basicset = new MenuInfo { Tag = "basicset" };
            /// <summary>
            /// 界面设置
            /// </summary>
            public MenuInfo uiset = new MenuInfo { Tag = "uiset" };
            /// <summary>
            /// 显示桌面悬浮
            /// </summary>
            public MenuInfo showfloat = new MenuInfo { Tag = "showfloat" };
            /// <summary>
            /// 设置自动显示登录
            /// </summary>
            public MenuInfo showlogin = new MenuInfo { Tag = "showlogin" };
            /// <summary>
            /// 禁用滚动捕获
            /// </summary>
            public MenuInfo scandst = new MenuInfo { Tag = "scandst" };
            /// <summary>
            /// 开启滚动捕获
            /// </summary>
            public MenuInfo offscandst = new MenuInfo { Tag = "offscandst" };
            /// <summary>
            /// 禁用划词
            /// </summary>
            public MenuInfo opensc = new MenuInfo { Tag = "opensc" };
            /// <summary>
            /// 开启划词
            /// </summary>
            public MenuInfo openst = new MenuInfo { Tag = "openst" };
            /// <summary>
            /// Word对齐小工具
            /// </summary>
            public MenuInfo aligntool = new MenuInfo { Tag = "aligntool" };
            /// <summary>
            /// 文件转换工具
            /// </summary>
            public MenuInfo converter = new MenuInfo { Tag = "converter" };
            /// <summary>
            /// 小工具
            /// </summary>
            public MenuInfo smalltool = new MenuInfo { Tag = "smalltool" };
            /// <summary>
            /// 术语小工具
            /// </summary>
            public MenuInfo term = new MenuInfo { Tag = "term" };
            /// <summary>
            /// 联系
            /// </summary>
            public MenuInfo contact = new MenuInfo { Tag = "contact" };
        }
    }
}
