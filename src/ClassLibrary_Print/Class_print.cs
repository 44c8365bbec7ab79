/*
 * Prints a multi-page report of a device configuration held in a Class_data_interface object.
 * print_document and print_report copy each bank's note, region statuses, sample values and edit
 * flags into the BANK list. print_document then prints directly and print_report opens a maximised
 * preview; either way the PrintPage handler calls print once per page. print keeps the page number
 * in fields between calls, so pages come strictly in order: two table pages, one grid page per
 * used bank, then two or three pages that overlay one region kind from all used banks. Table
 * positions are fixed in the constructor from the default paper size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ClassLibrary_Print
{
    /// <summary>
    /// Owns one PrintDocument that the print, preview and page setup dialogs all share, so settings
    /// chosen in any dialog apply to the same document. Page progress lives in instance fields, so
    /// two jobs running at once on the same instance would share one page counter.
    /// </summary>
    public class Class_print
    {
        /// <summary>
        /// True while a job is between its first and last page. print resets count_page when it
        /// finds this false, and clears it again after the last page, so the next job starts at
        /// page 1. A print started after a preview is such a next job.
        /// </summary>
        private bool print_start_flag = false;
        /// <summary>
        /// Serves both as the left x of every table and, doubled, as the total horizontal margin.
        /// Each table is page_width - 200 wide, so its right edge ends 100 units before the right
        /// edge of the paper.
        /// </summary>
        private int page_left_width = 100;
        /// <summary>
        /// Top offset of the header table. The table starts at page_head_height + font height + 20,
        /// which leaves room above it for the title that page 1 draws at y 36.
        /// </summary>
        private int page_head_height = 50;
        /// <summary>
        /// Row spacing passed to every table constructor. draw_color also reads it back through
        /// ROW_SPACE to find a row's vertical position.
        /// </summary>
        private int row_space = 8;
        /// <summary>
        /// Lookup arrays and limits used while drawing. Min_Check_Object, All_Scan_Time,
        /// All_Bank_Switch_Time and All_Aux_Fun are indexed with values taken from ls_data, and
        /// Draw_Range bounds the grid on the region pages.
        /// </summary>
        private ClassLibrary_parameter.Class_parameter ls_parameter = null;
        /// <summary>
        /// Replaced by the caller's object at the start of print_document and print_report. Every
        /// page reads it again, so any change made to it during a job shows up on the pages drawn
        /// after the change.
        /// </summary>
        private ClassLibrary_data_interface.Class_data_interface ls_data = null;

        /// <summary>
        /// Set to 0 when a job starts and incremented before each page is drawn, so the first page
        /// drawn is page 1. It also feeds the page counter in the footer.
        /// </summary>
        private int count_page = 0;                     //当前打印的页数    
        private int page_num = 0;
        /// <summary>
        /// Recomputed from ls_data.type and use_bank_num on every call to print. Example: type 8
        /// with 3 used banks gives 5 + 3 = 8 pages.
        /// </summary>
        private int last_page_count = 0;                //当前打印报表页数      
        /// <summary>
        /// Its Height enters the y position of every table computed in the constructor, so
        /// replacing the font later would not move the tables.
        /// </summary>
        private Font font_word = null;                  //当前打印字体
        /// <summary>
        /// Copied once in the constructor from the document's default paper size. All table widths
        /// come from page_width, and the footer is placed relative to page_height, so later page
        /// setup changes do not move any of them.
        /// </summary>
        private int page_width = 0;                     //当前打印纸张宽度
        private int page_height = 0;                    //当前打印纸张高度
        private Class_form_set form_set = null;         //配置信息表
        private Class_form form_safe_ossd = null;       //安全功能OSSD信息表
        private Class_form form_safe_bank = null;       //安全功能BANK信息表
        private Class_form form_not_safe_function = null;         //非安全功能信息表
        private Class_form form_wire_color = null;      //电线颜色和功能信息表
        private Class_form form_bank_set = null;        //区域组设定表
        /// <summary>
        /// Holds one entry per bank up to max_bank_num and is rebuilt on every print_document or
        /// print_report call. The bank pages index it by bank number, and the overlay pages gather
        /// its first use_bank_num entries.
        /// </summary>
        private List<Class_BANK> BANK = null;
        /// <summary>
        /// Grid pitch, in the same units as the region points. It is used as an integer divisor
        /// when counting grid lines and labels, so it must be nonzero.
        /// </summary>
        private int grid_space = 0;


        /// <summary>
        /// Scratch list that draw_all_protect_region refills for each overlay page, with one region
        /// of the chosen kind per used bank.
        /// </summary>
        private List<Class_REGION> list_region;
        /// <summary>
        /// All three dialogs below are bound to printDocument1 in the constructor, so each one acts
        /// on the same document.
        /// </summary>
        private PrintDialog printDialog1 = null;
        private PrintDocument printDocument1 = null;
        private PrintPreviewDialog printPreviewDialog1 = null;
        private PageSetupDialog pageSetupDialog1 = null;


        /// <summary>
        /// Connects the PrintPage handler and the dialogs to a single PrintDocument, then lays out
        /// every table from the default paper size. This layout is not recomputed anywhere else.
        /// </summary>
        public Class_print()
        {
            ls_parameter = new ClassLibrary_parameter.Class_parameter();
            ls_data = new ClassLibrary_data_interface.Class_data_interface();
            printDocument1 = new PrintDocument();
            // Every page of every job passes through printDocument1_PrintPage, whether the job was
            // started by Print or by the preview dialog.
            printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
            printDialog1 = new PrintDialog();
            printDialog1.Document = printDocument1;
            printPreviewDialog1 = new PrintPreviewDialog();
            printPreviewDialog1.Document = printDocument1;
            pageSetupDialog1 = new PageSetupDialog();
            pageSetupDialog1.Document = printDocument1;
            // PaperSize dimensions are in hundredths of an inch, the same unit the printing
            // Graphics uses by default. Table coordinates computed from them therefore map
            // directly onto the page.
            page_width = printDocument1.DefaultPageSettings.PaperSize.Width;
            page_height = printDocument1.DefaultPageSettings.PaperSize.Height;
            // A 12-point font. Its Height feeds every table's vertical position in the lines
            // below.
            font_word = new Font("宋体", 12);
            // Header table, drawn again on every page at y = 50 + font height + 20. The fifth and
            // sixth arguments are at least the highest row and column later passed to draw_cell
            // for this table (rows 1-5, columns 1-2). The same holds for every table below.
            form_set = new Class_form_set(new Point(page_left_width, page_head_height + font_word.Height + 20), page_width - 2 * page_left_width, row_space, font_word, 7, 2);
            // Starts 25 units below the header table. form_not_safe_function and form_bank_set use
            // this same y, which works because this table is drawn only on page 1, the first on
            // page 2, and the second from page 3 on.
            form_safe_ossd = new Class_form(new Point(page_left_width, page_head_height + font_word.Height  + 20 + form_set.HEIGHT + 25), page_width - 2 * page_left_width, row_space, font_word, 8, 3);
            // Stacked directly under form_safe_ossd with no gap, so both tables fit on page 1. Its
            // 21 rows hold the used-bank count, the switch time, 16 bank rows and the stop row.
            form_safe_bank = new Class_form(new Point(page_left_width, page_head_height + font_word.Height  + 20 + form_set.HEIGHT + 25 + form_safe_ossd.HEIGHT), page_width - 2 * page_left_width, row_space, font_word, 21, 3);
            form_not_safe_function = new Class_form(new Point(page_left_width,page_head_height + font_word.Height  + 20 + form_set.HEIGHT + 25), page_width - 2 * page_left_width, row_space, font_word, 7, 3);
            // Sits 25 units below form_not_safe_function. Its 22 rows hold two heading rows plus
            // up to 20 numbered wires, the most that type 16 writes.
            form_wire_color = new Class_form(new Point(page_left_width, page_head_height + font_word.Height  + 20 + form_set.HEIGHT + 25 + form_not_safe_function.HEIGHT+25), page_width - 2 * page_left_width, row_space, font_word, 22, 3);
            // Three-row table for the bank pages. The legend line drawn by draw_region and
            // draw_all_protect_region is placed 200 units below this table's POSITION.
            form_bank_set = new Class_form(new Point(page_left_width,page_head_height + font_word.Height + 20 + form_set.HEIGHT + 25), page_width - 2 * page_left_width, row_space, font_word, 3, 3);
            BANK = new List<Class_BANK>();
            list_region = new List<Class_REGION>();
        }

        //打印表格，根据需要决定显示格式
        public void print_document(ClassLibrary_data_interface.Class_data_interface ls_data_in, int grid_space_in)
        {
            // Sets the data source and grid pitch for the whole job. print reads both on every
            // page, so they are in place before Print starts.
            ls_data = ls_data_in;
            grid_space = grid_space_in;
            // Clearing first stops entries from an earlier job with more banks from lingering. The
            // loop then creates exactly max_bank_num entries.
            BANK.Clear();
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                // The second Class_BANK argument is 1 for at most four banks and 2 above that. The
                // same threshold decides further down whether warn2 data are loaded. Example:
                // max_bank_num 4 gives four (0, 1) entries, and 16 gives sixteen (0, 2) entries.
                if (ls_data.max_bank_num <= 4)
                {
                    BANK.Add(new Class_BANK(0, 1));
                }
                else
                {
                    BANK.Add(new Class_BANK(0, 2));
                }
            }
            // Marks the first use_bank_num entries as used. use_bank_num must not exceed
            // max_bank_num, or BANK[i] throws ArgumentOutOfRangeException.
            for (int i = 0; i < ls_data.use_bank_num; i++)
            {
                BANK[i].USE_FLAG = true;
            }
            // bank_note must have at least max_bank_num entries, because every bank's note is read
            // here.
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                BANK[i].NOTE = ls_data.bank_note[i];
            }
            //保护区域设定
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                // Maps the status code 0 to region_null, 1 to normal and 2 to error. Any other
                // code leaves STATUS as the new Class_BANK set it. The checks are separate ifs,
                // but at most one of them can match.
                if (ls_data.bank_protect_region_status[i] == 0)
                {
                    BANK[i].protect_region.STATUS = region_status.region_null;
                }
                if (ls_data.bank_protect_region_status[i] == 1)
                {
                    BANK[i].protect_region.STATUS = region_status.normal;
                }
                if (ls_data.bank_protect_region_status[i] == 2)
                {
                    BANK[i].protect_region.STATUS = region_status.error;
                }
            }
            // Copies SAMPLE_NUM R values per bank. The data arrays are indexed [bank, sample], so
            // their first dimension must reach max_bank_num and their second must reach
            // SAMPLE_NUM.
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                {
                    BANK[i].protect_region.REGION_POINT_GROUP[j].R = ls_data.bank_protect_region_data[i, j];
                }
            }
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                {
                    // Any nonzero code marks the sample as edited; only 0 clears EDIT_FLAG.
                    if (ls_data.bank_protect_region_data_status[i, j] == 0)
                    {
                        BANK[i].protect_region.REGION_POINT_GROUP[j].EDIT_FLAG = false;
                    }
                    else
                    {
                        BANK[i].protect_region.REGION_POINT_GROUP[j].EDIT_FLAG = true;
                    }
                }
            }
            //警戒区域1设定
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                // Applies the same 0/1/2 status mapping to warn1 as to the protection region, with
                // the same rule that other codes leave STATUS unchanged.
                if (ls_data.bank_warn1_region_status[i] == 0)
                {
                    BANK[i].warn1_region.STATUS = region_status.region_null;
                }
                if (ls_data.bank_warn1_region_status[i] == 1)
                {
                    BANK[i].warn1_region.STATUS = region_status.normal;
                }
                if (ls_data.bank_warn1_region_status[i] == 2)
                {
                    BANK[i].warn1_region.STATUS = region_status.error;
                }
            }
            // warn1 samples and edit flags use the same [bank, sample] layout as the protection
            // region.
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                {
                    BANK[i].warn1_region.REGION_POINT_GROUP[j].R = ls_data.bank_warn1_region_data[i, j];
                }
            }
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                {
                    if (ls_data.bank_warn1_region_data_status[i, j] == 0)
                    {
                        BANK[i].warn1_region.REGION_POINT_GROUP[j].EDIT_FLAG = false;
                    }
                    else
                    {
                        BANK[i].warn1_region.REGION_POINT_GROUP[j].EDIT_FLAG = true;
                    }
                }
            }
            //警戒区域2设定
            if (ls_data.max_bank_num > 4)
            {
                // Runs only when max_bank_num is above 4. With four or fewer banks, warn2 is never
                // filled from the data, and the warn2 status and data arrays are not read.
                for (int i = 0; i < ls_data.max_bank_num; i++)
                {
                    if (ls_data.bank_warn2_region_status[i] == 0)
                    {
                        BANK[i].warn2_region.STATUS = region_status.region_null;
                    }
                    if (ls_data.bank_warn2_region_status[i] == 1)
                    {
                        BANK[i].warn2_region.STATUS = region_status.normal;
                    }
                    if (ls_data.bank_warn2_region_status[i] == 2)
                    {
                        BANK[i].warn2_region.STATUS = region_status.error;
                    }
                }
                for (int i = 0; i < ls_data.max_bank_num; i++)
                {
                    for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                    {
                        BANK[i].warn2_region.REGION_POINT_GROUP[j].R = ls_data.bank_warn2_region_data[i, j];
                    }
                }
                for (int i = 0; i < ls_data.max_bank_num; i++)
                {
                    for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                    {
                        if (ls_data.bank_warn2_region_data_status[i, j] == 0)
                        {
                            BANK[i].warn2_region.REGION_POINT_GROUP[j].EDIT_FLAG = false;
                        }
                        else
                        {
                            BANK[i].warn2_region.REGION_POINT_GROUP[j].EDIT_FLAG = true;
                        }
                    }
                }
            }
            // Sends the job straight to the printer set on printDocument1, with no preview. The
            // pages are then produced one call at a time by printDocument1_PrintPage.
            printDocument1.Print();
        }

        //页面设置
        public void page_set()
        {
            // The dialog works on printDocument1 directly, so no settings need to be copied back
            // here.
            pageSetupDialog1.ShowDialog();
        }

        //打印设置
        public void print_set()
        {
            // The printer chosen here is stored on printDocument1 and applies to the next
            // print_document call. The method returns the same way whichever button closes the
            // dialog.
            printDialog1.ShowDialog();
        }

        //打印报表，根据需要决定显示格式
        public void print_report(ClassLibrary_data_interface.Class_data_interface ls_data_in, int grid_space_in)
        {
            // Loads the data exactly as print_document does; the two methods differ only in how
            // the job is started at the end.
            ls_data = ls_data_in;
            grid_space = grid_space_in;
            BANK.Clear();
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                if (ls_data.max_bank_num <= 4)
                {
                    BANK.Add(new Class_BANK(0, 1));
                }
                else
                {
                    BANK.Add(new Class_BANK(0, 2));
                }
            }
            for (int i = 0; i < ls_data.use_bank_num; i++)
            {
                BANK[i].USE_FLAG = true;
            }
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                BANK[i].NOTE = ls_data.bank_note[i];
            }
            //保护区域设定
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                if (ls_data.bank_protect_region_status[i] == 0)
                {
                    BANK[i].protect_region.STATUS = region_status.region_null;
                }
                if (ls_data.bank_protect_region_status[i] == 1)
                {
                    BANK[i].protect_region.STATUS = region_status.normal;
                }
                if (ls_data.bank_protect_region_status[i] == 2)
                {
                    BANK[i].protect_region.STATUS = region_status.error;
                }
            }
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                {
                    BANK[i].protect_region.REGION_POINT_GROUP[j].R = ls_data.bank_protect_region_data[i, j];
                }
            }
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                {
                    if (ls_data.bank_protect_region_data_status[i, j] == 0)
                    {
                        BANK[i].protect_region.REGION_POINT_GROUP[j].EDIT_FLAG = false;
                    }
                    else
                    {
                        BANK[i].protect_region.REGION_POINT_GROUP[j].EDIT_FLAG = true;
                    }
                }
            }
            //警戒区域1设定
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                if (ls_data.bank_warn1_region_status[i] == 0)
                {
                    BANK[i].warn1_region.STATUS = region_status.region_null;
                }
                if (ls_data.bank_warn1_region_status[i] == 1)
                {
                    BANK[i].warn1_region.STATUS = region_status.normal;
                }
                if (ls_data.bank_warn1_region_status[i] == 2)
                {
                    BANK[i].warn1_region.STATUS = region_status.error;
                }
            }
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                {
                    BANK[i].warn1_region.REGION_POINT_GROUP[j].R = ls_data.bank_warn1_region_data[i, j];
                }
            }
            for (int i = 0; i < ls_data.max_bank_num; i++)
            {
                for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                {
                    if (ls_data.bank_warn1_region_data_status[i, j] == 0)
                    {
                        BANK[i].warn1_region.REGION_POINT_GROUP[j].EDIT_FLAG = false;
                    }
                    else
                    {
                        BANK[i].warn1_region.REGION_POINT_GROUP[j].EDIT_FLAG = true;
                    }
                }
            }
            //警戒区域2设定
            if (ls_data.max_bank_num > 4)
            {
                for (int i = 0; i < ls_data.max_bank_num; i++)
                {
                    if (ls_data.bank_warn2_region_status[i] == 0)
                    {
                        BANK[i].warn2_region.STATUS = region_status.region_null;
                    }
                    if (ls_data.bank_warn2_region_status[i] == 1)
                    {
                        BANK[i].warn2_region.STATUS = region_status.normal;
                    }
                    if (ls_data.bank_warn2_region_status[i] == 2)
                    {
                        BANK[i].warn2_region.STATUS = region_status.error;
                    }
                }
                for (int i = 0; i < ls_data.max_bank_num; i++)
                {
                    for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                    {
                        BANK[i].warn2_region.REGION_POINT_GROUP[j].R = ls_data.bank_warn2_region_data[i, j];
                    }
                }
                for (int i = 0; i < ls_data.max_bank_num; i++)
                {
                    for (int j = 0; j < ClassLibrary_common.Class_REGION.SAMPLE_NUM; j++)
                    {
                        if (ls_data.bank_warn2_region_data_status[i, j] == 0)
                        {
                            BANK[i].warn2_region.REGION_POINT_GROUP[j].EDIT_FLAG = false;
                        }
                        else
                        {
                            BANK[i].warn2_region.REGION_POINT_GROUP[j].EDIT_FLAG = true;
                        }
                    }
                }
            }

            try
            {
                // PrintPreviewDialog is a Form, so its WindowState can be set before it is shown.
                // The preview renders every page through the same PrintPage handler.
                Form f = this.printPreviewDialog1;
                f.WindowState = FormWindowState.Maximized;
                // ShowDialog blocks until the preview closes. Printing from the preview's toolbar
                // starts a fresh pass at page 1, because print cleared print_start_flag after the
                // last preview page.
                printPreviewDialog1.ShowDialog();
            }
            catch
            {
                // Any exception thrown while maximising or showing the preview is caught here and
                // reported with a message box instead of reaching the caller.
                MessageBox.Show("打印出错！");
            }
        }
    

        //打印事件过程
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // print returns true while pages remain, which makes the print system raise PrintPage
            // again. It returns false after the last page, which ends the job.
            if (print(e.Graphics))
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Draws the page numbered count_page + 1 and returns whether another page follows. Page 1
        /// holds the OSSD and bank tables and page 2 the non-safety and wire tables. Page 3 shows
        /// bank 0, and each page k from 4 on shows bank k - 3 until the overlay pages. The last two
        /// pages (types 1 and 4) or three (other types) overlay the protection, warn1 and, in the
        /// three-page case, warn2 regions of all used banks.
        /// </summary>
        private bool print(Graphics g)
        {
            String str = "";
            // Types 1 and 4 end with two overlay pages and the others with three, hence 4 versus 5
            // pages added to one page per used bank. Example: type 4 with 3 used banks gives 7
            // pages: tables on 1-2, banks 0-2 on 3-5, the protection overlay on 6 and the warn1
            // overlay on 7.
            if(ls_data.type==1||ls_data.type==4)
            {
                last_page_count = 4 + ls_data.use_bank_num;
            }
            else
            {
                last_page_count = 5 + ls_data.use_bank_num;
            }

            // On the first call of a job print_start_flag is false, so the counter restarts. On
            // later calls the flag stays true and the counter only grows.
            if (print_start_flag == false)
            {
                count_page = 0;
                print_start_flag = true;
            }

            // The flag is always true by this point, so every call advances the page number, and
            // the first page of a job runs with count_page 1.
            if (print_start_flag == true)
            {
                count_page = count_page + 1;
            }
            // Page 1 draws the title, the header table, then the OSSD table with the bank table
            // stacked directly below it.
            if (count_page == 1)
            {
                // The title is drawn at a fixed position rather than centred from page_width.
                g.DrawString("LS配置信息报表", font_word, Brushes.Black, 355, 36);
                print_head_last(g);
                form_safe_ossd.draw_form(g);
                form_safe_ossd.draw_cell(g, 1, 1, "安全功能OSSD", Brushes.White);
                form_safe_ossd.draw_cell(g, 2, 1, "项目", Brushes.Black);
                form_safe_ossd.draw_cell(g, 2, 2, "内容", Brushes.Black);
                form_safe_ossd.draw_cell(g, 2, 3, "值", Brushes.Black);
                form_safe_ossd.draw_cell(g, 3, 1, "OSSD", Brushes.Black);
                form_safe_ossd.draw_cell(g, 3, 2, "最小检测物体", Brushes.Black);
                form_safe_ossd.draw_cell(g, 4, 2, "扫描圈数", Brushes.Black);
                form_safe_ossd.draw_cell(g, 5, 2, "启动重启动模式", Brushes.Black);
                form_safe_ossd.draw_cell(g, 6, 2, "重启动延时", Brushes.Black);
                form_safe_ossd.draw_cell(g, 7, 2, "延时时间", Brushes.Black);
                form_safe_ossd.draw_cell(g, 8, 2, "EDM", Brushes.Black);

                // protect_check_object and scan_time here, and bank_switch_time further down, are
                // indexes into ls_parameter arrays. Each must lie within its array's bounds.
                form_safe_ossd.draw_cell(g, 3, 3, ls_parameter.Min_Check_Object[ls_data.protect_check_object].ToString() + "mm", Brushes.Black);
                form_safe_ossd.draw_cell(g, 4, 3, ls_parameter.All_Scan_Time[ls_data.scan_time].ToString(), Brushes.Black);
                // A reset_mode outside 0-2 matches no case and leaves its value cell empty.
                switch (ls_data.reset_mode)
                {
                    case 0: form_safe_ossd.draw_cell(g, 5, 3, "自动启动/自动重启动", Brushes.Black); break;
                    case 1: form_safe_ossd.draw_cell(g, 5, 3, "手动启动/自动重启动", Brushes.Black); break;
                    case 2: form_safe_ossd.draw_cell(g, 5, 3, "手动启动/手动重启动", Brushes.Black); break;
                }
                // Only a flag of exactly 1 counts as enabled. When it is disabled, both the delay
                // flag cell and the delay time cell show the same disabled text, and reset_time is
                // not printed.
                if (ls_data.reset_delay_flag == 1)
                {
                    form_safe_ossd.draw_cell(g, 6, 3, "有效", Brushes.Black);
                    form_safe_ossd.draw_cell(g, 7, 3, ls_data.reset_time.ToString(), Brushes.Black);
                }
                else
                {
                    form_safe_ossd.draw_cell(g, 6, 3, "无效", Brushes.Black);
                    form_safe_ossd.draw_cell(g, 7, 3, "无效", Brushes.Black);
                }
                // edm_flag follows the same rule: 1 enables it, and any other value prints the
                // disabled text.
                if (ls_data.edm_flag == 1)
                {
                    form_safe_ossd.draw_cell(g, 8, 3, "有效", Brushes.Black);
                }
                else
                {
                    form_safe_ossd.draw_cell(g, 8, 3, "无效", Brushes.Black);
                }
                form_safe_bank.draw_form(g);
                form_safe_bank.draw_cell(g, 1, 1, "安全功能", Brushes.White);
                form_safe_bank.draw_cell(g, 2, 1, "项目", Brushes.Black);
                form_safe_bank.draw_cell(g, 2, 2, "内容", Brushes.Black);
                form_safe_bank.draw_cell(g, 2, 3, "值", Brushes.Black);
                // Rows 5-20 are labelled for banks 0 to 15 in order, so row r holds bank r - 5.
                // The value column below uses the same offset.
                form_safe_bank.draw_cell(g, 3, 1, "区域组", Brushes.Black);
                form_safe_bank.draw_cell(g, 3, 2, "区域组数", Brushes.Black);
                form_safe_bank.draw_cell(g, 4, 2, "区域组切换时间", Brushes.Black);
                form_safe_bank.draw_cell(g, 5, 2, "区域组0", Brushes.Black);
                form_safe_bank.draw_cell(g, 6, 2, "区域组1", Brushes.Black);
                form_safe_bank.draw_cell(g, 7, 2, "区域组2", Brushes.Black);
                form_safe_bank.draw_cell(g, 8, 2, "区域组3", Brushes.Black);
                form_safe_bank.draw_cell(g, 9, 2, "区域组4", Brushes.Black);
                form_safe_bank.draw_cell(g, 10, 2, "区域组5", Brushes.Black);
                form_safe_bank.draw_cell(g, 11, 2, "区域组6", Brushes.Black);
                form_safe_bank.draw_cell(g, 12, 2, "区域组7", Brushes.Black);
                form_safe_bank.draw_cell(g, 13, 2, "区域组8", Brushes.Black);
                form_safe_bank.draw_cell(g, 14, 2, "区域组9", Brushes.Black);
                form_safe_bank.draw_cell(g, 15, 2, "区域组10", Brushes.Black);
                form_safe_bank.draw_cell(g, 16, 2, "区域组11", Brushes.Black);
                form_safe_bank.draw_cell(g, 17, 2, "区域组12", Brushes.Black);
                form_safe_bank.draw_cell(g, 18, 2, "区域组13", Brushes.Black);
                form_safe_bank.draw_cell(g, 19, 2, "区域组14", Brushes.Black);
                form_safe_bank.draw_cell(g, 20, 2, "区域组15", Brushes.Black);
                form_safe_bank.draw_cell(g, 21, 1, "发光停止", Brushes.Black);
                form_safe_bank.draw_cell(g, 21, 2, "区域组号", Brushes.Black);
                // Row 3 always shows use_bank_num. The remaining value rows depend on ls_data.type
                // below.
                form_safe_bank.draw_cell(g, 3, 3, ls_data.use_bank_num.ToString(), Brushes.Black);

                // Type 1 fills every value row from 4 to 21 with the disabled text and writes
                // nothing else. Every other type gets the switch time and the stop row from the
                // else branch.
                if (ls_data.type == 1)
                {
                    for (int i = 4; i < 22; i++)
                    {
                        form_safe_bank.draw_cell(g, i, 3, "无效", Brushes.Black);
                    }
                }
                else
                {
                    form_safe_bank.draw_cell(g, 4, 3, ls_parameter.All_Bank_Switch_Time[ls_data.bank_switch_time].ToString() + "s", Brushes.Black);
                    // With send_light_flag 1 the stop row shows stop_send_light_num; any other
                    // flag shows the disabled text.
                    if (ls_data.send_light_flag == 1)
                    {
                        form_safe_bank.draw_cell(g, 21, 3, ls_data.stop_send_light_num.ToString(), Brushes.Black);
                    }
                    else
                    {
                        form_safe_bank.draw_cell(g, 21, 3, "无效", Brushes.Black);

                    }
                }
                // Type 4 has four bank rows. Rows 9-20 are disabled, and rows 5-8 read as used
                // when their bank index i - 5 is below use_bank_num. Example: use_bank_num 2 marks
                // rows 5 and 6 used and rows 7 and 8 unused.
                if (ls_data.type == 4)
                {
                    for (int i = 9; i < 21; i++)
                    {
                        form_safe_bank.draw_cell(g, i, 3, "无效", Brushes.Black);
                    }
                    for (int i = 5; i < 9; i++)
                    {
                        if (i - 5 < ls_data.use_bank_num)
                        {
                            form_safe_bank.draw_cell(g, i, 3, "使用", Brushes.Black);
                        }
                        else
                        {
                            form_safe_bank.draw_cell(g, i, 3, "未使用", Brushes.Black);
                        }
                    }
                }
                // Type 8 covers eight banks on rows 5-12 and disables rows 13-20. A used bank
                // whose first switch is enabled shows its switch targets instead of the plain used
                // text.
                if (ls_data.type == 8)
                {
                    for (int i = 13; i < 21; i++)
                    {
                        form_safe_bank.draw_cell(g, i, 3, "无效", Brushes.Black);
                    }
                    for (int i = 5; i < 13; i++)
                    {
                        if (i - 5 < ls_data.use_bank_num)
                        {
                            // Switch 1 starts the text, and switches 2 and 3 are each appended
                            // only when enabled, independently of each other. Example: target 3,
                            // switch 2 off, switch 3 on with target 5 gives 到BANK3到BANK5.
                            if (ls_data.bank_switch_enable_1[i - 5] == true)
                            {
                                // The assignment restarts str for each row, so text from a
                                // previous bank never carries over.
                                str = "到BANK";
                                str += ls_data.bank_switch_num_1[i - 5].ToString();
                                if (ls_data.bank_switch_enable_2[i - 5] == true)
                                {
                                    str += "到BANK";
                                    str += ls_data.bank_switch_num_2[i - 5].ToString();
                                }
                                if (ls_data.bank_switch_enable_3[i - 5] == true)
                                {
                                    str += "到BANK";
                                    str += ls_data.bank_switch_num_3[i - 5].ToString();
                                }
                                form_safe_bank.draw_cell(g, i, 3, str, Brushes.Black);
                            }
                            else
                            {
                                form_safe_bank.draw_cell(g, i, 3, "使用", Brushes.Black);
                            }                            
                        }
                        else
                        {
                            form_safe_bank.draw_cell(g, i, 3, "未使用", Brushes.Black);
                        }
                    }
                }
                // Type 16 uses all sixteen bank rows, 5-20, and disables none. A type other than
                // 1, 4, 8 or 16 leaves rows 5-20 blank.
                if (ls_data.type == 16)
                {
                    for (int i = 5; i < 21; i++)
                    {
                        if (i - 5 < ls_data.use_bank_num)
                        {
                            if (ls_data.bank_switch_enable_1[i - 5] == true)
                            {
                                // Unlike type 8, the separators are written whether or not
                                // switches 2 and 3 are enabled, so each target keeps a fixed
                                // position. Example: target 3, switch 2 off, switch 3 on with
                                // target 5 gives 到3到到5.
                                str = "到";
                                str += ls_data.bank_switch_num_1[i - 5].ToString();
                                str += "到";
                                if (ls_data.bank_switch_enable_2[i - 5] == true)
                                {
                                    str += ls_data.bank_switch_num_2[i - 5].ToString();
                                }
                                str += "到";
                                if (ls_data.bank_switch_enable_3[i - 5] == true)
                                {
                                    str += ls_data.bank_switch_num_3[i - 5].ToString();
                                }
                                form_safe_bank.draw_cell(g, i, 3, str, Brushes.Black);
                            }
                            else
                            {
                                form_safe_bank.draw_cell(g, i, 3, "使用", Brushes.Black);
                            }
                        }
                        else
                        {
                            form_safe_bank.draw_cell(g, i, 3, "未使用", Brushes.Black);
                        }
                    }
                }

            }
            // Page 2 draws the header, the non-safety function table and the wire colour table
            // below it.
            if (count_page == 2)
            {
                print_head_last(g);
                form_not_safe_function.draw_form(g);
                form_not_safe_function.draw_cell(g, 1, 1, "非安全功能", Brushes.White);
                form_not_safe_function.draw_cell(g, 2, 1, "项目", Brushes.Black);
                form_not_safe_function.draw_cell(g, 2, 2, "内容", Brushes.Black);
                form_not_safe_function.draw_cell(g, 2, 3, "值", Brushes.Black);
                form_not_safe_function.draw_cell(g, 3, 1, "警戒区域检测输出", Brushes.Black);
                form_not_safe_function.draw_cell(g, 3, 2, "最小检测物体", Brushes.Black);
                form_not_safe_function.draw_cell(g, 4, 1, "辅助输出1", Brushes.Black);
                form_not_safe_function.draw_cell(g, 5, 1, "辅助输出2", Brushes.Black);
                form_not_safe_function.draw_cell(g, 6, 1, "辅助输出3", Brushes.Black);
                form_wire_color.draw_form(g);
                form_wire_color.draw_cell(g, 1, 1, "电缆颜色及功能", Brushes.White);
                form_wire_color.draw_cell(g, 2, 1, "序号", Brushes.Black);
                form_wire_color.draw_cell(g, 2, 2, "颜色", Brushes.Black);
                form_wire_color.draw_cell(g, 2, 3, "内容", Brushes.Black);

                // warn_check_object indexes the same Min_Check_Object array as the OSSD table on
                // page 1. aux1 to aux3 index All_Aux_Fun, whose strings are printed unchanged.
                form_not_safe_function.draw_cell(g, 3, 3, ls_parameter.Min_Check_Object[ls_data.warn_check_object].ToString() + "mm", Brushes.Black);
                form_not_safe_function.draw_cell(g, 4, 3, ls_parameter.All_Aux_Fun[ls_data.aux1], Brushes.Black);
                form_not_safe_function.draw_cell(g, 5, 3, ls_parameter.All_Aux_Fun[ls_data.aux2], Brushes.Black);
                form_not_safe_function.draw_cell(g, 6, 3, ls_parameter.All_Aux_Fun[ls_data.aux3], Brushes.Black);

                // Rows 3-13 list the eleven wires printed for every type. Each row writes the wire
                // number, the colour name, a colour swatch from draw_color in the same row, and
                // the function.
                form_wire_color.draw_cell(g, 3, 1, "1", Brushes.Black);
                form_wire_color.draw_cell(g, 3, 2, "棕", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Brown, 3);
                form_wire_color.draw_cell(g, 3, 3, "+24V", Brushes.Black);

                form_wire_color.draw_cell(g, 4, 1, "2", Brushes.Black);
                form_wire_color.draw_cell(g, 4, 2, "蓝", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Blue, 4);
                form_wire_color.draw_cell(g, 4, 3, "0V", Brushes.Black);

                form_wire_color.draw_cell(g, 5, 1, "3", Brushes.Black);
                form_wire_color.draw_cell(g, 5, 2, "黄绿", Brushes.Black);
                // Two-colour wires use the two-brush draw_color overload, which splits the swatch
                // into a top half and a bottom half.
                draw_color(g, form_wire_color, Brushes.Yellow, Brushes.Green, 5);
                form_wire_color.draw_cell(g, 5, 3, "PE", Brushes.Black);

                form_wire_color.draw_cell(g, 6, 1, "4", Brushes.Black);
                form_wire_color.draw_cell(g, 6, 2, "黑", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Black, 6);
                form_wire_color.draw_cell(g, 6, 3, "OSSD1", Brushes.Black);

                form_wire_color.draw_cell(g, 7, 1, "5", Brushes.Black);
                form_wire_color.draw_cell(g, 7, 2, "绿", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Green, 7);
                form_wire_color.draw_cell(g, 7, 3, "OSSD2", Brushes.Black);

                form_wire_color.draw_cell(g, 8, 1, "6", Brushes.Black);
                form_wire_color.draw_cell(g, 8, 2, "黄", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Yellow, 8);
                form_wire_color.draw_cell(g, 8, 3, "复位输入", Brushes.Black);

                form_wire_color.draw_cell(g, 9, 1, "7", Brushes.Black);
                form_wire_color.draw_cell(g, 9, 2, "红", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Red, 9);
                form_wire_color.draw_cell(g, 9, 3, "EDM输入", Brushes.Black);

                form_wire_color.draw_cell(g, 10, 1, "8", Brushes.Black);
                form_wire_color.draw_cell(g, 10, 2, "灰", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Gray, 10);
                form_wire_color.draw_cell(g, 10, 3, "AUX1", Brushes.Black);

                form_wire_color.draw_cell(g, 11, 1, "9", Brushes.Black);
                form_wire_color.draw_cell(g, 11, 2, "紫", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Purple, 11);
                form_wire_color.draw_cell(g, 11, 3, "AUX2", Brushes.Black);

                form_wire_color.draw_cell(g, 12, 1, "10", Brushes.Black);
                form_wire_color.draw_cell(g, 12, 2, "橙", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Orange, 12);
                form_wire_color.draw_cell(g, 12, 3, "AUX3", Brushes.Black);

                form_wire_color.draw_cell(g, 13, 1, "11", Brushes.Black);
                form_wire_color.draw_cell(g, 13, 2, "粉", Brushes.Black);
                draw_color(g, form_wire_color, Brushes.Pink, 13);
                form_wire_color.draw_cell(g, 13, 3, "WARN1", Brushes.Black);

                // Type 4 adds four wires on rows 14-17, type 8 seven on rows 14-20, and type 16
                // nine on rows 14-22. Type 1 and any other value stop at row 13.
                if (ls_data.type == 4)
                {
                    form_wire_color.draw_cell(g, 14, 1, "12", Brushes.Black);
                    form_wire_color.draw_cell(g, 14, 2, "黑绿", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Green, 14);
                    form_wire_color.draw_cell(g, 14, 3, "B1", Brushes.Black);

                    form_wire_color.draw_cell(g, 15, 1, "13", Brushes.Black);
                    form_wire_color.draw_cell(g, 15, 2, "黑红", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Red, 15);
                    form_wire_color.draw_cell(g, 15, 3, "B2", Brushes.Black);

                    form_wire_color.draw_cell(g, 16, 1, "14", Brushes.Black);
                    form_wire_color.draw_cell(g, 16, 2, "黑灰", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Gray, 16);
                    form_wire_color.draw_cell(g, 16, 3, "B3", Brushes.Black);

                    form_wire_color.draw_cell(g, 17, 1, "15", Brushes.Black);
                    form_wire_color.draw_cell(g, 17, 2, "黑粉", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Pink, 17);
                    form_wire_color.draw_cell(g, 17, 3, "B4", Brushes.Black);

                }
                if (ls_data.type == 8)
                {
                    form_wire_color.draw_cell(g, 14, 1, "12", Brushes.Black);
                    form_wire_color.draw_cell(g, 14, 2, "黄红", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Yellow, Brushes.Red, 14);
                    form_wire_color.draw_cell(g, 14, 3, "WARN2", Brushes.Black);

                    form_wire_color.draw_cell(g, 15, 1, "13", Brushes.Black);
                    form_wire_color.draw_cell(g, 15, 2, "黑绿", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Green, 15);
                    form_wire_color.draw_cell(g, 15, 3, "B1", Brushes.Black);

                    form_wire_color.draw_cell(g, 16, 1, "14", Brushes.Black);
                    form_wire_color.draw_cell(g, 16, 2, "黑红", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Red, 16);
                    form_wire_color.draw_cell(g, 16, 3, "B2", Brushes.Black);

                    form_wire_color.draw_cell(g, 17, 1, "15", Brushes.Black);
                    form_wire_color.draw_cell(g, 17, 2, "黑灰", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Gray, 17);
                    form_wire_color.draw_cell(g, 17, 3, "B3", Brushes.Black);

                    form_wire_color.draw_cell(g, 18, 1, "16", Brushes.Black);
                    form_wire_color.draw_cell(g, 18, 2, "黑黄", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Yellow, 18);
                    form_wire_color.draw_cell(g, 18, 3, "BF1", Brushes.Black);

                    form_wire_color.draw_cell(g, 19, 1, "17", Brushes.Black);
                    form_wire_color.draw_cell(g, 19, 2, "黑蓝", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Blue, 19);
                    form_wire_color.draw_cell(g, 19, 3, "BF2", Brushes.Black);

                    form_wire_color.draw_cell(g, 20, 1, "18", Brushes.Black);
                    form_wire_color.draw_cell(g, 20, 2, "黑橙", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Orange, 20);
                    form_wire_color.draw_cell(g, 20, 3, "BF3", Brushes.Black);
                }
                if (ls_data.type == 16)
                {
                    form_wire_color.draw_cell(g, 14, 1, "12", Brushes.Black);
                    form_wire_color.draw_cell(g, 14, 2, "黄红", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Yellow, Brushes.Red, 14);
                    form_wire_color.draw_cell(g, 14, 3, "WARN2", Brushes.Black);

                    form_wire_color.draw_cell(g, 15, 1, "13", Brushes.Black);
                    form_wire_color.draw_cell(g, 15, 2, "黑绿", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Green, 15);
                    form_wire_color.draw_cell(g, 15, 3, "B1", Brushes.Black);

                    form_wire_color.draw_cell(g, 16, 1, "14", Brushes.Black);
                    form_wire_color.draw_cell(g, 16, 2, "黑红", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Red, 16);
                    form_wire_color.draw_cell(g, 16, 3, "B2", Brushes.Black);

                    form_wire_color.draw_cell(g, 17, 1, "15", Brushes.Black);
                    form_wire_color.draw_cell(g, 17, 2, "黑灰", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Gray, 17);
                    form_wire_color.draw_cell(g, 17, 3, "B3", Brushes.Black);

                    form_wire_color.draw_cell(g, 18, 1, "16", Brushes.Black);
                    form_wire_color.draw_cell(g, 18, 2, "黑粉", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Pink, 18);
                    form_wire_color.draw_cell(g, 18, 3, "B4", Brushes.Black);

                    form_wire_color.draw_cell(g, 19, 1, "17", Brushes.Black);
                    form_wire_color.draw_cell(g, 19, 2, "黑黄", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Yellow, 19);
                    form_wire_color.draw_cell(g, 19, 3, "BF1", Brushes.Black);

                    form_wire_color.draw_cell(g, 20, 1, "18", Brushes.Black);
                    form_wire_color.draw_cell(g, 20, 2, "黑蓝", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Blue, 20);
                    form_wire_color.draw_cell(g, 20, 3, "BF2", Brushes.Black);

                    form_wire_color.draw_cell(g, 21, 1, "19", Brushes.Black);
                    form_wire_color.draw_cell(g, 21, 2, "黑橙", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Orange, 21);
                    form_wire_color.draw_cell(g, 21, 3, "BF3", Brushes.Black);

                    form_wire_color.draw_cell(g, 22, 1, "20", Brushes.Black);
                    form_wire_color.draw_cell(g, 22, 2, "黑紫", Brushes.Black);
                    draw_color(g, form_wire_color, Brushes.Black, Brushes.Purple, 22);
                    form_wire_color.draw_cell(g, 22, 3, "BF4", Brushes.Black);
                }
            }
            // Page 3 always shows bank 0, whatever the type and bank count.
            if (count_page == 3)
            {
                print_head_last(g);
                draw_region(g, 0);
            }
            // From page 4 on, each page shows bank count_page - 3 until the overlay pages begin.
            // Those are the last two pages for types 1 and 4, and the last three for other types.
            if (count_page == 4)
            {
                print_head_last(g);
                // Example for type 1 with 2 used banks: last_page_count is 6. Page 4 is below 5
                // and shows bank 1, page 5 shows the protection overlay, and page 6 the warn1
                // overlay.
                if(ls_data.type==1||ls_data.type==4)
                {
                    if (count_page < last_page_count - 1)
                    {
                        draw_region(g, 1);
                    }
                    else
                    {
                        if (count_page==last_page_count-1)
                        {
                            draw_all_protect_region(g, region_type.protect);
                        }
                        if (count_page==last_page_count)
                        {
                            draw_all_protect_region(g, region_type.warn1);
                        }
                    }
                }
                else
                {
                    // Other types keep three overlay pages, so bank pages stop below
                    // last_page_count - 2. Example: type 16 with 1 used bank gives last_page_count
                    // 6, so page 4 is the protection overlay, page 5 warn1 and page 6 warn2.
                    if (count_page < last_page_count - 2)
                    {
                        draw_region(g, 1);
                    }
                    else
                    {
                        if (count_page == last_page_count - 2)
                        {
                            draw_all_protect_region(g, region_type.protect);
                        }
                        if (count_page == last_page_count - 1)
                        {
                            draw_all_protect_region(g, region_type.warn1);
                        }
                        if (count_page == last_page_count)
                        {
                            if (ls_data.type != 4)
                            {
                                draw_all_protect_region(g, region_type.warn2);
                            }
                        }
                    }
                }
            }
            // Pages 5 and 6 repeat the page-4 logic for banks 2 and 3.
            if (count_page == 5)
            {
                print_head_last(g);
                if (ls_data.type == 1 || ls_data.type == 4)
                {
                    if (count_page < last_page_count - 1)
                    {
                        draw_region(g, 2);
                    }
                    else
                    {
                        if (count_page == last_page_count - 1)
                        {
                            draw_all_protect_region(g, region_type.protect);
                        }
                        if (count_page == last_page_count)
                        {
                            draw_all_protect_region(g, region_type.warn1);
                        }
                    }
                }
                else
                {
                    if (count_page < last_page_count - 2)
                    {
                        draw_region(g, 2);
                    }
                    else
                    {
                        if (count_page == last_page_count - 2)
                        {
                            draw_all_protect_region(g, region_type.protect);
                        }
                        if (count_page == last_page_count - 1)
                        {
                            draw_all_protect_region(g, region_type.warn1);
                        }
                        if (count_page == last_page_count)
                        {
                            draw_all_protect_region(g, region_type.warn2);
                        }

                    }
                }
            }
            if (count_page == 6)
            {
                print_head_last(g);
                if (ls_data.type == 1 || ls_data.type == 4)
                {
                    if (count_page < last_page_count - 1)
                    {
                        draw_region(g, 3);
                    }
                    else
                    {
                        if (count_page == last_page_count - 1)
                        {
                            draw_all_protect_region(g, region_type.protect);
                        }
                        if (count_page == last_page_count)
                        {
                            draw_all_protect_region(g, region_type.warn1);
                        }
                    }
                }
                else
                {
                    if (count_page < last_page_count - 2)
                    {
                        draw_region(g, 3);
                    }
                    else
                    {
                        if (count_page == last_page_count - 2)
                        {
                            draw_all_protect_region(g, region_type.protect);
                        }
                        if (count_page == last_page_count - 1)
                        {
                            draw_all_protect_region(g, region_type.warn1);
                        }
                        if (count_page == last_page_count)
                        {
                            draw_all_protect_region(g, region_type.warn2);
                        }
                    }
                }
            }
            // For types 1 and 4, page 7 onward only tests for the two overlay pages; bank pages
            // for these types end with bank 3 on page 6.
            if (count_page == 7)
            {
                print_head_last(g);
                if(ls_data.type==1||ls_data.type==4)
                {
                    if(count_page==last_page_count-1)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if(count_page==last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                }
                else
                {
                    // Other types still show bank count_page - 3 here, which is bank 4 on page 7.
                    if (count_page < last_page_count - 2)
                    {
                        draw_region(g, 4);
                    }
                    else
                    {
                        if (count_page == last_page_count - 2)
                        {
                            draw_all_protect_region(g, region_type.protect);
                        }
                        if (count_page == last_page_count - 1)
                        {
                            draw_all_protect_region(g, region_type.warn1);
                        }
                        if (count_page == last_page_count)
                        {
                            draw_all_protect_region(g, region_type.warn2);
                        }
                    }
                }

            }
            if (count_page == 8)
            {
                print_head_last(g);
                if (ls_data.type == 1 || ls_data.type == 4)
                {
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                }
                else
                {
                    if (count_page < last_page_count - 2)
                    {
                        draw_region(g, 5);
                    }
                    else
                    {
                        if (count_page == last_page_count - 2)
                        {
                            draw_all_protect_region(g, region_type.protect);
                        }
                        if (count_page == last_page_count - 1)
                        {
                            draw_all_protect_region(g, region_type.warn1);
                        }
                        if (count_page == last_page_count)
                        {
                            draw_all_protect_region(g, region_type.warn2);
                        }

                    }
                }
            }
            if (count_page == 9)
            {
                print_head_last(g);
                if (ls_data.type == 1 || ls_data.type == 4)
                {
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                }
                else
                {
                    if (count_page < last_page_count - 2)
                    {
                        draw_region(g, 6);
                    }
                    else
                    {
                        if (count_page == last_page_count - 2)
                        {
                            draw_all_protect_region(g, region_type.protect);
                        }
                        if (count_page == last_page_count - 1)
                        {
                            draw_all_protect_region(g, region_type.warn1);
                        }
                        if (count_page == last_page_count)
                        {
                            draw_all_protect_region(g, region_type.warn2);
                        }
                    }
                }
            }
            // Pages 10-18 no longer test the type and apply the three-overlay rule, showing banks
            // 7 to 15.
            if (count_page == 10)
            {
                print_head_last(g);
                if (count_page < last_page_count - 2)
                {
                    draw_region(g, 7);
                }
                else
                {
                    if (count_page == last_page_count - 2)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn2);
                    }

                }
            }
            if (count_page == 11)
            {
                print_head_last(g);
                if (count_page < last_page_count - 2)
                {
                    draw_region(g, 8);
                }
                else
                {
                    if (count_page == last_page_count - 2)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn2);
                    }

                }
            }
            if (count_page == 12)
            {
                print_head_last(g);
                if (count_page < last_page_count - 2)
                {
                    draw_region(g, 9);
                }
                else
                {
                    if (count_page == last_page_count - 2)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn2);
                    }

                }
            }
            if (count_page == 13)
            {
                print_head_last(g);
                if (count_page < last_page_count - 2)
                {
                    draw_region(g, 10);
                }
                else
                {
                    if (count_page == last_page_count - 2)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn2);
                    }

                }
            }
            if (count_page == 14)
            {
                print_head_last(g);
                if (count_page < last_page_count - 2)
                {
                    draw_region(g, 11);
                }
                else
                {
                    if (count_page == last_page_count - 2)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn2);
                    }

                }
            }
            if (count_page == 15)
            {
                print_head_last(g);
                if (count_page < last_page_count - 2)
                {
                    draw_region(g, 12);
                }
                else
                {
                    if (count_page == last_page_count - 2)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn2);
                    }

                }
            }
            if (count_page == 16)
            {
                print_head_last(g);
                if (count_page < last_page_count - 2)
                {
                    draw_region(g, 13);
                }
                else
                {
                    if (count_page == last_page_count - 2)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn2);
                    }

                }
            }
            if (count_page == 17)
            {
                print_head_last(g);
                if (count_page < last_page_count - 2)
                {
                    draw_region(g, 14);
                }
                else
                {
                    if (count_page == last_page_count - 2)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn2);
                    }

                }
            }
            if (count_page == 18)
            {
                print_head_last(g);
                if (count_page < last_page_count - 2)
                {
                    draw_region(g, 15);
                }
                else
                {
                    if (count_page == last_page_count - 2)
                    {
                        draw_all_protect_region(g, region_type.protect);
                    }
                    if (count_page == last_page_count - 1)
                    {
                        draw_all_protect_region(g, region_type.warn1);
                    }
                    if (count_page == last_page_count)
                    {
                        draw_all_protect_region(g, region_type.warn2);
                    }

                }
            }
            // Pages 19-21 can only be overlay pages. With 16 used banks of a three-overlay type
            // they are protection, warn1 and warn2, and last_page_count is 21.
            if (count_page == 19)
            {
                print_head_last(g);
                if (count_page == last_page_count - 2)
                {
                    draw_all_protect_region(g, region_type.protect);
                }
                if (count_page == last_page_count - 1)
                {
                    draw_all_protect_region(g, region_type.warn1);
                }
                if (count_page == last_page_count)
                {
                    draw_all_protect_region(g, region_type.warn2);
                }
            }

            if (count_page == 20)
            {
                print_head_last(g);
                if (count_page == last_page_count - 2)
                {
                    draw_all_protect_region(g, region_type.protect);
                }
                if (count_page == last_page_count - 1)
                {
                    draw_all_protect_region(g, region_type.warn1);
                }
                if (count_page == last_page_count)
                {
                    draw_all_protect_region(g, region_type.warn2);
                }
            }
            // Page 21 draws only as the warn2 overlay, when last_page_count is 21.
            if (count_page == 21)
            {
                print_head_last(g);
                if (count_page == last_page_count)
                {
                    draw_all_protect_region(g, region_type.warn2);
                }
            }

            // After the last page the flag drops to false. That ends the job through HasMorePages
            // and makes the next call restart at page 1. count_page keeps the last page number
            // until then.
            if (count_page >= last_page_count)
            {
                print_start_flag = false; 

            }
            return print_start_flag;
        }

        /// <summary>
        /// Draws the parts shared by every page: the header table with document name, user name and
        /// note from ls_data, a rule 30 units above the bottom of the paper, and a footer with a
        /// manufacturer line on the left and the page counter on the right. It reads count_page and
        /// last_page_count, so print updates both before calling it.
        /// </summary>
        private void print_head_last(Graphics g)
        {
            form_set.draw_form(g);
            form_set.draw_cell(g, 1, 1, "配置信息", Brushes.White);
            form_set.draw_cell(g, 2, 1, "项目", Brushes.Black);
            form_set.draw_cell(g, 2, 2, "内容", Brushes.Black);
            form_set.draw_cell(g, 3, 1, "项目名称", Brushes.Black);
            form_set.draw_cell(g, 4, 1, "负责人", Brushes.Black);
            form_set.draw_cell(g, 5, 1, "备注", Brushes.Black);
            form_set.draw_cell(g, 3, 2, ls_data.document_name, Brushes.Black);
            form_set.draw_cell(g, 4, 2, ls_data.user_name, Brushes.Black);
            form_set.draw_cell(g, 5, 2, ls_data.note, Brushes.Black);
            // page_height comes from the constructor, so the footer follows the default paper size
            // rather than the page settings of the current job.
            g.DrawLine(Pens.Black, new Point(0, page_height - 30), new Point(page_width, page_height - 30));
            g.DrawString("制造商：Example Industries ", font_word, Brushes.Black, 0, page_height - 28);
            // Example: page 3 of 8 prints 第3页共8页 at x 600.
            g.DrawString("第" + count_page.ToString() + "页共" + last_page_count.ToString() + "页", font_word, Brushes.Black, 600, page_height - 28);
        }

        /// <summary>
        /// Fills a swatch in row row_num of table f. Its x starts at POSITION.X + WIDTH / 3 + 60
        /// with width WIDTH / 3 - 70, and its y steps by ROW_SPACE + FONT.Height per row, plus 3.
        /// Example with ROW_SPACE 8, font height 16 and WIDTH 600: row 3 gives an x offset of 260,
        /// a width of 130 and a y offset of 2 * 24 + 3 = 51.
        /// </summary>
        private void draw_color(Graphics g,Class_form f,Brush b,int row_num)
        {
            g.FillRectangle(b, f.POSITION.X + f.WIDTH / 3 +60, f.POSITION.Y + (f.ROW_SPACE + f.FONT.Height) * (row_num - 1)+3, f.WIDTH/3-70,f.FONT.Height);
        }
        /// <summary>
        /// Uses the same rectangle split in two: b1 fills the top FONT.Height / 2, and b2 fills an
        /// equal strip starting that far down. With a font height of 16, each half is 8 tall.
        /// </summary>
        private void draw_color(Graphics g, Class_form f, Brush b1,Brush b2,int row_num)
        {
            g.FillRectangle(b1, f.POSITION.X + f.WIDTH / 3 + 60, f.POSITION.Y + (f.ROW_SPACE + f.FONT.Height) * (row_num - 1) + 3, f.WIDTH / 3 - 70, f.FONT.Height/2);
            g.FillRectangle(b2, f.POSITION.X + f.WIDTH / 3 + 60, f.POSITION.Y + (f.ROW_SPACE + f.FONT.Height) * (row_num - 1) + 3 + f.FONT.Height / 2, f.WIDTH / 3 - 70, f.FONT.Height / 2);
        }

        private void draw_region(Graphics g, int bank_num)
        {
            form_bank_set.draw_form(g);
            form_bank_set.draw_cell(g, 1, 1, "区域组设定", Brushes.White);
            form_bank_set.draw_cell(g, 2, 1, "项目", Brushes.Black);
            form_bank_set.draw_cell(g, 2, 2, "备注", Brushes.Black);
            form_bank_set.draw_cell(g, 2, 3, "状态", Brushes.Black);


            form_bank_set.draw_cell(g, 3, 1, "区域组"+bank_num.ToString(), Brushes.Black);
            form_bank_set.draw_cell(g, 3, 2, BANK[bank_num].NOTE, Brushes.Black);
            // The status cell turns red when get_bank_status returns false.
            if(BANK[bank_num].get_bank_status()==true)
            {
                form_bank_set.draw_cell(g, 3, 3, "已设定", Brushes.Black);
            }
            else
            {
                form_bank_set.draw_cell(g, 3, 3, "未设定", Brushes.Red);
            }
            // Legend swatch colours are read from BANK[0], whichever bank the page shows.
            g.DrawString("保护区域：", form_bank_set.FONT, Brushes.Black, form_bank_set.POSITION.X, form_bank_set.POSITION.Y + 200);
            g.FillRectangle(new SolidBrush(BANK[0].protect_region.COLOR), new Rectangle(form_bank_set.POSITION.X + 90, form_bank_set.POSITION.Y + 200, 30, 20));
            g.DrawString("警戒区域1：", form_bank_set.FONT, Brushes.Black, form_bank_set.POSITION.X + 160, form_bank_set.POSITION.Y + 200);
            g.FillRectangle(new SolidBrush(BANK[0].warn1_region.COLOR), new Rectangle(form_bank_set.POSITION.X + 250, form_bank_set.POSITION.Y + 200, 30, 20));
            // The warn2 legend entry appears only for types 8 and 16, the same types for which
            // draw_bank_graph includes warn2.
            if (ls_data.type == 8 || ls_data.type == 16)
            {
                g.DrawString("警戒区域2：", form_bank_set.FONT, Brushes.Black, form_bank_set.POSITION.X + 320, form_bank_set.POSITION.Y + 200);
                g.FillRectangle(new SolidBrush(BANK[0].warn2_region.COLOR), new Rectangle(form_bank_set.POSITION.X + 410, form_bank_set.POSITION.Y + 200, 30, 20));
            }
            g.DrawString("网格间距：" +grid_space.ToString()+"mm", form_bank_set.FONT, Brushes.Black, form_bank_set.POSITION.X + 460, form_bank_set.POSITION.Y + 200);
            draw_bank_graph(g, BANK[bank_num]);
        }
        /// <summary>
        /// Draws one overlay page: a legend for region kind rt, then that region from each of the
        /// first use_bank_num banks on a shared grid scaled to fit them all. The frame, transforms
        /// and grid follow the same steps as draw_bank_graph. Here the extent skips region_null
        /// regions, and the centred fallback view is used when every collected region is
        /// region_null.
        /// </summary>
        private void draw_all_protect_region(Graphics g, region_type rt)
        {
            if (rt == region_type.protect)
            {
                // As on bank pages, the legend swatch colour is taken from BANK[0].
                g.DrawString("所有保护区域：", new Font("宋体", 12), Brushes.Black, form_bank_set.POSITION.X, form_bank_set.POSITION.Y + 200);
                g.FillRectangle(new SolidBrush(BANK[0].protect_region.COLOR), new Rectangle(form_bank_set.POSITION.X + 120, form_bank_set.POSITION.Y + 200, 30, 20));
            }
            if (rt == region_type.warn1)
            {
                g.DrawString("所有警戒区域1：", new Font("宋体", 12), Brushes.Black, form_bank_set.POSITION.X, form_bank_set.POSITION.Y + 200);
                g.FillRectangle(new SolidBrush(BANK[0].warn1_region.COLOR), new Rectangle(form_bank_set.POSITION.X + 120, form_bank_set.POSITION.Y + 200, 30, 20));
            }
            if (rt == region_type.warn2)
            {
                g.DrawString("所有警戒区域2：", new Font("宋体", 12), Brushes.Black, form_bank_set.POSITION.X, form_bank_set.POSITION.Y + 200);
                g.FillRectangle(new SolidBrush(BANK[0].warn2_region.COLOR), new Rectangle(form_bank_set.POSITION.X + 120, form_bank_set.POSITION.Y + 200, 30, 20));
            }
            g.DrawString("网格间距：" + grid_space.ToString() + "mm", form_bank_set.FONT, Brushes.Black, form_bank_set.POSITION.X + 460, form_bank_set.POSITION.Y + 200);
            // list_region is cleared first so that regions from a previous overlay page are not
            // drawn again.
            list_region.Clear();
            for (int i = 0; i < ls_data.use_bank_num; i++)
            {
                if (rt == region_type.protect)
                {
                    list_region.Add(BANK[i].protect_region);
                }
                if (rt == region_type.warn1)
                {
                    list_region.Add(BANK[i].warn1_region);
                }
                if (rt == region_type.warn2)
                {
                    list_region.Add(BANK[i].warn2_region);
                }
            }
            // The drawing frame is fixed at (100, 600) with a size of 620 by 500 page units,
            // whatever the paper size.
            int origin_point_x = 100;
            int origin_point_y = 600;
            int draw_width = 620;
            int draw_height = 500;
            Rectangle rec = new Rectangle(origin_point_x, origin_point_y, draw_width, draw_height);
            g.DrawRectangle(new Pen(Brushes.Black), rec);
            // Clipping to the frame keeps the grid, which spans the whole ±Draw_Range square, and
            // the regions inside the frame. ResetTransform then starts the transform chain from
            // identity.
            g.Clip = new Region(rec);
            g.ResetTransform();


            // min_x and min_y collect the most negative X and Y values, and max_x and max_y
            // collect the most positive ones. All start at 0, so the origin always lies inside the
            // computed extent. Zones with a null status are ignored.
            int min_y = 0, max_y = 0, min_x = 0, max_x = 0;
            for (int i = 0; i < list_region.Count; i++)
            {
                if (list_region[i].STATUS != region_status.region_null)
                {
                    for (int j = 0; j < list_region[i].REGION_POINT_GROUP.Length; j++)
                    {
                        if (list_region[i].REGION_POINT_GROUP[j].X < min_x)
                        {
                            min_x = list_region[i].REGION_POINT_GROUP[j].X;
                        }
                        if (list_region[i].REGION_POINT_GROUP[j].X > max_x)
                        {
                            max_x = list_region[i].REGION_POINT_GROUP[j].X;
                        }
                        if (list_region[i].REGION_POINT_GROUP[j].Y < min_y)
                        {
                            min_y = list_region[i].REGION_POINT_GROUP[j].Y;
                        }
                        if (list_region[i].REGION_POINT_GROUP[j].Y > max_y)
                        {
                            max_y = list_region[i].REGION_POINT_GROUP[j].Y;
                        }
                    }
                }
            }

            // From here on, min_x and min_y hold distances to the left of and below the origin, so
            // min_x + max_x is the full width of the extent. Example: X from -1000 to 3000 gives
            // min_x 1000 and a width of 4000.
            min_x = Math.Abs(min_x);
            min_y = Math.Abs(min_y);

            // A 50-unit margin is kept inside the frame, half on each side, which is why space / 2
            // is added to the origin below.
            float space = 50;

            float n_min_x = min_x;
            float n_max_x = max_x;
            float n_max_y = max_y;
            float n_min_y = min_y;

            float n_width = draw_width;
            float n_height = draw_height;
            // Places the origin so the leftmost point lands on the left margin: n_ref_x is the
            // share of the usable width that lies left of the origin. With min_x 1000 and max_x
            // 3000: 570 * 1000 / 4000 = 142.5.
            float n_ref_x = (n_width - space) * (n_min_x / (n_min_x + n_max_x));
            // Vertically the top of the drawing holds max_y because Y is flipped later, so the
            // origin sits max_y's share down from the top. With max_y 2000 and min_y 500: 450 *
            // 2000 / 2500 = 360.
            float n_ref_y = (n_height - space) * (n_max_y / (n_max_y + n_min_y));

            // flag_draw becomes true when at least one collected region has a status other than
            // region_null.
            bool flag_draw = false;
            for (int i = 0; i < list_region.Count; i++)
            {
                if (list_region[i].STATUS != region_status.region_null)
                {
                    flag_draw = true;
                    break;
                }
            }

            if (flag_draw == true)
            {
                // With the examples above, the origin lands on the page at (100 + 142 + 25, 600 +
                // 360 + 25) = (267, 985).
                g.TranslateTransform(origin_point_x + (int)n_ref_x + (int)space / 2, origin_point_y + (int)n_ref_y + (int)space / 2);
            }
            else
            {
                // When every region is null the extents stay 0, so the ratios above evaluate to
                // NaN or infinity. This branch and the fixed 0.1 scale below replace both,
                // centring the origin at (410, 850).
                g.TranslateTransform(origin_point_x + draw_width/2, origin_point_y + draw_height/2);
            }

            // Flips Y so that positive values point up the page; all grid lines and fills below
            // use this orientation.
            g.ScaleTransform(1, -1);
            // The scale is the smaller of the two axis fits, capped at 1 so small extents are
            // never enlarged. Example: 570 / 4000 = 0.1425 and 450 / 2500 = 0.18 give 0.1425,
            // which puts x = -1000 at 267 - 142.5 = 124.5, the left margin.
            float full_ref_x = (n_width - space) / (n_min_x + n_max_x);
            float full_ref_y = (n_height - space) / (n_max_y + n_min_y);
            float full_ref = full_ref_x;
            if (full_ref_x >= full_ref_y)
            {
                full_ref = full_ref_y;
            }
            if (full_ref >= 1)
            {
                full_ref = 1;
            }
            if (flag_draw == false)
            {
                full_ref = (float)0.1;
            }
            g.ScaleTransform(full_ref, full_ref);
            // Grid lines run every grid_space from -Draw_Range toward +Draw_Range in both
            // directions, Draw_Range * 2 / grid_space + 1 lines each way. Example: Draw_Range 1000
            // and grid_space 200 give 11 lines at -1000, -800 and so on up to 1000. If grid_space
            // does not divide 2 * Draw_Range, the last line falls short of +Draw_Range.
            for (int i = 0; i < ls_parameter.Draw_Range * 2 / grid_space+1; i++)
            {
                g.DrawLine(Pens.Gray, -ls_parameter.Draw_Range, -ls_parameter.Draw_Range + i * grid_space, ls_parameter.Draw_Range, -ls_parameter.Draw_Range + i * grid_space);
                g.DrawLine(Pens.Gray, -ls_parameter.Draw_Range + i * grid_space, -ls_parameter.Draw_Range, -ls_parameter.Draw_Range + i * grid_space, ls_parameter.Draw_Range);
            }
            g.DrawLine(Pens.Blue, -ls_parameter.Draw_Range, 0, ls_parameter.Draw_Range, 0);
            g.DrawLine(Pens.Blue, 0, -ls_parameter.Draw_Range, 0, ls_parameter.Draw_Range);
            // Flipping back makes text render upright; the world still carries the full_ref scale.
            g.ScaleTransform(1, -1);
            // Dividing by full_ref cancels the world scale, so labels print at about 8 points
            // whatever the zoom. Example: full_ref 0.1 creates an 80-point font that renders at 8.
            Font font_axis = new Font("Arial", 8 / full_ref);
            // Labels go on every second grid line, Draw_Range / grid_space + 1 per axis. The Y
            // labels print Draw_Range - i * 2 * grid_space at y = -Draw_Range + i * 2 *
            // grid_space; the negation undoes the flip, so each label matches the upward axis.
            // Example: Draw_Range 1000 and grid_space 200 give x labels -1000, -600, -200, 200,
            // 600, 1000.
            for (int i = 0; i < ls_parameter.Draw_Range / grid_space + 1; i++)
            {
                g.DrawString((-ls_parameter.Draw_Range + i * grid_space * 2).ToString(), font_axis, Brushes.Black, -ls_parameter.Draw_Range + i * grid_space * 2, 0);
                g.DrawString((ls_parameter.Draw_Range - i * grid_space * 2).ToString(), font_axis, Brushes.Black, 0, -ls_parameter.Draw_Range + i * grid_space * 2);
            }
            font_axis.Dispose();
            // Y points up again for the wedge and the regions.
            g.ScaleTransform(1, -1);
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // The path runs from the origin to (-Draw_Range, -Draw_Range), across to (Draw_Range,
            // -Draw_Range) and back, forming a triangle below the origin bounded by the two
            // diagonals.
            path.AddLine(0, 0, -ls_parameter.Draw_Range, -ls_parameter.Draw_Range);
            path.AddLine(-ls_parameter.Draw_Range, -ls_parameter.Draw_Range, ls_parameter.Draw_Range, -ls_parameter.Draw_Range);
            path.AddLine(ls_parameter.Draw_Range, -ls_parameter.Draw_Range, 0, 0);
            Region gray_region = new Region(path);
            path.Dispose();

            // An alpha of 150 out of 255 keeps the grid visible through the grey wedge.
            SolidBrush gray_brush = new SolidBrush(Color.FromArgb(150, 180, 180, 180));
            g.FillRegion(gray_brush, gray_region);
            // Regions are drawn in list order, so a later bank paints over an earlier one where
            // they overlap.
            if (flag_draw == true)
            {
                for (int i = 0; i < list_region.Count; i++)
                {
                    draw_region_method(g, list_region[i]);
                }
            }
        }

        /// <summary>
        /// Draws one bank's protection, warn1 and, for types 8 and 16, warn2 regions on a grid
        /// fitted to their combined extent. It repeats the frame, origin, scale, grid, label and
        /// wedge steps of draw_all_protect_region. Here, points of null regions still count toward
        /// the extent, and get_bank_status rather than the region statuses chooses between the
        /// fitted view and the centred 0.1 view.
        /// </summary>
        private void draw_bank_graph(Graphics g,Class_BANK bank)
        {
            int origin_point_x = 100;
            int origin_point_y = 600;
            int draw_width = 620;
            int draw_height = 500;
            Rectangle rec = new Rectangle(origin_point_x, origin_point_y, draw_width, draw_height);
            g.DrawRectangle(new Pen(Brushes.Black), rec);
            g.Clip = new Region(rec);
            g.ResetTransform();


            int min_y=0,max_y=0,min_x=0,max_x=0;
            // The extent starts at the origin and widens over every sample of protect and warn1,
            // whatever their status.
            for (int i = 0; i < bank.protect_region.REGION_POINT_GROUP.Length; i++)
            {
                if (bank.protect_region.REGION_POINT_GROUP[i].X < min_x)
                {
                    min_x = bank.protect_region.REGION_POINT_GROUP[i].X;
                }
                if (bank.protect_region.REGION_POINT_GROUP[i].X > max_x)
                {
                    max_x = bank.protect_region.REGION_POINT_GROUP[i].X;
                }
                if (bank.protect_region.REGION_POINT_GROUP[i].Y < min_y)
                {
                    min_y = bank.protect_region.REGION_POINT_GROUP[i].Y;
                }
                if (bank.protect_region.REGION_POINT_GROUP[i].Y > max_y)
                {
                    max_y = bank.protect_region.REGION_POINT_GROUP[i].Y;
                }
            }
            for (int i = 0; i < bank.warn1_region.REGION_POINT_GROUP.Length; i++)
            {
                if (bank.warn1_region.REGION_POINT_GROUP[i].X < min_x)
                {
                    min_x = bank.warn1_region.REGION_POINT_GROUP[i].X;
                }
                if (bank.warn1_region.REGION_POINT_GROUP[i].X > max_x)
                {
                    max_x = bank.warn1_region.REGION_POINT_GROUP[i].X;
                }
                if (bank.warn1_region.REGION_POINT_GROUP[i].Y < min_y)
                {
                    min_y = bank.warn1_region.REGION_POINT_GROUP[i].Y;
                }
                if (bank.warn1_region.REGION_POINT_GROUP[i].Y > max_y)
                {
                    max_y = bank.warn1_region.REGION_POINT_GROUP[i].Y;
                }
            }
            // warn2 counts toward the extent only for types 8 and 16, matching what is drawn at
            // the end.
            if (ls_data.type == 8 || ls_data.type == 16)
            {
                for (int i = 0; i < bank.warn2_region.REGION_POINT_GROUP.Length; i++)
                {
                    if (bank.warn2_region.REGION_POINT_GROUP[i].X < min_x)
                    {
                        min_x = bank.warn2_region.REGION_POINT_GROUP[i].X;
                    }
                    if (bank.warn2_region.REGION_POINT_GROUP[i].X > max_x)
                    {
                        max_x = bank.warn2_region.REGION_POINT_GROUP[i].X;
                    }
                    if (bank.warn2_region.REGION_POINT_GROUP[i].Y < min_y)
                    {
                        min_y = bank.warn2_region.REGION_POINT_GROUP[i].Y;
                    }
                    if (bank.warn2_region.REGION_POINT_GROUP[i].Y > max_y)
                    {
                        max_y = bank.warn2_region.REGION_POINT_GROUP[i].Y;
                    }
                }
            }
            min_x = Math.Abs(min_x);
            min_y = Math.Abs(min_y);

            float space = 50;

            float n_min_x = min_x;
            float n_max_x = max_x;
            float n_max_y = max_y;
            float n_min_y = min_y;

            float n_width = draw_width;
            float n_height = draw_height;
            float n_ref_x = (n_width - space) * (n_min_x / (n_min_x + n_max_x));
            float n_ref_y = (n_height - space) * (n_max_y / (n_max_y + n_min_y));

            // Uses the same origin placement as draw_all_protect_region: the leftmost point sits
            // on the left margin and the highest point on the top margin, for whichever axis fits
            // tighter.
            if (bank.get_bank_status() == true)
            {
                g.TranslateTransform(origin_point_x + (int)n_ref_x + (int)space / 2, origin_point_y + (int)n_ref_y + (int)space / 2);
            }
            else
            {
                g.TranslateTransform(origin_point_x + draw_width/2, origin_point_y + draw_height/2);
            }

            g.ScaleTransform(1, -1);
            float full_ref_x = (n_width - space) / (n_min_x + n_max_x);
            float full_ref_y = (n_height - space) / (n_max_y + n_min_y);
            float full_ref = full_ref_x;
            if (full_ref_x >= full_ref_y)
            {
                full_ref = full_ref_y;
            }
            if (full_ref >= 1)
            {
                full_ref = 1;
            }
            // When the bank is not set, this replaces the fitted scale, including any NaN or
            // infinity that all-zero extents produce.
            if (bank.get_bank_status()==false)
            {
                full_ref = (float)0.1;
            }
            g.ScaleTransform(full_ref, full_ref);
            for (int i = 0; i < ls_parameter.Draw_Range * 2 / grid_space + 1; i++)
            {
                g.DrawLine(Pens.Gray, -ls_parameter.Draw_Range, -ls_parameter.Draw_Range + i * grid_space, ls_parameter.Draw_Range, -ls_parameter.Draw_Range + i * grid_space);
                g.DrawLine(Pens.Gray, -ls_parameter.Draw_Range + i * grid_space, -ls_parameter.Draw_Range, -ls_parameter.Draw_Range + i * grid_space, ls_parameter.Draw_Range);
            }
            g.DrawLine(Pens.Blue, -ls_parameter.Draw_Range, 0, ls_parameter.Draw_Range, 0);
            g.DrawLine(Pens.Blue, 0, -ls_parameter.Draw_Range, 0, ls_parameter.Draw_Range);
            g.ScaleTransform(1, -1);
            Font font_axis = new Font("Arial", 8 / full_ref);
            for (int i = 0; i < ls_parameter.Draw_Range / grid_space + 1; i++)
            {
                g.DrawString((-ls_parameter.Draw_Range + i * grid_space * 2).ToString(), font_axis, Brushes.Black, -ls_parameter.Draw_Range + i * grid_space * 2, 0);
                g.DrawString((ls_parameter.Draw_Range - i * grid_space * 2).ToString(), font_axis, Brushes.Black, 0, -ls_parameter.Draw_Range + i * grid_space * 2);
            }
            font_axis.Dispose();
            g.ScaleTransform(1, -1);
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddLine(0, 0, -ls_parameter.Draw_Range, -ls_parameter.Draw_Range);
            path.AddLine(-ls_parameter.Draw_Range, -ls_parameter.Draw_Range, ls_parameter.Draw_Range, -ls_parameter.Draw_Range);
            path.AddLine(ls_parameter.Draw_Range, -ls_parameter.Draw_Range, 0, 0);
            Region gray_region = new Region(path);
            path.Dispose();

            SolidBrush gray_brush = new SolidBrush(Color.FromArgb(150, 180, 180, 180));
            g.FillRegion(gray_brush, gray_region);
            // Drawing order is protect, warn1, then warn2, so later kinds paint over earlier ones;
            // draw_region_method also skips any region whose status is region_null.
            if (bank.get_bank_status() == true)
            {
                draw_region_method(g, bank.protect_region);
                draw_region_method(g, bank.warn1_region);
                if (ls_data.type == 8 || ls_data.type == 16)
                {
                    draw_region_method(g, bank.warn2_region);
                }
            }
        }

        /// <summary>
        /// Fills a region with its COLOR using the Region that data_to_draw_region returns. It then
        /// outlines the region as fans from the origin: each run of consecutive samples with R
        /// above 0 is drawn from the origin, through the run and back. A region_null region draws
        /// nothing.
        /// </summary>
        private void draw_region_method(Graphics g_in, Class_REGION rg)
        {
            SolidBrush sb = new SolidBrush(rg.COLOR);
            Pen pen = new Pen(rg.COLOR);
            if (rg.STATUS != region_status.region_null)
            {
                // The Region from data_to_draw_region is disposed as soon as it has been filled.
                using (Region fill_region = rg.data_to_draw_region())
                    g_in.FillRegion(sb, fill_region);
                bool first_find = false;
                for (int i = 0; i < rg.REGION_POINT_GROUP.Length; i++)
                {
                    // first_find is true while inside a run of positive points. It tells the loop
                    // whether the current point starts a new run or continues the previous one.
                    if (first_find == false)
                    {
                        // A positive R after a gap starts a run with a line from the origin; if
                        // that sample is the last, the run closes at once. Example: R values 0, 5,
                        // 6, 0, 7 draw origin to p1, p1 to p2, p2 back to the origin at sample 3,
                        // then origin to p4 and p4 back to the origin.
                        if (rg.REGION_POINT_GROUP[i].R>0)
                        {
                            first_find = true;
                            g_in.DrawLine(pen,
                                    0, 0,
                                    rg.REGION_POINT_GROUP[i].X,
                                    rg.REGION_POINT_GROUP[i].Y);
                            if (i == rg.REGION_POINT_GROUP.Length - 1)
                            {
                                g_in.DrawLine(pen,
                                    rg.REGION_POINT_GROUP[i].X,
                                    rg.REGION_POINT_GROUP[i].Y,
                                    0, 0);
                            }
                        }
                    }
                    else
                    {
                        // Inside a run, a positive sample extends the outline from the previous
                        // sample; at the last sample, the run closes back to the origin.
                        if (rg.REGION_POINT_GROUP[i].R>0)
                        {
                            g_in.DrawLine(pen,
                                    rg.REGION_POINT_GROUP[i - 1].X,
                                    rg.REGION_POINT_GROUP[i - 1].Y,
                                    rg.REGION_POINT_GROUP[i].X,
                                    rg.REGION_POINT_GROUP[i].Y);
                            if (i == rg.REGION_POINT_GROUP.Length - 1)
                            {
                                g_in.DrawLine(pen,
                                    rg.REGION_POINT_GROUP[i].X,
                                    rg.REGION_POINT_GROUP[i].Y,
                                    0, 0);
                            }
                        }
                        else
                        {
                            // A non-positive sample ends the run by returning from the previous
                            // sample to the origin; the sample itself is not drawn.
                            g_in.DrawLine(pen,
                                    rg.REGION_POINT_GROUP[i - 1].X,
                                    rg.REGION_POINT_GROUP[i - 1].Y,
                                    0, 0);
                            first_find = false;
                        }
                    }
                }
            }
            // The brush and pen are released on every path, including the region_null case.
            sb.Dispose();
            pen.Dispose();
        }


    }
}
