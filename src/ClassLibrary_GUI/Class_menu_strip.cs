/*
 * Builds a Windows Forms menu bar with eight top-level menus and nested drop-downs, and keeps item
 * labels in step with settings held elsewhere. The constructor creates every item and links the
 * parent/child tree with AddRange. It then sets names, sizes, icons and labels, and reads a
 * Class_ConfigMessage once to choose which toggle and choice entries start with a √ mark. The
 * items are public fields, so the owning code reaches them directly to subscribe to clicks and
 * change Enabled; this class attaches no handlers. Later setters rewrite the √ marks from new
 * values, and two language methods replace the labels; since marks live inside Text, relabelling
 * and re-marking overwrite each other.
 */
using System.Drawing;
using System.Windows.Forms;
namespace ClassLibrary_GUI
{
    /// <summary>
    /// No access modifier is given, so the class is internal to ClassLibrary_GUI. Each instance
    /// owns one MenuStrip and every item placed in it, and exposes them as fields rather than
    /// through methods.
    /// </summary>
    class Class_menu_strip
    {

        /// <summary>
        /// Root of the tree. The constructor fills its Items with the eight top-level menus but
        /// does not add it to any form or set a location, so the code holding this object has to
        /// host it.
        /// </summary>
        public MenuStrip menuStrip;
        /// <summary>
        /// Item fields are public so the owner can hook Click and toggle Enabled. Several names do
        /// not describe their entries (toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem4,
        /// toolStripComboBox1), so use the Text assignments in the constructor to find which field
        /// is which entry.
        /// </summary>
        public ToolStripMenuItem 文件FToolStripMenuItem;
        public ToolStripMenuItem 新建NCtrlNToolStripMenuItem;
        public ToolStripMenuItem 打开OCtrlOToolStripMenuItem;
        public ToolStripMenuItem 关闭CToolStripMenuItem;
        /// <summary>
        /// toolStripSeparator1 and toolStripSeparator3 have no modifier and are therefore private,
        /// unlike the other separators; they only need to exist for layout inside the 文件 drop-down.
        /// </summary>
        ToolStripSeparator toolStripSeparator1;
        public ToolStripMenuItem 保存SCtrlSToolStripMenuItem;
        public ToolStripMenuItem 另存为ToolStripMenuItem;
        ToolStripSeparator toolStripSeparator3;
        public ToolStripMenuItem 退出XToolStripMenuItem;
        public ToolStripMenuItem 编辑EToolStripMenuItem;
        public ToolStripSeparator toolStripSeparator8;
        public ToolStripMenuItem 区域复制CCtrlCToolStripMenuItem;
        public ToolStripMenuItem 区域粘贴PCtrlVToolStripMenuItem;
        public ToolStripMenuItem 左右反转并粘贴区域YToolStripMenuItem;
        public ToolStripMenuItem 区域缩放SToolStripMenuItem;
        public ToolStripSeparator toolStripSeparator10;
        public ToolStripMenuItem bANK复制ToolStripMenuItem;
        public ToolStripMenuItem toolStripMenuItem4;
        public ToolStripSeparator toolStripSeparator11;
        public ToolStripMenuItem 自动绘图ToolStripMenuItem;
        public ToolStripSeparator toolStripSeparator9;
        public ToolStripMenuItem 全区域旋转ToolStripMenuItem;
        public ToolStripMenuItem 全区域移动DToolStripMenuItem;
        public ToolStripMenuItem 显示VToolStripMenuItem;
        public ToolStripMenuItem 缩放ToolStripMenuItem;
        public ToolStripMenuItem 放大ToolStripMenuItem;
        public ToolStripMenuItem 缩小ToolStripMenuItem;
        public ToolStripMenuItem 整体显示FToolStripMenuItem;
        public ToolStripMenuItem 调整绘图方向ToolStripMenuItem;
        public ToolStripSeparator toolStripSeparator5;
        public ToolStripMenuItem 网格ToolStripMenuItem;
        public ToolStripMenuItem 显示ToolStripMenuItem;
        public ToolStripMenuItem 网格间距ToolStripMenuItem;
        /// <summary>
        /// The four grid-spacing choices, in the order 100, 200, 500 and 1000 mm. Which one shows √
        /// is decided only by comparing a spacing value against those four constants, both in the
        /// constructor and in set_grid_space.
        /// </summary>
        public ToolStripMenuItem mmToolStripMenuItem;
        public ToolStripMenuItem mmToolStripMenuItem1;
        public ToolStripMenuItem mmToolStripMenuItem2;
        public ToolStripMenuItem mmToolStripMenuItem3;
        public ToolStripMenuItem 直角坐标ToolStripMenuItem;
        public ToolStripMenuItem 极坐标PToolStripMenuItem;
        public ToolStripSeparator toolStripSeparator6;
        public ToolStripMenuItem 实时测距显示ToolStripMenuItem;
        public ToolStripMenuItem 开始ToolStripMenuItem;
        public ToolStripMenuItem 暂停ToolStripMenuItem;
        public ToolStripMenuItem 清除CToolStripMenuItem;
        public ToolStripMenuItem 整体点ToolStripMenuItem;
        public ToolStripSeparator toolStripSeparator7;
        public ToolStripMenuItem bANK选择栏ToolStripMenuItem;
        public ToolStripMenuItem toolStripMenuItem2;
        public ToolStripMenuItem 设定模式CToolStripMenuItem;
        public ToolStripMenuItem 监视模式MToolStripMenuItem;
        public ToolStripMenuItem 通信CToolStripMenuItem;
        /// <summary>
        /// It is a ToolStripMenuItem, not a combo box control. It sits first in the 通信 drop-down
        /// with the fixed text COM, which neither language method changes.
        /// </summary>
        public ToolStripMenuItem toolStripComboBox1;
        public ToolStripMenuItem 上传ToolStripMenuItem;
        public ToolStripMenuItem 下载ToolStripMenuItem;
        public ToolStripMenuItem 初始化IToolStripMenuItem;
        public ToolStripMenuItem toolStripMenuItem1;
        public ToolStripMenuItem 登录ToolStripMenuItem;
        public ToolStripMenuItem 退出ToolStripMenuItem;
        public ToolStripMenuItem 设置密码ToolStripMenuItem;
        public ToolStripMenuItem 忘记密码FToolStripMenuItem;
        public ToolStripMenuItem lANGUAGEToolStripMenuItem;
        public ToolStripMenuItem 汉语ToolStripMenuItem;
        public ToolStripMenuItem eNGLISHToolStripMenuItem;
        public ToolStripMenuItem 帮助HToolStripMenuItem;
        public ToolStripMenuItem 用户手册ToolStripMenuItem;
        public ToolStripMenuItem 版本AToolStripMenuItem;


        /// <summary>
        /// Builds the whole menu in one pass. config_message_in is read for COORDINATE, GRID_SPACE,
        /// All_Point_Display_Flag and Bank_Switch_Display_Flag only and is not kept, so later
        /// configuration changes reach the menu only through the set_ methods. A null argument
        /// throws NullReferenceException at the first COORDINATE read, after the items have already
        /// been created and partly laid out.
        /// </summary>
        public Class_menu_strip(Class_ConfigMessage config_message_in)
        {
            //---初始化
            this.menuStrip = new MenuStrip();
            // Every item is created here, before any AddRange or property call. The tree-building
            // below reads these fields, so an item created after its first use would hand null
            // into the tree.
            this.文件FToolStripMenuItem = new ToolStripMenuItem();
            this.新建NCtrlNToolStripMenuItem = new ToolStripMenuItem();
            this.打开OCtrlOToolStripMenuItem = new ToolStripMenuItem();
            // 关闭, 保存 and 另存为 start disabled here, but the end of the constructor sets them Enabled
            // again, so they leave the constructor enabled.
            this.关闭CToolStripMenuItem = new ToolStripMenuItem(); this.关闭CToolStripMenuItem.Enabled = false;
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.保存SCtrlSToolStripMenuItem = new ToolStripMenuItem(); this.保存SCtrlSToolStripMenuItem.Enabled = false;
            this.另存为ToolStripMenuItem = new ToolStripMenuItem(); this.另存为ToolStripMenuItem.Enabled = false;
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.退出XToolStripMenuItem = new ToolStripMenuItem();
            // 编辑 and 显示(V) are disabled here and nothing later in this class enables them. They
            // remain disabled after construction until the owner sets Enabled.
            this.编辑EToolStripMenuItem = new ToolStripMenuItem(); this.编辑EToolStripMenuItem.Enabled = false;
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.区域复制CCtrlCToolStripMenuItem = new ToolStripMenuItem();
            this.区域粘贴PCtrlVToolStripMenuItem = new ToolStripMenuItem();
            this.左右反转并粘贴区域YToolStripMenuItem = new ToolStripMenuItem();
            this.区域缩放SToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.bANK复制ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.自动绘图ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.全区域旋转ToolStripMenuItem = new ToolStripMenuItem();
            this.全区域移动DToolStripMenuItem = new ToolStripMenuItem();
            this.显示VToolStripMenuItem = new ToolStripMenuItem(); this.显示VToolStripMenuItem.Enabled = false;
            this.缩放ToolStripMenuItem = new ToolStripMenuItem();
            this.放大ToolStripMenuItem = new ToolStripMenuItem();
            this.缩小ToolStripMenuItem = new ToolStripMenuItem();
            this.整体显示FToolStripMenuItem = new ToolStripMenuItem();
            this.调整绘图方向ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.网格ToolStripMenuItem = new ToolStripMenuItem();
            this.显示ToolStripMenuItem = new ToolStripMenuItem();
            this.网格间距ToolStripMenuItem = new ToolStripMenuItem();
            this.mmToolStripMenuItem = new ToolStripMenuItem();
            this.mmToolStripMenuItem1 = new ToolStripMenuItem();
            this.mmToolStripMenuItem2 = new ToolStripMenuItem();
            this.mmToolStripMenuItem3 = new ToolStripMenuItem();
            this.直角坐标ToolStripMenuItem = new ToolStripMenuItem();
            this.极坐标PToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.实时测距显示ToolStripMenuItem = new ToolStripMenuItem();
            this.开始ToolStripMenuItem = new ToolStripMenuItem();
            this.暂停ToolStripMenuItem = new ToolStripMenuItem();
            this.清除CToolStripMenuItem = new ToolStripMenuItem();
            this.整体点ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.bANK选择栏ToolStripMenuItem = new ToolStripMenuItem();
            // toolStripMenuItem2 is the top-level 模式 menu. It is disabled here and re-enabled at
            // the end of the constructor.
            this.toolStripMenuItem2 = new ToolStripMenuItem(); this.toolStripMenuItem2.Enabled=false;
            this.设定模式CToolStripMenuItem = new ToolStripMenuItem();
            this.监视模式MToolStripMenuItem = new ToolStripMenuItem();
            this.通信CToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripComboBox1 = new ToolStripMenuItem();
            this.上传ToolStripMenuItem = new ToolStripMenuItem();
            this.下载ToolStripMenuItem = new ToolStripMenuItem();
            this.初始化IToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.登录ToolStripMenuItem = new ToolStripMenuItem();
            this.退出ToolStripMenuItem = new ToolStripMenuItem();
            this.设置密码ToolStripMenuItem = new ToolStripMenuItem();
            this.忘记密码FToolStripMenuItem = new ToolStripMenuItem();
            this.lANGUAGEToolStripMenuItem = new ToolStripMenuItem();
            this.汉语ToolStripMenuItem = new ToolStripMenuItem();
            this.eNGLISHToolStripMenuItem = new ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new ToolStripMenuItem();
            this.用户手册ToolStripMenuItem = new ToolStripMenuItem();
            this.版本AToolStripMenuItem = new ToolStripMenuItem();
            //
            // 文件(F)
            // 
            this.menuStrip.Items.AddRange(
                new ToolStripItem[] {
                //菜单栏
                this.文件FToolStripMenuItem,
                this.编辑EToolStripMenuItem,
                this.显示VToolStripMenuItem,
                this.toolStripMenuItem2,
                this.通信CToolStripMenuItem,
                this.toolStripMenuItem1,
                this.lANGUAGEToolStripMenuItem,
                this.帮助HToolStripMenuItem});

            //文件
            this.文件FToolStripMenuItem.DropDownItems.AddRange(
                   new ToolStripItem[] {
                //文件栏
                this.新建NCtrlNToolStripMenuItem,
                this.打开OCtrlOToolStripMenuItem,
                this.关闭CToolStripMenuItem,
                this.toolStripSeparator1,
                this.保存SCtrlSToolStripMenuItem,
                this.另存为ToolStripMenuItem,
                this.toolStripSeparator3,
                this.退出XToolStripMenuItem});
            // The array order in each AddRange is the on-screen order. The top bar reads 文件, 编辑,
            // 显示, 模式, 通信, 登录, Language, 帮助, and each separator sits between the entries listed on
            // either side of it.
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            // Top-level items use height 21 and drop-down entries height 22. Entries inside one
            // drop-down share a width (166 for 文件), and its separators are 3 pixels narrower and 6
            // high.
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.文件FToolStripMenuItem.Text = "文件(F)";


            // 
            //新建
            // 
            this.新建NCtrlNToolStripMenuItem.Image = global::ClassLibrary_GUI.Resource_icon.新建;
            // The icon on the line above comes from the Resource_icon resources. Only 新建, 打开, 保存,
            // 上传, 下载, 登录(I) and 退出(O) are given images in this class.
            this.新建NCtrlNToolStripMenuItem.Name = "新建NCtrlNToolStripMenuItem";
            this.新建NCtrlNToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            // Ctrl+N is part of the label text only. ShortcutKeys is never assigned in this class,
            // so the key combination has an effect only if the owner handles it.
            this.新建NCtrlNToolStripMenuItem.Text = "新建(N)...Ctrl+N";

            // 
            // 打开
            // 
            this.打开OCtrlOToolStripMenuItem.Image = global::ClassLibrary_GUI.Resource_icon.打开;
            this.打开OCtrlOToolStripMenuItem.Name = "打开OCtrlOToolStripMenuItem";
            this.打开OCtrlOToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.打开OCtrlOToolStripMenuItem.Text = "打开(O)...Ctrl+O";

            // 
            // 关闭
            // 
            this.关闭CToolStripMenuItem.Name = "关闭CToolStripMenuItem";
            this.关闭CToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.关闭CToolStripMenuItem.Text = "关闭(C)";

            //横线
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // Separators get a Name and Size only. They carry no text, and the language methods
            // never touch them.
            this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);


            // 
            // 保存
            // 
            this.保存SCtrlSToolStripMenuItem.Image = global::ClassLibrary_GUI.Resource_icon.保存;
            this.保存SCtrlSToolStripMenuItem.Name = "保存SCtrlSToolStripMenuItem";
            this.保存SCtrlSToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            // As with Ctrl+N, Ctrl+S is label text only; the (S) and the ellipsis are plain
            // characters too.
            this.保存SCtrlSToolStripMenuItem.Text = "保存(S)...Ctrl+S";

            // 
            // 另存为
            // 
            this.另存为ToolStripMenuItem.Name = "另存为ToolStripMenuItem";
            this.另存为ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.另存为ToolStripMenuItem.Text = "另存为(A)";

            //横线
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(163, 6);


            // 
            // 退出
            // 
            this.退出XToolStripMenuItem.Name = "退出XToolStripMenuItem";
            this.退出XToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            // 退出X sits in 文件 and 退出ToolStripMenuItem sits in 登录. After either language switch,
            // both receive the same 退出 string and read alike, so tell them apart by field, not by
            // text.
            this.退出XToolStripMenuItem.Text = "退出(X)";



            // 
            // 编辑
            // 
            this.编辑EToolStripMenuItem.DropDownItems.AddRange(
                   new ToolStripItem[] {
                //编辑
                this.区域复制CCtrlCToolStripMenuItem,
                this.区域粘贴PCtrlVToolStripMenuItem,
                this.左右反转并粘贴区域YToolStripMenuItem,
                this.区域缩放SToolStripMenuItem,
                //横线
                this.toolStripSeparator10,
                this.bANK复制ToolStripMenuItem,
                this.toolStripMenuItem4,
                //横线
                this.toolStripSeparator11,
                //自动绘图
                this.自动绘图ToolStripMenuItem,
                //横线
                this.toolStripSeparator9,
                this.全区域旋转ToolStripMenuItem,
                this.全区域移动DToolStripMenuItem
                 });
            // The 编辑 drop-down lists region operations, the 区域组 copy/paste pair, 自动绘图, then group
            // rotate and move, with separators 10, 11 and 9 between the groups.
            this.编辑EToolStripMenuItem.Name = "编辑EToolStripMenuItem";
            this.编辑EToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.编辑EToolStripMenuItem.Text = "编辑(E)";




            // 
            //区域复制   
            // 
            this.区域复制CCtrlCToolStripMenuItem.Name = "区域复制CCtrlCToolStripMenuItem";
            this.区域复制CCtrlCToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            // Ctrl+C here and Ctrl+V below are label text only, as in the 文件 menu.
            this.区域复制CCtrlCToolStripMenuItem.Text = "区域复制(C)  Ctrl+C";

            // 
            //区域粘贴   
            // 
            this.区域粘贴PCtrlVToolStripMenuItem.Name = "区域粘贴PCtrlVToolStripMenuItem";
            this.区域粘贴PCtrlVToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.区域粘贴PCtrlVToolStripMenuItem.Text = "区域粘贴(P)  Ctrl+V";

            // 
            //左右反转并粘贴区域   
            // 
            this.左右反转并粘贴区域YToolStripMenuItem.Name = "左右反转并粘贴区域YToolStripMenuItem";
            this.左右反转并粘贴区域YToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.左右反转并粘贴区域YToolStripMenuItem.Text = "左右反转并粘贴区域(Y)";
            // 
            //区域缩放
            // 
            this.区域缩放SToolStripMenuItem.Name = "区域缩放SToolStripMenuItem";
            this.区域缩放SToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.区域缩放SToolStripMenuItem.Text = "区域缩放(S)";

            //横线
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(196, 6);
            // 
            //区域组复制   
            // 
            this.bANK复制ToolStripMenuItem.Name = "bANK复制ToolStripMenuItem";
            this.bANK复制ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            // bANK复制 is labelled 区域组复制, and toolStripMenuItem4 below is its paste partner 区域组粘贴.
            // The language methods fill them from the BANK复制 and BANK粘贴 strings.
            this.bANK复制ToolStripMenuItem.Text = "区域组复制";

            // 
            //区域组粘贴   
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(199, 22);
            this.toolStripMenuItem4.Text = "区域组粘贴";
            //横线
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(196, 6);

            // 
            // 自动绘图
            // 
            this.自动绘图ToolStripMenuItem.Name = "自动绘图ToolStripMenuItem";
            this.自动绘图ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.自动绘图ToolStripMenuItem.Text = "自动绘图(A)";
            //横线
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(196, 6);

            // 
            // 全区域旋转
            // 
            this.全区域旋转ToolStripMenuItem.Name = "全区域旋转ToolStripMenuItem";
            this.全区域旋转ToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            // The field is named 全区域旋转 but is labelled 区域组旋转(O), and the language methods fill it
            // from BANK旋转. Likewise, 全区域移动D gets 区域组移动(D) and BANK移动.
            this.全区域旋转ToolStripMenuItem.Text = "区域组旋转(O)";

            // 
            // 全区域移动
            // 
            this.全区域移动DToolStripMenuItem.Name = "全区域移动DToolStripMenuItem";
            this.全区域移动DToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.全区域移动DToolStripMenuItem.Text = "区域组移动(D)";


            // 
            // 显示
            // 
            this.显示VToolStripMenuItem.DropDownItems.AddRange(
            new System.Windows.Forms.ToolStripItem[] {
                //缩放
                this.缩放ToolStripMenuItem,
                //调整绘图方向
                this.调整绘图方向ToolStripMenuItem,
                //横线
                this.toolStripSeparator5,
                //网格
                this.网格ToolStripMenuItem,
                //横线
                this.toolStripSeparator6,
                //实时测距
                this.实时测距显示ToolStripMenuItem,
                //整体点
                this.整体点ToolStripMenuItem,
                //横线
                this.toolStripSeparator7,
                //bank选择栏ToolStripMenuItem
                this.bANK选择栏ToolStripMenuItem
                });
            this.显示VToolStripMenuItem.Name = "显示VToolStripMenuItem";
            this.显示VToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            // 显示(V) holds three nested submenus, 缩放, 网格 and 实时测距显示, and 网格 nests one more level
            // for spacing.
            this.显示VToolStripMenuItem.Text = "显示(V)";

            //---显示(V)---> 
            this.缩放ToolStripMenuItem.DropDownItems.AddRange(
                new ToolStripItem[] {
                    this.放大ToolStripMenuItem,
                    this.缩小ToolStripMenuItem,
                    this.整体显示FToolStripMenuItem});
            // 缩放 is a submenu with three entries. The trailing spaces in its text are part of the
            // label, and the language methods replace them.
            this.缩放ToolStripMenuItem.Name = "缩放ToolStripMenuItem";
            this.缩放ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.缩放ToolStripMenuItem.Text = "缩放    ";

            // 
            // 放大
            // 
            this.放大ToolStripMenuItem.Name = "放大ToolStripMenuItem";
            // Entries of the 缩放 submenu share width 138, narrower than the 174 used one level up
            // in 显示.
            this.放大ToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.放大ToolStripMenuItem.Text = "放大(I)";
            // 
            //缩小
            // 
            this.缩小ToolStripMenuItem.Name = "缩小ToolStripMenuItem";
            this.缩小ToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.缩小ToolStripMenuItem.Text = "缩小(O)";
            // 
            //整体显示
            // 
            this.整体显示FToolStripMenuItem.Name = "整体显示FToolStripMenuItem";
            this.整体显示FToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.整体显示FToolStripMenuItem.Text = "整体显示(F)";

            // 
            //调整绘图方向
            // 
            this.调整绘图方向ToolStripMenuItem.Name = "调整绘图方向ToolStripMenuItem";
            this.调整绘图方向ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.调整绘图方向ToolStripMenuItem.Text = "调整绘图方向(T)";

            //横线
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(171, 6);

            // 
            // 网格ToolStripMenuItem
            // 
            this.网格ToolStripMenuItem.DropDownItems.AddRange(
                new ToolStripItem[] {
                this.显示ToolStripMenuItem,
                //网格
                this.网格间距ToolStripMenuItem,

                this.直角坐标ToolStripMenuItem,
                this.极坐标PToolStripMenuItem,
                });
            // 网格's entries split into one on/off entry, the spacing submenu and two coordinate
            // styles. The on/off and coordinate entries all follow the single COORDINATE value, so
            // they act as one three-way choice, not as independent toggles.
            this.网格ToolStripMenuItem.Name = "网格ToolStripMenuItem";
            this.网格ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.网格ToolStripMenuItem.Text = "网格(G)";

            // This entry's label flips rather than gaining or losing √. not_display gives 不显示(V)
            // with no mark, and any other COORDINATE value gives 显示(V) √.
            this.显示ToolStripMenuItem.Name = "显示ToolStripMenuItem";
            this.显示ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            // set_coordinate_type repeats these comparisons and strings. If a label changes here,
            // change it there too, so the initial text and the updated text match.
            if (config_message_in.COORDINATE == ClassLibrary_DRAWING.CoordinateType.not_display)
                this.显示ToolStripMenuItem.Text = "不显示(V)     ";
            else this.显示ToolStripMenuItem.Text = "显示(V)  √ ";

            //---网格间距(I)--->
            this.网格间距ToolStripMenuItem.DropDownItems.AddRange(
                 new ToolStripItem[] {
                 mmToolStripMenuItem,
                 mmToolStripMenuItem1,
                 mmToolStripMenuItem2,
                 mmToolStripMenuItem3,

                 });
            // 网格间距 holds the four spacing entries and no others. Its own label is not marked.
            this.网格间距ToolStripMenuItem.Name = "网格间距ToolStripMenuItem";
            this.网格间距ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.网格间距ToolStripMenuItem.Text = "网格间距(I)";
            //
            // mmToolStripMenuItem
            // 
            this.mmToolStripMenuItem.Name = "mmToolStripMenuItem";
            this.mmToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            // Example: GRID_SPACE 500 fails the 100 and 200 tests, marks 500mm and fails 1000, so
            // only one entry shows √. A value such as 250 matches none, and all four stay
            // unmarked. The padding inside each string differs per entry and is repeated exactly
            // in set_grid_space.
            if (config_message_in.GRID_SPACE == 100)
                this.mmToolStripMenuItem.Text = "100mm     √";
            else this.mmToolStripMenuItem.Text = "100mm   ";
            //
            // mmToolStripMenuItem1
            // 
            this.mmToolStripMenuItem1.Name = "mmToolStripMenuItem1";
            this.mmToolStripMenuItem1.Size = new System.Drawing.Size(126, 22);
            if (config_message_in.GRID_SPACE == 200)
                this.mmToolStripMenuItem1.Text = "200mm     √";
            else this.mmToolStripMenuItem1.Text = "200mm  ";
            //
            // mmToolStripMenuItem2
            // 
            this.mmToolStripMenuItem2.Name = "mmToolStripMenuItem2";
            this.mmToolStripMenuItem2.Size = new System.Drawing.Size(126, 22);
            if (config_message_in.GRID_SPACE == 500)
                this.mmToolStripMenuItem2.Text = "500mm  √";
            else this.mmToolStripMenuItem2.Text = "500mm";
            //
            // mmToolStripMenuItem3
            // 
            this.mmToolStripMenuItem3.Name = "mmToolStripMenuItem3";
            this.mmToolStripMenuItem3.Size = new System.Drawing.Size(126, 22);
            if (config_message_in.GRID_SPACE == 1000)
                this.mmToolStripMenuItem3.Text = "1000mm    √";
            else this.mmToolStripMenuItem3.Text = "1000mm";
            //
            // 直角坐标
            //
            this.直角坐标ToolStripMenuItem.Name = "直角坐标ToolStripMenuItem";
            this.直角坐标ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            // With right_angle, the entry above reads 显示(V) √ and this one is marked. With polar,
            // only 极坐标 is marked. With not_display, neither coordinate entry is marked.
            if (config_message_in.COORDINATE == ClassLibrary_DRAWING.CoordinateType.right_angle)
                this.直角坐标ToolStripMenuItem.Text = "直角坐标(C)   √";
            else this.直角坐标ToolStripMenuItem.Text = "直角坐标(C) ";
            //
            // 极坐标
            //
            this.极坐标PToolStripMenuItem.Name = "极坐标PToolStripMenuItem";
            this.极坐标PToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            if (config_message_in.COORDINATE == ClassLibrary_DRAWING.CoordinateType.polar)
                this.极坐标PToolStripMenuItem.Text = "极坐标(P)   √";
            else this.极坐标PToolStripMenuItem.Text = "极坐标(P) ";
            //
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // Separator 6 sits between 网格 and 实时测距显示, because that is where the 显示 AddRange lists
            // it.
            this.toolStripSeparator6.Size = new System.Drawing.Size(171, 6);

            //---实时测距显示R)--->
            this.实时测距显示ToolStripMenuItem.DropDownItems.AddRange(
             new ToolStripItem[] {
                 this.开始ToolStripMenuItem,
                 this.暂停ToolStripMenuItem,
                 this.清除CToolStripMenuItem
            });
            // 开始, 暂停 and 清除 take no state from the configuration, and nothing in this class marks
            // which one is active.
            this.实时测距显示ToolStripMenuItem.Name = "实时测距显示ToolStripMenuItem";
            this.实时测距显示ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.实时测距显示ToolStripMenuItem.Text = "实时测距显示(R)";

            // 
            // 开始
            // 
            this.开始ToolStripMenuItem.Name = "开始ToolStripMenuItem";
            this.开始ToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.开始ToolStripMenuItem.Text = "开始(S)";
            // 
            // 暂停
            // 
            this.暂停ToolStripMenuItem.Name = "暂停ToolStripMenuItem";
            this.暂停ToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.暂停ToolStripMenuItem.Text = "暂停(P)";
            // 
            // 清除
            // 
            this.清除CToolStripMenuItem.Name = "清除CToolStripMenuItem";
            this.清除CToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.清除CToolStripMenuItem.Text = "清除(C)";

            // 
            // 整体点
            // 
            this.整体点ToolStripMenuItem.Name = "整体点ToolStripMenuItem";
            this.整体点ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            // Separator 7 is configured among the 整体点 lines, but its place in the menu comes from
            // the 显示 AddRange, between 整体点 and 区域组选择栏.
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(171, 6);
            // When All_Point_Display_Flag is true, the label is 整体点(A) with √; when false, it is
            // unmarked. set_ALL_EDIT_POINT writes the same two strings.
            if (config_message_in.All_Point_Display_Flag == true)
                this.整体点ToolStripMenuItem.Text = "整体点(A)    √";
            else this.整体点ToolStripMenuItem.Text = "整体点(A) ";

            this.bANK选择栏ToolStripMenuItem.Name = "bANK选择栏ToolStripMenuItem";
            this.bANK选择栏ToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            // Bank_Switch_Display_Flag picks the marked or unmarked 区域组选择栏 label.
            // set_bank_switch_display repeats both strings, including their trailing spaces.
            if (config_message_in.Bank_Switch_Display_Flag == true)
                this.bANK选择栏ToolStripMenuItem.Text = "区域组选择栏   √  ";
            else this.bANK选择栏ToolStripMenuItem.Text = "区域组选择栏   ";


            // 
            // 模式
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(
                new ToolStripItem[] {
                     this.设定模式CToolStripMenuItem,
                     this.监视模式MToolStripMenuItem
                });
            // This is the 模式 menu. 设定模式 and 监视模式 are plain entries, and this class marks neither
            // as current.
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(44, 21);
            this.toolStripMenuItem2.Text = "模式";
            // 
            // 设定模式
            // 
            this.设定模式CToolStripMenuItem.Name = "设定模式CToolStripMenuItem";
            this.设定模式CToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.设定模式CToolStripMenuItem.Text = "设定模式(C)";
            // 
            // 监视模式
            // 
            this.监视模式MToolStripMenuItem.Name = "监视模式MToolStripMenuItem";
            this.监视模式MToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.监视模式MToolStripMenuItem.Text = "监视模式(M)";
            // 
            // 通信
            // 
            this.通信CToolStripMenuItem.DropDownItems.AddRange(
                new ToolStripItem[] {
                    this.toolStripComboBox1,
                    this.上传ToolStripMenuItem,
                    this.下载ToolStripMenuItem,
                    this.初始化IToolStripMenuItem
                });
            this.通信CToolStripMenuItem.Name = "通信CToolStripMenuItem";
            this.通信CToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.通信CToolStripMenuItem.Text = "通信(C)";

            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(124, 22);
            // The COM text is fixed. Nothing here lists ports or changes it.
            this.toolStripComboBox1.Text = "COM";

            // 
            // 上传
            // 
            this.上传ToolStripMenuItem.Image = global::ClassLibrary_GUI.Resource_icon.上传;
            this.上传ToolStripMenuItem.Name = "上传ToolStripMenuItem";
            this.上传ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.上传ToolStripMenuItem.Text = "上传(U)";
            // 
            // 下载
            // 
            this.下载ToolStripMenuItem.Image = global::ClassLibrary_GUI.Resource_icon.下载;
            this.下载ToolStripMenuItem.Name = "下载ToolStripMenuItem";
            this.下载ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.下载ToolStripMenuItem.Text = "下载(D)";
            // 
            // 初始化
            // 
            this.初始化IToolStripMenuItem.Name = "初始化IToolStripMenuItem";
            this.初始化IToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.初始化IToolStripMenuItem.Text = "初始化(I)";


            // 
            // 登录
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(
                new ToolStripItem[] {
                    this.登录ToolStripMenuItem,
                    this.退出ToolStripMenuItem,
                    this.设置密码ToolStripMenuItem,
                    this.忘记密码FToolStripMenuItem
                });
            // toolStripMenuItem1 is the top-level 登录(A) menu. Its first child 登录(I) receives the
            // same 登录 string in the language methods, and only the Chinese method appends (A) to
            // the parent.
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(60, 21);
            this.toolStripMenuItem1.Text = "登录(A)";
            // 
            // 登录
            // 
            this.登录ToolStripMenuItem.Image = global::ClassLibrary_GUI.Resource_icon.登录;
            this.登录ToolStripMenuItem.Name = "登录ToolStripMenuItem";
            this.登录ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.登录ToolStripMenuItem.Text = "登录(I)";
            // 
            // 退出
            // 
            this.退出ToolStripMenuItem.Image = global::ClassLibrary_GUI.Resource_icon.退出;
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.退出ToolStripMenuItem.Text = "退出(O)";
            // 
            // 设置密码
            // 
            this.设置密码ToolStripMenuItem.Name = "设置密码ToolStripMenuItem";
            this.设置密码ToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.设置密码ToolStripMenuItem.Text = "设置密码(C)";
            // 
            //忘记密码
            // 
            this.忘记密码FToolStripMenuItem.Name = "忘记密码FToolStripMenuItem";
            this.忘记密码FToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.忘记密码FToolStripMenuItem.Text = "忘记密码(F)";

            // 
            // 语言
            // 
            this.lANGUAGEToolStripMenuItem.DropDownItems.AddRange(
                new ToolStripItem[] {
                    this.汉语ToolStripMenuItem,
                    this.eNGLISHToolStripMenuItem
                });
            // Language(L) is fixed English text that neither language method assigns, so it reads
            // the same in both languages.
            this.lANGUAGEToolStripMenuItem.Name = "lANGUAGEToolStripMenuItem";
            this.lANGUAGEToolStripMenuItem.Size = new System.Drawing.Size(91, 21);
            this.lANGUAGEToolStripMenuItem.Text = "Language(L)";
            // 
            // 汉语
            // 
            this.汉语ToolStripMenuItem.Name = "汉语ToolStripMenuItem";
            this.汉语ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.汉语ToolStripMenuItem.Text = "汉语(C)";
            // 
            // 英语
            // 
            this.eNGLISHToolStripMenuItem.Name = "eNGLISHToolStripMenuItem";
            // Neither language method assigns eNGLISH, so it keeps English(E), while 汉语 above is
            // relabelled in both.
            this.eNGLISHToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.eNGLISHToolStripMenuItem.Text = "English(E)";


            // 
            // 帮助
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(
                 new System.Windows.Forms.ToolStripItem[] {
                    this.用户手册ToolStripMenuItem,
                     this.版本AToolStripMenuItem
                     });

            // 帮助 holds 用户手册 and 版本. Only the Chinese method appends (H) when relabelling it.
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(H)";

            //--帮助(H)--  
            // 
            //用户手册
            // 
            this.用户手册ToolStripMenuItem.Name = "用户手册ToolStripMenuItem";
            this.用户手册ToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.用户手册ToolStripMenuItem.Text = "用户手册(M)";

            // 
            // 版本
            // 
            this.版本AToolStripMenuItem.Name = "版本AToolStripMenuItem";
            this.版本AToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.版本AToolStripMenuItem.Text = "版本(A)";


            // These four lines restore Enabled on items disabled at creation. 编辑 and 显示(V) are not
            // included, so they leave the constructor disabled. Dropping a line here leaves that
            // item disabled unless the owner enables it.
            this.保存SCtrlSToolStripMenuItem.Enabled = true;
            this.另存为ToolStripMenuItem.Enabled = true;
            this.关闭CToolStripMenuItem.Enabled = true;
            this.toolStripMenuItem2.Enabled = true;

        }//public Class_menu_strip(Class_ConfigMessage config_message_in)

        /// <summary>
        /// Rewrites all four spacing labels on every call, so at most one carries √. A value
        /// outside 100, 200, 500 and 1000 (for example 0 or 300) leaves all four unmarked. Only
        /// Text changes; Checked is not used, and the value is not stored in this class.
        /// </summary>
        public void set_grid_space(int grid_space_in)
        {


            // Example: set_grid_space(200) takes the else branch here (100mm unmarked), marks
            // 200mm next, then takes the else branches for 500 and 1000.
            if (grid_space_in == 100)
            { this.mmToolStripMenuItem.Text = "100mm     √"; }
            else this.mmToolStripMenuItem.Text = "100mm   ";
            if (grid_space_in == 200)
            { this.mmToolStripMenuItem1.Text = "200mm     √"; }
            else this.mmToolStripMenuItem1.Text = "200mm  ";
            if (grid_space_in == 500)
            { this.mmToolStripMenuItem2.Text = "500mm  √"; }
            else this.mmToolStripMenuItem2.Text = "500mm";
            if (grid_space_in == 1000)
            { this.mmToolStripMenuItem3.Text = "1000mm    √"; }
            else this.mmToolStripMenuItem3.Text = "1000mm";
        }

        /// <summary>
        /// Rewrites the 显示 label and both coordinate entries from one value, with the same strings
        /// as the constructor. The labels written are fixed Chinese text, so calling this after
        /// set_language_english puts Chinese back on these three entries.
        /// </summary>
        public void set_coordinate_type(ClassLibrary_DRAWING.CoordinateType coordinate_type_in)
        {


            // Example: polar makes this test false, giving 显示(V) √; the right_angle test then
            // fails, leaving 直角坐标 unmarked; the polar test matches, marking 极坐标.
            if (coordinate_type_in == ClassLibrary_DRAWING.CoordinateType.not_display)
                this.显示ToolStripMenuItem.Text = "不显示(V)     ";
            else this.显示ToolStripMenuItem.Text = "显示(V)  √ ";

            if (coordinate_type_in == ClassLibrary_DRAWING.CoordinateType.right_angle)
                this.直角坐标ToolStripMenuItem.Text = "直角坐标(C)   √";
            else this.直角坐标ToolStripMenuItem.Text = "直角坐标(C) ";

            if (coordinate_type_in == ClassLibrary_DRAWING.CoordinateType.polar)
                this.极坐标PToolStripMenuItem.Text = "极坐标(P)   √";
            else this.极坐标PToolStripMenuItem.Text = "极坐标(P) ";


        }
        /// <summary>
        /// Despite the method name, it rewrites the 整体点 label, the same entry the constructor
        /// drives from All_Point_Display_Flag. The text is fixed Chinese.
        /// </summary>
        public void set_ALL_EDIT_POINT(bool flag)
        {
            if (flag == true)
                this.整体点ToolStripMenuItem.Text = "整体点(A)    √";
            else this.整体点ToolStripMenuItem.Text = "整体点(A) ";
        }
        /// <summary>
        /// Marks or unmarks 区域组选择栏 with the same fixed Chinese strings as the constructor. The flag
        /// is not stored here.
        /// </summary>
        public void set_bank_switch_display(bool flag)
        {
            if (flag == true)
                this.bANK选择栏ToolStripMenuItem.Text = "区域组选择栏   √  ";
            else this.bANK选择栏ToolStripMenuItem.Text = "区域组选择栏   ";
        }
        /// <summary>
        /// Assigns labels from the static strings on ClassLibrary_language.language_chinese. 文件,
        /// 编辑, 显示, 通信, 登录 and 帮助 get a letter suffix appended here, and all other entries take the
        /// string as is. Entries that carried √, and the 不显示 wording, are replaced too. The four
        /// spacing entries, COM, Language and English are not assigned and keep their text.
        /// </summary>
        public void set_language_chinese()
        {
            this.文件FToolStripMenuItem.Text = ClassLibrary_language.language_chinese.文件 + "(F)";
            this.新建NCtrlNToolStripMenuItem.Text = ClassLibrary_language.language_chinese.新建;
            this.打开OCtrlOToolStripMenuItem.Text = ClassLibrary_language.language_chinese.打开;
            this.关闭CToolStripMenuItem.Text = ClassLibrary_language.language_chinese.关闭;
            this.保存SCtrlSToolStripMenuItem.Text = ClassLibrary_language.language_chinese.保存;
            this.另存为ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.另存为;
            this.退出XToolStripMenuItem.Text = ClassLibrary_language.language_chinese.退出;
            // The suffix is added here rather than taken from the language string. If a language
            // string already ends with it, the label will show it twice.
            this.编辑EToolStripMenuItem.Text = ClassLibrary_language.language_chinese.编辑 + "(E)";
            this.区域复制CCtrlCToolStripMenuItem.Text = ClassLibrary_language.language_chinese.区域复制;
            this.区域粘贴PCtrlVToolStripMenuItem.Text = ClassLibrary_language.language_chinese.区域粘贴;
            this.左右反转并粘贴区域YToolStripMenuItem.Text = ClassLibrary_language.language_chinese.左右反转并粘贴区域;
            this.区域缩放SToolStripMenuItem.Text = ClassLibrary_language.language_chinese.区域缩放;
            this.bANK复制ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.BANK复制;
            this.toolStripMenuItem4.Text = ClassLibrary_language.language_chinese.BANK粘贴;
            this.自动绘图ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.自动绘图;
            this.全区域旋转ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.BANK旋转;
            this.全区域移动DToolStripMenuItem.Text = ClassLibrary_language.language_chinese.BANK移动;
            this.显示VToolStripMenuItem.Text = ClassLibrary_language.language_chinese.显示 + "(V)";
            this.缩放ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.缩放;
            this.放大ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.放大;
            this.缩小ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.缩小;
            this.整体显示FToolStripMenuItem.Text = ClassLibrary_language.language_chinese.整体显示;
            this.调整绘图方向ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.调整绘图方向;
            this.网格ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.网格;
            // This overwrites the 显示 or 不显示 label set from COORDINATE, so after this call the
            // entry no longer shows the coordinate state until set_coordinate_type runs.
            this.显示ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.显示;
            this.网格间距ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.网格;
            this.直角坐标ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.直角坐标;
            this.极坐标PToolStripMenuItem.Text = ClassLibrary_language.language_chinese.极坐标;
            this.实时测距显示ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.实时测距显示;
            this.开始ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.开始;
            this.暂停ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.暂停;
            this.清除CToolStripMenuItem.Text = ClassLibrary_language.language_chinese.清除;
            // 整体点 and 区域组选择栏 lose their √ here, and the flag state is not visible again until
            // their setters run.
            this.整体点ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.整体点;
            this.bANK选择栏ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.BANK选择栏;
            this.toolStripMenuItem2.Text = ClassLibrary_language.language_chinese.模式;
            this.设定模式CToolStripMenuItem.Text = ClassLibrary_language.language_chinese.设定模式;
            this.监视模式MToolStripMenuItem.Text = ClassLibrary_language.language_chinese.监视模式;
            this.通信CToolStripMenuItem.Text = ClassLibrary_language.language_chinese.通信 + "(C)";
            this.上传ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.上传;
            this.下载ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.下载;
            this.初始化IToolStripMenuItem.Text = ClassLibrary_language.language_chinese.初始化;
            // The parent menu gets (A) appended while the child below takes the bare 登录 string, so
            // the two labels differ only by that suffix.
            this.toolStripMenuItem1.Text = ClassLibrary_language.language_chinese.登录 + "(A)";
            this.登录ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.登录;
            this.退出ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.退出;
            this.设置密码ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.设置密码;
            this.忘记密码FToolStripMenuItem.Text = ClassLibrary_language.language_chinese.忘记密码;
            this.汉语ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.汉语;
            this.帮助HToolStripMenuItem.Text = ClassLibrary_language.language_chinese.帮助 + "(H)";
            this.用户手册ToolStripMenuItem.Text = ClassLibrary_language.language_chinese.用户手册;
            this.版本AToolStripMenuItem.Text = ClassLibrary_language.language_chinese.版本;
        }//public void set_language_chinese()

        /// <summary>
        /// Mirrors set_language_chinese item for item, using language_english strings, but appends
        /// no suffixes, so top-level labels are exactly the language strings. The same entries are
        /// left unassigned. The set_ methods write fixed Chinese text, so calling any of them after
        /// this puts Chinese back on the entries they touch.
        /// </summary>
        public void set_language_english()
        {
            this.文件FToolStripMenuItem.Text = ClassLibrary_language.language_english.文件;
            this.新建NCtrlNToolStripMenuItem.Text = ClassLibrary_language.language_english.新建;
            this.打开OCtrlOToolStripMenuItem.Text = ClassLibrary_language.language_english.打开;
            this.关闭CToolStripMenuItem.Text = ClassLibrary_language.language_english.关闭;
            this.保存SCtrlSToolStripMenuItem.Text = ClassLibrary_language.language_english.保存;
            this.另存为ToolStripMenuItem.Text = ClassLibrary_language.language_english.另存为;
            this.退出XToolStripMenuItem.Text = ClassLibrary_language.language_english.退出;
            // No (E) is added here, unlike the Chinese method. The English string alone is the
            // full label.
            this.编辑EToolStripMenuItem.Text = ClassLibrary_language.language_english.编辑 ;
            this.区域复制CCtrlCToolStripMenuItem.Text = ClassLibrary_language.language_english.区域复制;
            this.区域粘贴PCtrlVToolStripMenuItem.Text = ClassLibrary_language.language_english.区域粘贴;
            this.左右反转并粘贴区域YToolStripMenuItem.Text = ClassLibrary_language.language_english.左右反转并粘贴区域;
            this.区域缩放SToolStripMenuItem.Text = ClassLibrary_language.language_english.区域缩放;
            this.bANK复制ToolStripMenuItem.Text = ClassLibrary_language.language_english.BANK复制;
            this.toolStripMenuItem4.Text = ClassLibrary_language.language_english.BANK粘贴;
            this.自动绘图ToolStripMenuItem.Text = ClassLibrary_language.language_english.自动绘图;
            this.全区域旋转ToolStripMenuItem.Text = ClassLibrary_language.language_english.BANK旋转;
            this.全区域移动DToolStripMenuItem.Text = ClassLibrary_language.language_english.BANK移动;
            this.显示VToolStripMenuItem.Text = ClassLibrary_language.language_english.显示;
            this.缩放ToolStripMenuItem.Text = ClassLibrary_language.language_english.缩放;
            this.放大ToolStripMenuItem.Text = ClassLibrary_language.language_english.放大;
            this.缩小ToolStripMenuItem.Text = ClassLibrary_language.language_english.缩小;
            this.整体显示FToolStripMenuItem.Text = ClassLibrary_language.language_english.整体显示;
            this.调整绘图方向ToolStripMenuItem.Text = ClassLibrary_language.language_english.调整绘图方向;
            this.网格ToolStripMenuItem.Text = ClassLibrary_language.language_english.网格;
            // As in the Chinese method, this replaces the coordinate-dependent label, so the
            // on/off state stops showing on this entry.
            this.显示ToolStripMenuItem.Text = ClassLibrary_language.language_english.显示;
            this.网格间距ToolStripMenuItem.Text = ClassLibrary_language.language_english.网格;
            this.直角坐标ToolStripMenuItem.Text = ClassLibrary_language.language_english.直角坐标;
            this.极坐标PToolStripMenuItem.Text = ClassLibrary_language.language_english.极坐标;
            this.实时测距显示ToolStripMenuItem.Text = ClassLibrary_language.language_english.实时测距显示;
            this.开始ToolStripMenuItem.Text = ClassLibrary_language.language_english.开始;
            this.暂停ToolStripMenuItem.Text = ClassLibrary_language.language_english.暂停;
            this.清除CToolStripMenuItem.Text = ClassLibrary_language.language_english.清除;
            this.整体点ToolStripMenuItem.Text = ClassLibrary_language.language_english.整体点;
            this.bANK选择栏ToolStripMenuItem.Text = ClassLibrary_language.language_english.BANK选择栏;
            this.toolStripMenuItem2.Text = ClassLibrary_language.language_english.模式;
            this.设定模式CToolStripMenuItem.Text = ClassLibrary_language.language_english.设定模式;
            this.监视模式MToolStripMenuItem.Text = ClassLibrary_language.language_english.监视模式;
            // 通信 gets no (C) suffix in English.
            this.通信CToolStripMenuItem.Text =ClassLibrary_language.language_english.通信;
            this.上传ToolStripMenuItem.Text = ClassLibrary_language.language_english.上传;
            this.下载ToolStripMenuItem.Text = ClassLibrary_language.language_english.下载;
            this.初始化IToolStripMenuItem.Text = ClassLibrary_language.language_english.初始化;
            // The top-level 登录 menu and its first child receive the identical English string, with
            // no suffix to tell them apart.
            this.toolStripMenuItem1.Text = ClassLibrary_language.language_english.登录;
            this.登录ToolStripMenuItem.Text = ClassLibrary_language.language_english.登录;
            this.退出ToolStripMenuItem.Text = ClassLibrary_language.language_english.退出;
            this.设置密码ToolStripMenuItem.Text = ClassLibrary_language.language_english.设置密码;
            this.忘记密码FToolStripMenuItem.Text = ClassLibrary_language.language_english.忘记密码;
            // 汉语 is relabelled from the English strings, while the eNGLISH entry keeps its
            // constructor text because neither method assigns it.
            this.汉语ToolStripMenuItem.Text = ClassLibrary_language.language_english.汉语;
            this.帮助HToolStripMenuItem.Text = ClassLibrary_language.language_english.帮助 ;
            this.用户手册ToolStripMenuItem.Text = ClassLibrary_language.language_english.用户手册;
            this.版本AToolStripMenuItem.Text = ClassLibrary_language.language_english.版本;

        }//public void set_language_english()
    }
}
