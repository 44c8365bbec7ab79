/*
 * Groups one bank's three detection regions (protection, first warning and second warning) under a
 * bank number, along with a note string, a fixed warning count and an in-use flag. The constructor
 * builds all three regions with the bank's own number and leaves the note empty. It marks only
 * bank 0 as in use. get_bank_status checks the three region statuses and reports whether any is
 * not region_null. It does not touch USE_FLAG, so callers decide whether to copy its answer into
 * that flag.
 */
namespace ClassLibrary_Print
{
    /// <summary>  /// 測定ポイントを経過の検知エリアのバンドポイントで定義するクラス  /// </summary>    
    class Class_BANK
    {
        // 各バンクのプライベート変数   
        // バンク番号
        int num;

        //  ノート番号
        string note;

        // 最大警告検知エリア数
        int warn_num;

        // このバンクが使われているか否かのフラグ
        bool use_flag;

        // エリアを定義する３つの検知エリア  
        public Class_REGION protect_region;
        public Class_REGION warn1_region;
        public Class_REGION warn2_region;

        // コンストラクタ
        public Class_BANK(int bank_num, int warn_num_in)
        {
            // バンク内の最大検知エリア数
            warn_num = warn_num_in;

            // バンク番号
            num = bank_num;

            // 先頭のバンクは一旦使用中とする
            if (num == 0) use_flag = true;
            else use_flag = false;

            // ３つの検知エリアを定義
            protect_region = new Class_REGION(bank_num, region_type.protect);
            // The regions are created here, so get_bank_status can read all three STATUS values
            // right after construction.
            warn1_region = new Class_REGION(bank_num, region_type.warn1);
            warn2_region = new Class_REGION(bank_num, region_type.warn2);

            // はじめはノート番号も空白
            note = "";
        }

        /// <summary>  
        /// バンク番号のプロパティ  
        /// </summary>  
        public int NUM
        {
            get
            {
                return this.num;
            }
            set
            {
                this.num = value;
            }
        }

        /// <summary>  
        /// ノート番号のプロパティ  
        /// </summary>  
        public string NOTE
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
            }
        }

        /// <summary>  
        /// バンク内の最大検知エリア数のプロパティ→読出しのみ可。Get文のみ  
        /// </summary>  
        public int WARN_NUM
        {
            get
            {
                // No setter exists, so this stays at the value passed to the constructor.
                return this.warn_num;
            }
        }

        /// <summary>  
        /// バンクが使用中かどうかを示すフラグのプロパティ  
        /// </summary>  
        public bool USE_FLAG
        {
            get
            {
                return this.use_flag;
            }
            set
            {
                this.use_flag = value;
            }
        }

        /// <summary>  
        /// 新しいバンクから先頭バンクを自動作成する場合の  
        /// 先頭バンクを使用状態とする、または使用状態でないを返すメソッド  
        /// </summary>  
        /// <returns></returns>  
        public bool get_bank_status()
        {
            // 各エリア（保護エリア、第１警告、第２警告エリア）が  
            // 空でなければtrueそうでなければfalseを返す  
            if (this.protect_region.STATUS != region_status.region_null
            || this.warn1_region.STATUS != region_status.region_null
            || this.warn2_region.STATUS != region_status.region_null)
            {
                // One non-empty region is enough: protect empty, warn1 set and warn2 empty still
                // gives true.
                return true;
            }
            else
            {
                // Reached only when all three regions report region_null.
                return false;
            }
        }
    }
}
