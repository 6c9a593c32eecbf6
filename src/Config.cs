/*
 * Holds the terminal's shared settings and session values in static fields, and wraps one SQL
 * Server Compact connection that every query here uses. Each data method opens the connection,
 * runs one parameterized command or adapter fill, and closes it again; if opening fails, the
 * method skips the query and returns its default (zero, an empty table, an empty string or a fresh
 * object). The login methods copy columns of the matched user and warehouse row into the static
 * fields. The catalog loaders then read _ENTERPRISENO and _WAREHOUSENO back as filters, so a login
 * has to succeed before those loaders return this session's rows.
 */
using Newtonsoft.Json;
using static TELMEVEL.Model.DataModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TELMEVEL
{
    /// <summary>
    /// Each instance owns its own connection built from DB_Connection, while all session values are
    /// static and therefore shared by every instance.
    /// </summary>
    class Config
    {
        //機號
        public static string _systemno = "ST0004";
        // 設定 API URL
        public static string WEBPATH = @"\\pos-server.example\Debug";
        // 套用檔路徑位置
        public static string _AppPath = Directory.GetCurrentDirectory();
        // 商品檔照片路徑位置
        public static string _ProductsPath = _AppPath + @"\Products\";

        //DB
        public SqlCeConnection con;
        /// <summary>
        /// Points at database/POSDB.sdf under _AppPath, which is the working directory when the
        /// class is first used, so starting the program from another folder opens a different file;
        /// Initialize reads this value once, when it builds con.
        /// </summary>
        public string DB_Connection = "Data Source=" + _AppPath + "/database/POSDB.sdf;Max Database Size=4091;Password=YOUR_DB_PASSWORD";

        /// <summary>
        /// Builds con right away, so every data method can assume a connection object exists; it is
        /// not opened here.
        /// </summary>
        public Config()
        {
            Initialize();
        }

        /// <summary>
        /// Empty until LocalLogin or WAREHOUSE_LocalLogin sets it, and used as a filter by
        /// CatalogItem_Load and SearchCatalogItem_Load.
        /// </summary>
        public static string _ENTERPRISENO = "";
        /// <summary>
        /// The setters write static fields, so a value set through one Config instance is seen
        /// through all others.
        /// </summary>
        public void ENTERPRISENO(string NO)
        {
            _ENTERPRISENO = NO;
        }

        public static string _WAREHOUSENO = "";
        public void WAREHOUSENO(string NO)
        {
            _WAREHOUSENO = NO;
        }

        public static string _WAREHOUSENAME = "";
        public void WAREHOUSENAME(string NAME)
        {
            _WAREHOUSENAME = NAME;
        }

        public static string _NAME = "";
        public void NAME(string NAME)
        {
            _NAME = NAME;
        }

        public static string _ACCOUNT = "";
        public void ACCOUNT(string ACT)
        {
            _ACCOUNT = ACT;
        }

        /// <summary>
        /// Holds the column's ToString text, not a parsed date.
        /// </summary>
        public static string _EXPIRYDATE = "";
        public void EXPIRYDATE(string EXPIRYDATE)
        {
            _EXPIRYDATE = EXPIRYDATE;
        }

        //列印機
        public static string _PRINTER = "";

        /// <summary>
        /// Only WAREHOUSE_LocalLogin sets _VATNO and _ADDR1; LocalLogin leaves them at whatever
        /// value they already had.
        /// </summary>
        public static string _VATNO = "";

        public static string _ADDR1 = "";
        public void VATNO(string VATNO)
        {
            _VATNO = VATNO;
        }

        public void ADDR1(string ADDR1)
        {
            _ADDR1 = ADDR1;
        }

        //Initialize values
        public void Initialize()
        {
            // Creates but does not open the connection; calling Initialize again replaces con with
            // a new, unopened one.
            con = new SqlCeConnection(DB_Connection);
        }

        //open connection to database
        public bool OpenConnection()
        {
            // Callers treat false as a signal to skip their query. Only SqlCeException is turned
            // into false, so any other exception from Open reaches the caller.
            try
            {
                con.Open();
                return true;
            }
            catch (SqlCeException)
            {
                return false;
            }
        }
        //Close connection
        public bool CloseConnection()
        {
            // Every data method calls this on its success path, so the next method's
            // OpenConnection starts from a closed connection.
            try
            {
                con.Close();
                return true;
            }
            catch (SqlCeException)
            {
                return false;
            }
        }

        public static void CloseOtherForm()
        {
            //先把要關閉的Form放進List中
            List<Form> myForms = new List<Form>();
            // Copies the open forms into a list first, so the loop below works over a fixed set
            // even if Application.OpenForms changes while forms are hidden.
            foreach (Form item in Application.OpenForms)
            {
                myForms.Add(item);
            }
            //透過List對每個Form進行關閉
            foreach (Form item in myForms)
            {
                // Forms are only hidden, not closed, so they keep their state and stay in
                // Application.OpenForms; the form named SaleForm stays visible.
                if (item.Name != "SaleForm")
                    item.Hide();
            }
        }

        //檢查初始化檔是否建立
        public int ENTERPRISE_Total()
        {
            // Returns 0 both when the table is empty and when the connection cannot be opened.
            int count = 0;
            string query = "SELECT COUNT(*) FROM [ENTERPRISE]";

            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                count = Convert.ToInt32(cmd.ExecuteScalar());
                this.CloseConnection();
            }
            return count;
        }

        //初始化-公司
        public void InsertWebENTERPRISE(string ENTERPRISENO, string ENTERPRISENAME, string EXPIRYDATE)
        {
            // CreateDate and ModifyDate come from the database clock through GETDATE(), not from
            // the caller.
            string query = "INSERT INTO [ENTERPRISE] ([ENTERPRISENO],[ENTERPRISENAME],[CreateDate],[ModifyDate],[EXPIRYDATE])" +
                " VALUES (@ENTERPRISENO,@ENTERPRISENAME,GETDATE(),GETDATE(),@EXPIRYDATE);";
            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                // Casting to object lets ?? substitute DBNull.Value, so a null argument is stored
                // as SQL NULL; the same pattern recurs in every method below.
                cmd.Parameters.AddWithValue("@ENTERPRISENO", (object)ENTERPRISENO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ENTERPRISENAME", (object)ENTERPRISENAME ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@EXPIRYDATE", (object)EXPIRYDATE ?? DBNull.Value);
                cmd.ExecuteNonQuery();
                this.CloseConnection();
            }
        }

        //初始化-POSUSER
        public void InsertWebPOSUSER(string ENTERPRISENO, string EXPIRYDATE, string NAME, string CREATEDATE, string MODIFYDATE, string WAREHOUSENO, int STOPRIGHT, string PASSWORD, string ACCOUNT, string PHONE, string LEVEL, string REGISTTYPE, string VERIFICATION)
        {
            // The row is written with WAREHOUSENO 'A01', the same key that InsertWebWAREHOUSE
            // writes, so LocalLogin's join finds the setup warehouse. SUPERUSER is fixed at 1,
            // which WAREHOUSE_LocalLogin checks for.
            string query = "INSERT INTO [POSUSER] ([ENTERPRISENO],[EXPIRYDATE],[NAME],[CREATEDATE],[MODIFYDATE],[WAREHOUSENO],[STOPRIGHT],[PASSWORD],[ACCOUNT],[PHONE],[LEVEL],[REGISTTYPE],[VERIFICATION],[SUPERUSER])" +
                " VALUES (@ENTERPRISENO,@EXPIRYDATE,@NAME,@CREATEDATE,@MODIFYDATE,'A01',@STOPRIGHT,@PASSWORD,@ACCOUNT,@PHONE,@LEVEL,@REGISTTYPE,@VERIFICATION,1);";
            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                cmd.Parameters.AddWithValue("@ENTERPRISENO", (object)ENTERPRISENO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@EXPIRYDATE", (object)EXPIRYDATE ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@NAME", (object)NAME ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@CREATEDATE", (object)CREATEDATE ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@MODIFYDATE", (object)MODIFYDATE ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@STOPRIGHT", STOPRIGHT);
                cmd.Parameters.AddWithValue("@PASSWORD", (object)PASSWORD ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ACCOUNT", (object)ACCOUNT ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@PHONE", (object)PHONE ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@LEVEL", (object)LEVEL ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@REGISTTYPE", (object)REGISTTYPE ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@VERIFICATION", (object)VERIFICATION ?? DBNull.Value);
                cmd.ExecuteNonQuery();
                this.CloseConnection();
            }
        }

        //初始化-WAREHOUSE
        public void InsertWebWAREHOUSE(string ENTERPRISENO, string ENTERPRISENAME, string WAREHOUSENO)
        {
            // The enterprise name becomes WAREHOUSENAME, DEVICE1 to DEVICE4 get '0' and
            // FORM_FORMAT gets 'A4'.
            string query = "INSERT INTO [WAREHOUSE] ([ENTERPRISENO],[WAREHOUSENO],[WAREHOUSENAME],[ADDR1],[POSTALCODE],[DEVICE1],[DEVICE2],[DEVICE3],[DEVICE4],[DESCIP],[CONTACT],[CTEL],[FORM_FORMAT],[SYSTEMNO])" +
                " VALUES (@ENTERPRISENO,'A01',@ENTERPRISENAME,'','','0','0','0','0','','','','A4',@SYSTEMNO);";
            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                cmd.Parameters.AddWithValue("@ENTERPRISENO", (object)ENTERPRISENO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ENTERPRISENAME", (object)ENTERPRISENAME ?? DBNull.Value);
                // Tagging the row with _systemno is what lets LocalLogin, WAREHOUSE_LocalLogin and
                // WAREHOUSEItem_Load find it on this terminal.
                cmd.Parameters.AddWithValue("@SYSTEMNO", _systemno);
                cmd.ExecuteNonQuery();
                this.CloseConnection();
            }
        }

        //新增據點
        public void RegistWAREHOUSE(string ENTERPRISENO, string WAREHOUSENO, string WAREHOUSENAME, string ADDR1, string CONTACT, string CTEL, string VATNO, string EXPIRYDATE)
        {
            // Unlike the setup insert, this takes the warehouse key, address, contact, VAT number
            // and expiry from the caller and stamps both dates with GETDATE(); no lookup for an
            // existing key runs first.
            string query = "INSERT INTO [WAREHOUSE] ([ENTERPRISENO],[WAREHOUSENO],[WAREHOUSENAME],[ADDR1],[POSTALCODE],[DEVICE1],[DEVICE2],[DEVICE3],[DEVICE4],[DESCIP],[CONTACT],[CTEL],[FORM_FORMAT],[SYSTEMNO],[VATNO],[CreateDate],[ModifyDate],[EXPIRYDATE])" +
                " VALUES (@ENTERPRISENO,@WAREHOUSENO,@WAREHOUSENAME,@ADDR1,'','0','0','0','0','',@CONTACT,@CTEL,'A4',@SYSTEMNO,@VATNO,GETDATE(),GETDATE(),@EXPIRYDATE);";
            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                cmd.Parameters.AddWithValue("@ENTERPRISENO", (object)ENTERPRISENO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@WAREHOUSENO", (object)WAREHOUSENO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@WAREHOUSENAME", (object)WAREHOUSENAME ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ADDR1", (object)ADDR1 ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@CONTACT", (object)CONTACT ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@CTEL", (object)CTEL ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@SYSTEMNO", _systemno);
                cmd.Parameters.AddWithValue("@VATNO", (object)VATNO ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@EXPIRYDATE", (object)EXPIRYDATE ?? DBNull.Value);
                cmd.ExecuteNonQuery();
                this.CloseConnection();
            }
        }

        //透過類別-本機判斷是否有到期軟體
        public int EXPIRYDATECheck()
        {
            int count = 0;
            // GETDATE() includes the time of day. If an expiry is stored at midnight, that row
            // stops counting once its own day has begun, so on the expiry day itself the count
            // already drops.
            string query = "SELECT COUNT(*) FROM [ENTERPRISE] WHERE EXPIRYDATE >= GETDATE()";

            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                count = Convert.ToInt32(cmd.ExecuteScalar());
                this.CloseConnection();
            }
            return count;
        }

        //透過類別-本機先登入
        public int LocalLogin(string member_id, string member_pw)
        {
            int count = 0;
            // Matches only an enabled account (STOPRIGHT=0) whose own warehouse carries this
            // terminal's _systemno. Because the B.SYSTEMNO condition is in WHERE, users with no
            // matching warehouse row are dropped even though the join is LEFT.
            string query = "SELECT * FROM [POSUSER] as A LEFT JOIN [WAREHOUSE] as B ON(A.ENTERPRISENO = B.ENTERPRISENO AND A.WAREHOUSENO = B.WAREHOUSENO) WHERE A.ACCOUNT=@ACCOUNT AND A.PASSWORD=@PASSWORD AND A.STOPRIGHT=0 AND B.SYSTEMNO=@SYSTEMNO";

            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                cmd.Parameters.AddWithValue("@ACCOUNT", (object)member_id ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@PASSWORD", (object)member_pw ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@SYSTEMNO", _systemno);
                // ExecuteScalar returns the first column of the first matching row, or null when
                // nothing matches, which Convert.ToInt32 turns into 0; count is nonzero only if
                // that value converts to a nonzero number.
                count = Convert.ToInt32(cmd.ExecuteScalar());
                if (count > 0)
                {
                    // The same command runs a second time as a reader. Only the first row is
                    // copied into the session fields, so with several matches the database's row
                    // order decides which one is used.
                    SqlCeDataReader read1 = cmd.ExecuteReader();
                    read1.Read();
                    this.ENTERPRISENO(read1["ENTERPRISENO"].ToString());
                    this.WAREHOUSENO(read1["WAREHOUSENO"].ToString());
                    this.WAREHOUSENAME(read1["WAREHOUSENAME"].ToString());
                    this.NAME(read1["NAME"].ToString());
                    this.ACCOUNT(read1["ACCOUNT"].ToString());
                    this.EXPIRYDATE(read1["EXPIRYDATE"].ToString());
                    read1.Close();
                }
                this.CloseConnection();
            }
            return count;
        }

        //透過類別-本機後台登入
        public int WAREHOUSE_LocalLogin(string member_id, string member_pw, string WAREHOUSENO)
        {
            int count = 0;
            // This first pass only decides which join the second query uses. It checks the
            // password and SUPERUSER flag but not STOPRIGHT; STOPRIGHT is checked in the second
            // query.
            string query = "SELECT COUNT(*) FROM [POSUSER] WHERE ACCOUNT=@ACCOUNT AND PASSWORD=@PASSWORD AND SUPERUSER='1'";

            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query, con);
                cmd.Parameters.AddWithValue("@ACCOUNT", (object)member_id ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@PASSWORD", (object)member_pw ?? DBNull.Value);
                count = Convert.ToInt32(cmd.ExecuteScalar());
                this.CloseConnection();
            }

            //判斷是否為超級用戶
            string query1 = "SELECT * FROM [POSUSER] as A LEFT JOIN [WAREHOUSE] as B ON(A.ENTERPRISENO = B.ENTERPRISENO AND A.WAREHOUSENO = B.WAREHOUSENO) WHERE A.ACCOUNT=@ACCOUNT AND A.PASSWORD=@PASSWORD AND A.STOPRIGHT=0 AND B.SYSTEMNO=@SYSTEMNO AND B.WAREHOUSENO=@WAREHOUSENO";
            //超級用戶讀取不同的SQL
            if (count > 0)
            {
                // A SUPERUSER account is joined on ENTERPRISENO alone, so it can enter any
                // warehouse of its enterprise that carries this _systemno. Other accounts must
                // belong to the requested warehouse.
                query1 = "SELECT * FROM [POSUSER] as A LEFT JOIN [WAREHOUSE] as B ON(A.ENTERPRISENO = B.ENTERPRISENO) WHERE A.ACCOUNT=@ACCOUNT AND A.PASSWORD=@PASSWORD AND A.STOPRIGHT=0 AND B.SYSTEMNO=@SYSTEMNO AND B.WAREHOUSENO=@WAREHOUSENO";
            }

            int count1 = 0;
            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query1, con);
                cmd.Parameters.AddWithValue("@ACCOUNT", (object)member_id ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@PASSWORD", (object)member_pw ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@SYSTEMNO", _systemno);
                cmd.Parameters.AddWithValue("@WAREHOUSENO", (object)WAREHOUSENO ?? DBNull.Value);
                // As in LocalLogin, count1 is the first column of the first matching row converted
                // to int, or 0 when nothing matches.
                count1 = Convert.ToInt32(cmd.ExecuteScalar());

                if (count1 > 0)
                {
                    SqlCeDataReader read1 = cmd.ExecuteReader();
                    read1.Read();
                    this.ENTERPRISENO(read1["ENTERPRISENO"].ToString());
                    // Stores the requested key rather than one read from the row, because a
                    // superuser's own POSUSER.WAREHOUSENO can differ from the warehouse being
                    // entered.
                    this.WAREHOUSENO(WAREHOUSENO);
                    this.WAREHOUSENAME(read1["WAREHOUSENAME"].ToString());
                    this.NAME(read1["NAME"].ToString());
                    this.ACCOUNT(read1["ACCOUNT"].ToString());
                    this.EXPIRYDATE(read1["EXPIRYDATE"].ToString());
                    this.VATNO(read1["VATNO"].ToString());
                    this.ADDR1(read1["ADDR1"].ToString());
                    read1.Close();
                }
                this.CloseConnection();
            }
            return count1;
        }

        //抓取列表資料-公司
        public DataTable ENTER_Load()
        {
            DataTable tbl = new DataTable();
            if (this.OpenConnection())
            {
                // Unfiltered: returns every ENTERPRISE row, whatever _systemno or the session
                // values are.
                SqlCeDataAdapter sda = new SqlCeDataAdapter("SELECT * FROM [ENTERPRISE]", con);
                sda.Fill(tbl);
                this.CloseConnection();
            }
            return tbl;
        }

        //抓取分類資料
        public DataTable CatalogItem_Load()
        {
            DataTable tbl = new DataTable();
            if (this.OpenConnection())
            {
                // Before a login, both session keys are empty strings, so only rows stored with
                // empty keys would match. Rows are sorted by SORT, and rows with equal SORT are
                // sorted newest CREATE_DATE first.
                SqlCeDataAdapter sda = new SqlCeDataAdapter("SELECT * FROM [PRODUCTSTYPE] WHERE [SYSTEMNO]=@SYSTEMNO AND [ENTERPRISENO]=@ENTERPRISENO AND [WAREHOUSENO]=@WAREHOUSENO ORDER BY [SORT] ASC,[CREATE_DATE] DESC", con);
                sda.SelectCommand.Parameters.AddWithValue("@SYSTEMNO", _systemno);
                sda.SelectCommand.Parameters.AddWithValue("@ENTERPRISENO", (object)_ENTERPRISENO ?? DBNull.Value);
                sda.SelectCommand.Parameters.AddWithValue("@WAREHOUSENO", (object)_WAREHOUSENO ?? DBNull.Value);
                sda.Fill(tbl);
                this.CloseConnection();
            }
            return tbl;
        }

        //搜尋分類用
        public DataTable SearchCatalogItem_Load()
        {
            DataTable tbl = new DataTable();
            if (this.OpenConnection())
            {
                // Uses the same filter and order as CatalogItem_Load, then adds one synthetic row.
                SqlCeDataAdapter sda = new SqlCeDataAdapter("SELECT * FROM [PRODUCTSTYPE] WHERE [SYSTEMNO]=@SYSTEMNO AND [ENTERPRISENO]=@ENTERPRISENO AND [WAREHOUSENO]=@WAREHOUSENO ORDER BY [SORT] ASC,[CREATE_DATE] DESC", con);
                sda.SelectCommand.Parameters.AddWithValue("@SYSTEMNO", _systemno);
                sda.SelectCommand.Parameters.AddWithValue("@ENTERPRISENO", (object)_ENTERPRISENO ?? DBNull.Value);
                sda.SelectCommand.Parameters.AddWithValue("@WAREHOUSENO", (object)_WAREHOUSENO ?? DBNull.Value);
                sda.Fill(tbl);

                //搜尋全部貨品用
                DataRow dr = tbl.NewRow();
                // The synthetic row's empty CATEGORY_NO stands for "all goods". It exists only in
                // the returned table and is never written to PRODUCTSTYPE.
                dr["CATEGORY_NAME"] = "全部貨品";
                dr["CATEGORY_NO"] = "";
                // InsertAt(0) puts it above the sorted categories. It is added even when the query
                // found nothing, so the table always has at least one row when the connection
                // opened.
                tbl.Rows.InsertAt(dr, 0);

                this.CloseConnection();
            }
            return tbl;
        }

        public string EXPIRYDATE_Show()
        {
            string EXPIRYDATE = "";

            // Takes EXPIRYDATE, as text, from the first ENTERPRISE row the reader returns.
            string query1 = "SELECT * FROM [ENTERPRISE]";
            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query1, con);
                SqlCeDataReader read1 = cmd.ExecuteReader();
                read1.Read();
                EXPIRYDATE = read1["EXPIRYDATE"].ToString();
                this.CloseConnection();
            }
            return EXPIRYDATE;
        }

        //抓取倉庫資料
        public DataTable WAREHOUSEItem_Load()
        {
            DataTable tbl = new DataTable();
            if (this.OpenConnection())
            {
                // Lists every warehouse carrying this terminal's _systemno, across all
                // enterprises, ordered by WAREHOUSENO.
                SqlCeDataAdapter sda = new SqlCeDataAdapter("SELECT * FROM [WAREHOUSE] WHERE [SYSTEMNO]=@SYSTEMNO ORDER BY [WAREHOUSENO] ASC", con);
                sda.SelectCommand.Parameters.AddWithValue("@SYSTEMNO", _systemno);
                sda.Fill(tbl);

                //搜尋全部商店用
                DataRow dr = tbl.NewRow();
                // The added entry has the key New and is appended with Rows.Add, so it sits after
                // the sorted warehouses. Like the catalog entry, it never reaches the database.
                dr["WAREHOUSENAME"] = "新增公司帳戶";
                dr["WAREHOUSENO"] = "New";
                tbl.Rows.Add(dr);

                this.CloseConnection();
            }
            return tbl;
        }

        //SuperSystemInfoDataLoad
        public SuperSystemInfo SuperSystemInfoDataLoad()
        {
            SuperSystemInfo superSystemInfo = new SuperSystemInfo();
            // Copies ACCOUNT and ENTERPRISENO from the first POSUSER row with SUPERUSER '1'. If
            // the connection cannot be opened, the object is returned just as it was constructed.
            string query1 = "SELECT * FROM [POSUSER] WHERE [SUPERUSER]='1'";
            if (this.OpenConnection())
            {
                SqlCeCommand cmd = new SqlCeCommand(query1, con);
                SqlCeDataReader read1 = cmd.ExecuteReader();
                read1.Read();
                superSystemInfo.ACCOUNT = read1["ACCOUNT"].ToString();
                superSystemInfo.ENTERPRISENO = read1["ENTERPRISENO"].ToString();
                this.CloseConnection();
            }
            return superSystemInfo;
        }
    }
}
