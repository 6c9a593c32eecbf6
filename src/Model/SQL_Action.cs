/*
 * Wraps the database reads and writes used by the point-of-sale screens as parameterised SQL
 * Server Compact commands. The areas covered are products, categories, customers, sales, printer
 * settings, device fields and collected payments. Each write method opens the connection through
 * the shared Config instance, binds values with AddParameter, runs its statements and closes the
 * connection. It returns 1, or shows a message box and returns 0 if it catches an exception. The
 * read methods follow the same open, query, close order but have no try/catch, so their exceptions
 * reach the caller. Most statements limit rows to the enterprise and warehouse numbers in static
 * Config fields, usually with the system number as well, so those fields must be set before any
 * call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TELMEVEL.Model
{
    class SQL_Action
    {
        /// <summary>
        /// Every method opens, queries through DBcon.con, and closes through this one Config
        /// instance, so each call finishes with the connection closed before the next call begins.
        /// </summary>
        Config DBcon = new Config();

        //加入查詢參數
        private static void AddParameter(SqlCeCommand cmd, string name, object value)
        {
            // A null argument is stored as an empty string rather than DBNull, so a null text
            // column writes ''. Value types such as int, double and DateTime are boxed and passed
            // through unchanged, and AddWithValue infers the SQL type from the .NET type of the
            // value.
            cmd.Parameters.AddWithValue(name, value ?? "");
        }

        //修改裝置資料
        public int EditDeviceInfo(string DESCIP,string DEVICE1,string DEVICE2,string DEVICE3,string DEVICE4)
        {
            int stats = 0;
            // Only the description and DEVICE1 to DEVICE4 columns change, and only on the
            // WAREHOUSE row that matches the current enterprise, warehouse and system numbers.
            String sqlCmd = "UPDATE [WAREHOUSE] SET [DESCIP]=@DESCIP,[DEVICE1]=@DEVICE1,[DEVICE2]=@DEVICE2,[DEVICE3]=@DEVICE3,[DEVICE4]=@DEVICE4 WHERE ENTERPRISENO=@ENTERPRISENO AND WAREHOUSENO=@WAREHOUSENO AND [SYSTEMNO]=@SYSTEMNO; ";
            try
            {
                // When OpenConnection returns false, no statement runs and no message is shown.
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con);
                    AddParameter(cmd, "@DESCIP", DESCIP);
                    AddParameter(cmd, "@DEVICE1", DEVICE1);
                    AddParameter(cmd, "@DEVICE2", DEVICE2);
                    AddParameter(cmd, "@DEVICE3", DEVICE3);
                    AddParameter(cmd, "@DEVICE4", DEVICE4);
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                    cmd.ExecuteNonQuery();
                    DBcon.CloseConnection();
                }
                // This line runs whenever no exception was thrown, even if the connection never
                // opened. The affected-row count from ExecuteNonQuery is not checked, so a WHERE
                // that matches no row still returns 1. So 1 means "no error", not "row written",
                // and every writer in this class follows the same rule.
                stats = 1;
            }
            catch (Exception ex)
            {
                // The close inside the try is skipped once ExecuteNonQuery throws, so the
                // connection is closed here on the error path as well.
                DBcon.CloseConnection();
                MessageBox.Show("設定裝置發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //編輯商品
        public int EditPRODUCTFILE(string PRODUCTSSEQ, string PRODUCTSNAME, string CATEGORY_NO_VALUE, int PRICE1E, string UNIT1, string WEIGHTSTYLE, string SALE_MESSAGE, string NOTE, string PIC1, string PIC2, string PIC3, string PIC4, string PIC5, DateTime PreferentialStart, DateTime PreferentialEnd)
        {
            int stats = 0;
            // Rewrites the whole product row for this sequence. All five tiered prices, PRICE1A to
            // PRICE1E, take the single PRICE1E value, UNIT2 copies UNIT1, and the OLD name and
            // sequence columns copy the new ones. Several columns are reset to fixed values, such
            // as PRICE1 = 0, CHANGERATE = 1 and NONSALE = 0. The key columns used in the WHERE are
            // also written, but with the same values, so the row keeps its identity.
            String sqlCmd = "UPDATE [PRODUCTSFILE] SET [PRICE1A]=@PRICE1E,[PRICE1B]=@PRICE1E,[PRICE1C]=@PRICE1E,[PRICE1D]=@PRICE1E,[PRICE1E]=@PRICE1E,[PRODUCTSNAMEOLD]=@PRODUCTSNAME,[PRODUCTSSEQOLD]=@PRODUCTSSEQ,[CHUANGERATE]=0,[ENTERPRISENO]=@ENTERPRISENO,[SAVECOUNT]=0,[WEIGHTSTYLE]=@WEIGHTSTYLE,[LENGTH]=0,[HEIGHT]=0,[NONSALE]=0,[UPDATENAME]=@UPDATENAME,[UPDATEDATE]=GETDATE(),[CATEGORY_NO]=@CATEGORY_NO,[TYPE_NO]='',[PRODUCTSNAME]=@PRODUCTSNAME,[PRICE1]=0,[PRODUCTSSEQ]=@PRODUCTSSEQ,[CHANGERATE]=1,[VIRTUAL]=0,[UNIT1]=@UNIT1,[UNIT2]=@UNIT1,[WAREHOUSENO]=@WAREHOUSENO,[SYSTEMNO]=@SYSTEMNO,[SALE_MESSAGE]=@SALE_MESSAGE,[NOTE]=@NOTE,[PIC1]=@PIC1,[PIC2]=@PIC2,[PIC3]=@PIC3,[PIC4]=@PIC4,[PIC5]=@PIC5,[PreferentialStart]=CONVERT(nvarchar(10), @PreferentialStart, 120),[PreferentialEnd]=CONVERT(nvarchar(10), @PreferentialEnd, 120) WHERE [PRODUCTSSEQ]=@PRODUCTSSEQ AND [ENTERPRISENO]=@ENTERPRISENO AND [SYSTEMNO]=@SYSTEMNO AND [WAREHOUSENO]=@WAREHOUSENO; ";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con);
                    AddParameter(cmd, "@PRICE1E", PRICE1E);
                    AddParameter(cmd, "@PRODUCTSNAME", PRODUCTSNAME);
                    AddParameter(cmd, "@PRODUCTSSEQ", PRODUCTSSEQ);
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    AddParameter(cmd, "@WEIGHTSTYLE", WEIGHTSTYLE);
                    // The editor name comes from Config._NAME, not from an argument of this
                    // method.
                    AddParameter(cmd, "@UPDATENAME", Config._NAME);
                    AddParameter(cmd, "@CATEGORY_NO", CATEGORY_NO_VALUE);
                    AddParameter(cmd, "@UNIT1", UNIT1);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                    AddParameter(cmd, "@SALE_MESSAGE", SALE_MESSAGE);
                    AddParameter(cmd, "@NOTE", NOTE);
                    AddParameter(cmd, "@PIC1", PIC1);
                    AddParameter(cmd, "@PIC2", PIC2);
                    AddParameter(cmd, "@PIC3", PIC3);
                    AddParameter(cmd, "@PIC4", PIC4);
                    AddParameter(cmd, "@PIC5", PIC5);
                    // CONVERT style 120 formats a datetime as yyyy-mm-dd hh:mi:ss, and converting
                    // into nvarchar(10) keeps only the first ten characters. So only the
                    // yyyy-mm-dd part of each preferential date is stored, and the time of day is
                    // dropped.
                    AddParameter(cmd, "@PreferentialStart", PreferentialStart);
                    AddParameter(cmd, "@PreferentialEnd", PreferentialEnd);
                    cmd.ExecuteNonQuery();

                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("編輯貨品發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //新增類別
        public int AddPRODUCTSTYPE(string CATEGORY_NAME,int SORT)
        {
            int stats = 0;
            // Captured once, so the generated category number reflects a single instant.
            DateTime now = DateTime.Now;
            // Every new category gets the fixed icon file name shown here. CREATE_DATE comes from
            // the database clock through GETDATE(), while the category number comes from the
            // client clock.
            String sqlCmd = "INSERT INTO [PRODUCTSTYPE] ([CATEGORY_NAME],[CATEGORY_NO],[ENTERPRISENO],[CATEGORY_ICON],[WAREHOUSENO],[CREATE_DATE],[CREATE_USERNAME],[SYSTEMNO],[SORT]) VALUES (@CATEGORY_NAME,@CATEGORY_NO,@ENTERPRISENO,'menu_icon1.png',@WAREHOUSENO,GETDATE(),@CREATE_USERNAME,@SYSTEMNO,@SORT);";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con);
                    AddParameter(cmd, "@CATEGORY_NAME", CATEGORY_NAME);
                    // The number is "A" followed by the local time to the second, yyyyMMddHHmmss,
                    // which makes 15 characters. Two categories added within the same second
                    // therefore get the same CATEGORY_NO.
                    AddParameter(cmd, "@CATEGORY_NO", "A" + now.ToString("yyyyMMddHHmmss"));
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    AddParameter(cmd, "@CREATE_USERNAME", Config._NAME);
                    AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                    AddParameter(cmd, "@SORT", SORT);
                    cmd.ExecuteNonQuery();
                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("新增分類發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //新增貨品
        public int AddPRODUCTFILE(string PRODUCTSSEQ, string PRODUCTSNAME, string CATEGORY_NO_VALUE, int PRICE1E, string UNIT1,string WEIGHTSTYLE, string SALE_MESSAGE, string NOTE,string PIC1,string PIC2,string PIC3,string PIC4,string PIC5, DateTime PreferentialStart,DateTime PreferentialEnd)
        {
            int stats = 0;
            // Fills the same columns with the same fixed values as EditPRODUCTFILE, plus WIDTH =
            // 0. Nothing here checks whether PRODUCTSSEQ already exists, so a repeated sequence
            // inserts another row unless the table rejects it. If that happens, productDataLoad
            // later picks the most recently updated row.
            String sqlCmd = "INSERT INTO [PRODUCTSFILE] ([PRICE1A],[PRICE1B],[PRICE1C],[PRICE1D],[PRICE1E],[PRODUCTSNAMEOLD],[PRODUCTSSEQOLD],[CHUANGERATE],[ENTERPRISENO],[SAVECOUNT],[WEIGHTSTYLE],[LENGTH],[HEIGHT],[NONSALE],[UPDATENAME],[UPDATEDATE],[CATEGORY_NO],[TYPE_NO],[PRODUCTSNAME],[PRICE1],[PRODUCTSSEQ],[CHANGERATE],[VIRTUAL],[UNIT1],[WIDTH],[UNIT2],[WAREHOUSENO],[SYSTEMNO],[SALE_MESSAGE],[NOTE],[PIC1],[PIC2],[PIC3],[PIC4],[PIC5],[PreferentialStart],[PreferentialEnd]) VALUES (@PRICE1E, @PRICE1E, @PRICE1E, @PRICE1E, @PRICE1E, @PRODUCTSNAME, @PRODUCTSSEQ, 0,@ENTERPRISENO, 0, @WEIGHTSTYLE, 0, 0, 0,@UPDATENAME, GETDATE(), @CATEGORY_NO, '', @PRODUCTSNAME, 0, @PRODUCTSSEQ, 1, 0, @UNIT1, 0, @UNIT1,@WAREHOUSENO,@SYSTEMNO, @SALE_MESSAGE, @NOTE, @PIC1, @PIC2, @PIC3, @PIC4, @PIC5,CONVERT(nvarchar(10), @PreferentialStart, 120),CONVERT(nvarchar(10), @PreferentialEnd, 120)); ";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con);
                    AddParameter(cmd, "@PRICE1E", PRICE1E);
                    AddParameter(cmd, "@PRODUCTSNAME", PRODUCTSNAME);
                    AddParameter(cmd, "@PRODUCTSSEQ", PRODUCTSSEQ);
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    AddParameter(cmd, "@WEIGHTSTYLE", WEIGHTSTYLE);
                    AddParameter(cmd, "@UPDATENAME", Config._NAME);
                    AddParameter(cmd, "@CATEGORY_NO", CATEGORY_NO_VALUE);
                    AddParameter(cmd, "@UNIT1", UNIT1);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                    AddParameter(cmd, "@SALE_MESSAGE", SALE_MESSAGE);
                    AddParameter(cmd, "@NOTE", NOTE);
                    AddParameter(cmd, "@PIC1", PIC1);
                    AddParameter(cmd, "@PIC2", PIC2);
                    AddParameter(cmd, "@PIC3", PIC3);
                    AddParameter(cmd, "@PIC4", PIC4);
                    AddParameter(cmd, "@PIC5", PIC5);
                    AddParameter(cmd, "@PreferentialStart", PreferentialStart);
                    AddParameter(cmd, "@PreferentialEnd", PreferentialEnd);
                    cmd.ExecuteNonQuery();
                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("新增貨品發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //修改貨品
        public int UpdatePRODUCTFILE(string PRODUCTSSEQ, string PRODUCTSNAME, string CATEGORY_NO_VALUE, int PRICE1E, string UNIT1, string WEIGHTSTYLE, string SALE_MESSAGE, string NOTE, string PIC1, string PIC2, string PIC3, string PIC4, string PIC5)
        {
            int stats = 0;
            // Unlike EditPRODUCTFILE, this update sets PRICE1 to the given price instead of 0. It
            // leaves UNIT2, the OLD columns, the fixed-value columns and the preferential dates as
            // they were.
            String sqlCmd = "UPDATE [PRODUCTSFILE]  SET [PRICE1A] = @PRICE1E,[PRICE1B] = @PRICE1E,[PRICE1C] = @PRICE1E,[PRICE1D] = @PRICE1E,[PRICE1E] = @PRICE1E,[WEIGHTSTYLE] = @WEIGHTSTYLE,[UPDATEDATE] = GETDATE(),[CATEGORY_NO] = @CATEGORY_NO,[PRODUCTSNAME] = @PRODUCTSNAME,[PRICE1] = @PRICE1E,[UNIT1] = @UNIT1,[PIC1] = @PIC1,[SALE_MESSAGE] = @SALE_MESSAGE,[NOTE] = @NOTE,[PIC2] = @PIC2,[PIC3] = @PIC3,[PIC4] = @PIC4,[PIC5] = @PIC5 WHERE [ENTERPRISENO] =@ENTERPRISENO AND [SYSTEMNO] =@SYSTEMNO AND [WAREHOUSENO] =@WAREHOUSENO AND [PRODUCTSSEQ] =@PRODUCTSSEQ;";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con);
                    AddParameter(cmd, "@PRICE1E", PRICE1E);
                    AddParameter(cmd, "@WEIGHTSTYLE", WEIGHTSTYLE);
                    AddParameter(cmd, "@CATEGORY_NO", CATEGORY_NO_VALUE);
                    AddParameter(cmd, "@PRODUCTSNAME", PRODUCTSNAME);
                    AddParameter(cmd, "@UNIT1", UNIT1);
                    AddParameter(cmd, "@PIC1", PIC1);
                    AddParameter(cmd, "@SALE_MESSAGE", SALE_MESSAGE);
                    AddParameter(cmd, "@NOTE", NOTE);
                    AddParameter(cmd, "@PIC2", PIC2);
                    AddParameter(cmd, "@PIC3", PIC3);
                    AddParameter(cmd, "@PIC4", PIC4);
                    AddParameter(cmd, "@PIC5", PIC5);
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    AddParameter(cmd, "@PRODUCTSSEQ", PRODUCTSSEQ);
                    cmd.ExecuteNonQuery();
                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("編輯貨品發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //貨品資訊
        public DataModel.ProductData productDataLoad(string SEQ)
        {
            // When the connection does not open or no row matches, this object is returned with
            // default fields, so callers never receive null.
            DataModel.ProductData data = new DataModel.ProductData();
            string sqlCmds = "SELECT * FROM [PRODUCTSFILE] WHERE [SYSTEMNO]=@SYSTEMNO AND [ENTERPRISENO]=@ENTERPRISENO AND [WAREHOUSENO]=@WAREHOUSENO AND PRODUCTSSEQ=@PRODUCTSSEQ ORDER BY [UPDATEDATE] DESC";
            if (DBcon.OpenConnection() == true)
            {
                SqlCeCommand cmd = new SqlCeCommand(sqlCmds, DBcon.con);
                AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                AddParameter(cmd, "@PRODUCTSSEQ", SEQ);
                SqlCeDataReader reader = cmd.ExecuteReader();
                // Only the first row is read. With ORDER BY UPDATEDATE DESC, that is the most
                // recently updated row for this sequence; with no row, data stays empty.
                if (reader.Read())
                {
                    data.PRODUCTSSEQ = reader["PRODUCTSSEQ"].ToString();
                    data.PRODUCTSNAME = reader["PRODUCTSNAME"].ToString();
                    data.UNIT1 = reader["UNIT1"].ToString();
                    data.WEIGHTSTYLE = reader["WEIGHTSTYLE"].ToString();
                    data.SALE_MESSAGE = reader["SALE_MESSAGE"].ToString();
                    data.NOTE = reader["NOTE"].ToString();
                    data.PRICE1E = Convert.ToDouble(reader["PRICE1E"]);
                    data.PIC1 = reader["PIC1"].ToString();
                    data.PIC2 = reader["PIC2"].ToString();
                    data.PIC3 = reader["PIC3"].ToString();
                    data.PIC4 = reader["PIC4"].ToString();
                    data.PIC5 = reader["PIC5"].ToString();
                    data.CATEGORY_NO = reader["CATEGORY_NO"].ToString();
                    // The preferential dates are returned as the column's ToString text rather
                    // than parsed into DateTime values.
                    data.PreferentialStart = reader["PreferentialStart"].ToString();
                    data.PreferentialEnd = reader["PreferentialEnd"].ToString();
                }
                // The reader is closed before the connection because it still holds that
                // connection while open.
                reader.Close();
                DBcon.CloseConnection();
            }
            return data;
        }

        //新增客戶
        public int AddCustomer(string CSMNAME, string CSMSHORT, string VATNO, string CONTACTADD, string CONTACTTEL, string FAX, string EMAILADD, string WEBADDRESS, string CONTACT, string CONTACTLABEL, string CONTACTPEX,string DEPOSIT,string EXTRACTPW,string CSMTYPE, int DEPOSIT_STATUS)
        {
            int stats = 0;
            //1970年
            int timestamp = Convert.ToInt32((DateTime.Now.AddHours(8) - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds);
            // CREATEDATE is set by GETDATE(). customerDataLoad orders by it when several rows
            // share a CSMNO.
            String sqlCmd = "INSERT INTO [CSMFILE] ([CSMNAME],[CSMSHORT],[VATNO],[CONTACTADD],[CONTACTTEL],[FAX],[EMAILADD],[WEBADDRESS],[CONTACT],[CONTACTLABEL],[CONTACTPEX],[DEPOSIT],[EXTRACTPW],[CSMTYPE],[ENTERPRISENO],[WAREHOUSENO],[SYSTEMNO],[CREATEDATE],[CSMNO],[DEPOSIT_STATUS]) VALUES (@CSMNAME,@CSMSHORT,@VATNO,@CONTACTADD,@CONTACTTEL,@FAX,@EMAILADD,@WEBADDRESS,@CONTACT,@CONTACTLABEL,@CONTACTPEX,@DEPOSIT,@EXTRACTPW,@CSMTYPE,@ENTERPRISENO,@WAREHOUSENO,@SYSTEMNO,GETDATE(),@CSMNO,@DEPOSIT_STATUS);";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con);
                    AddParameter(cmd, "@CSMNAME", CSMNAME);
                    AddParameter(cmd, "@CSMSHORT", CSMSHORT);
                    AddParameter(cmd, "@VATNO", VATNO);
                    AddParameter(cmd, "@CONTACTADD", CONTACTADD);
                    AddParameter(cmd, "@CONTACTTEL", CONTACTTEL);
                    AddParameter(cmd, "@FAX", FAX);
                    AddParameter(cmd, "@EMAILADD", EMAILADD);
                    AddParameter(cmd, "@WEBADDRESS", WEBADDRESS);
                    AddParameter(cmd, "@CONTACT", CONTACT);
                    AddParameter(cmd, "@CONTACTLABEL", CONTACTLABEL);
                    AddParameter(cmd, "@CONTACTPEX", CONTACTPEX);
                    AddParameter(cmd, "@DEPOSIT", DEPOSIT);
                    AddParameter(cmd, "@EXTRACTPW", EXTRACTPW);
                    AddParameter(cmd, "@CSMTYPE", CSMTYPE);
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                    // CSMNO is the timestamp computed above: whole seconds from the epoch in the
                    // code to local time shifted by eight hours, rounded by Convert.ToInt32 and
                    // written as decimal text. EditCustomer and customerDataLoad use it as the
                    // key, and two customers added within the same second receive the same CSMNO.
                    AddParameter(cmd, "@CSMNO", timestamp.ToString());
                    AddParameter(cmd, "@DEPOSIT_STATUS", DEPOSIT_STATUS);
                    cmd.ExecuteNonQuery();
                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("新增客戶發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //編輯客戶
        public int EditCustomer(string CSMNAME, string CSMSHORT, string VATNO, string CONTACTADD, string CONTACTTEL, string FAX, string EMAILADD, string WEBADDRESS, string CONTACT, string CONTACTLABEL, string CONTACTPEX, string DEPOSIT, string EXTRACTPW, string CSMTYPE, string CSMNO, int DEPOSIT_STATUS)
        {
            int stats = 0;
            // Finds the customer by CSMNO within the current enterprise, warehouse and system.
            // CSMNO, CREATEDATE and those scoping columns are left unchanged.
            String sqlCmd = "UPDATE [CSMFILE] SET [CSMNAME] = @CSMNAME,[CSMSHORT] = @CSMSHORT,[VATNO] = @VATNO,[CONTACTADD] = @CONTACTADD,[CONTACTTEL] = @CONTACTTEL,[FAX] = @FAX,[EMAILADD] = @EMAILADD,[WEBADDRESS] = @WEBADDRESS,[CONTACT] = @CONTACT,[CONTACTLABEL] = @CONTACTLABEL,[CONTACTPEX] = @CONTACTPEX,[DEPOSIT] = @DEPOSIT,[EXTRACTPW] = @EXTRACTPW,[CSMTYPE] = @CSMTYPE,[DEPOSIT_STATUS] = @DEPOSIT_STATUS WHERE [CSMNO]=@CSMNO AND [ENTERPRISENO]=@ENTERPRISENO AND [WAREHOUSENO]=@WAREHOUSENO AND [SYSTEMNO]=@SYSTEMNO;";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con);
                    AddParameter(cmd, "@CSMNAME", CSMNAME);
                    AddParameter(cmd, "@CSMSHORT", CSMSHORT);
                    AddParameter(cmd, "@VATNO", VATNO);
                    AddParameter(cmd, "@CONTACTADD", CONTACTADD);
                    AddParameter(cmd, "@CONTACTTEL", CONTACTTEL);
                    AddParameter(cmd, "@FAX", FAX);
                    AddParameter(cmd, "@EMAILADD", EMAILADD);
                    AddParameter(cmd, "@WEBADDRESS", WEBADDRESS);
                    AddParameter(cmd, "@CONTACT", CONTACT);
                    AddParameter(cmd, "@CONTACTLABEL", CONTACTLABEL);
                    AddParameter(cmd, "@CONTACTPEX", CONTACTPEX);
                    AddParameter(cmd, "@DEPOSIT", DEPOSIT);
                    AddParameter(cmd, "@EXTRACTPW", EXTRACTPW);
                    AddParameter(cmd, "@CSMTYPE", CSMTYPE);
                    AddParameter(cmd, "@DEPOSIT_STATUS", DEPOSIT_STATUS);
                    AddParameter(cmd, "@CSMNO", CSMNO);
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                    cmd.ExecuteNonQuery();
                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("編輯客戶發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //客戶資訊
        public DataModel.CustomerData customerDataLoad(string CSMNO)
        {
            // Returned with default fields when the connection does not open or no customer
            // matches.
            DataModel.CustomerData data = new DataModel.CustomerData();
            string sqlCmds = "SELECT * FROM [CSMFILE] WHERE [SYSTEMNO]=@SYSTEMNO AND [ENTERPRISENO]=@ENTERPRISENO AND [WAREHOUSENO]=@WAREHOUSENO AND CSMNO=@CSMNO ORDER BY [CREATEDATE] DESC";
            if (DBcon.OpenConnection() == true)
            {
                SqlCeCommand cmd = new SqlCeCommand(sqlCmds, DBcon.con);
                AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                AddParameter(cmd, "@CSMNO", CSMNO);
                SqlCeDataReader reader = cmd.ExecuteReader();
                // Only the first row is copied, and because of the ORDER BY this is the newest row
                // by CREATEDATE.
                if (reader.Read())
                {
                    data.CSMNAME = reader["CSMNAME"].ToString();
                    data.CSMSHORT = reader["CSMSHORT"].ToString();
                    data.VATNO = reader["VATNO"].ToString();
                    data.CONTACTADD = reader["CONTACTADD"].ToString();
                    data.CONTACTTEL = reader["CONTACTTEL"].ToString();
                    data.FAX = reader["FAX"].ToString();
                    data.EMAILADD = reader["EMAILADD"].ToString();
                    data.WEBADDRESS = reader["WEBADDRESS"].ToString();
                    data.CONTACT = reader["CONTACT"].ToString();
                    data.CONTACTLABEL = reader["CONTACTLABEL"].ToString();
                    data.CONTACTPEX = reader["CONTACTPEX"].ToString();
                    data.DEPOSIT = reader["DEPOSIT"].ToString();
                    data.EXTRACTPW = reader["EXTRACTPW"].ToString();
                    data.CSMTYPE = reader["CSMTYPE"].ToString();
                    data.ENTERPRISENO = reader["ENTERPRISENO"].ToString();
                    data.WAREHOUSENO = reader["WAREHOUSENO"].ToString();
                    data.SYSTEMNO = reader["SYSTEMNO"].ToString();
                    data.CSMNO = reader["CSMNO"].ToString();
                }
                reader.Close();
                DBcon.CloseConnection();
            }
            return data;
        }

        //商品上架指定
        public int UpdatePRODUCTFILEIsUploadWeb(string PRODUCTSSEQ)
        {
            int stats = 0;
            // Sets IsUploadWeb to '1' and refreshes UPDATEDATE for one product. No method in this
            // class sets the flag back.
            String sqlCmd = "UPDATE [PRODUCTSFILE]  SET [IsUploadWeb] = '1',[UPDATEDATE] = GETDATE() WHERE [ENTERPRISENO] =@ENTERPRISENO AND [SYSTEMNO] =@SYSTEMNO AND [WAREHOUSENO] =@WAREHOUSENO AND [PRODUCTSSEQ] =@PRODUCTSSEQ;";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con);
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    AddParameter(cmd, "@PRODUCTSSEQ", PRODUCTSSEQ);
                    cmd.ExecuteNonQuery();
                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("商品上架發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //新增銷貨
        public int Add_SALELIFES(double TOTALNONTEX,string INVOICENO, List<string> ItemName, List<string> ItemPrice, List<string> ItemWord, List<string> ItemCount,string PAYTYPE)
        {
            int stats = 0;

            // SALES_MAXNO opens and closes DBcon itself, so it runs before this method's own
            // OpenConnection and transaction. Example: with 41 existing headers for this
            // enterprise and warehouse, the suffix is 00042, so the number is SA, then the
            // eight-digit date, then 00042.
            var SALESFORMNO = "SA" + DateTime.Now.ToString("yyyyMMdd") + SALES_MAXNO();
            // The header totals come only from TOTALNONTEX and are not summed from the line items,
            // so nothing here checks that the header and lines agree. CONFERMF is 'Y', FORMTYPE is
            // '1', and all three dates come from GETDATE().
            string sqlCmd = "INSERT INTO [SALESFILES_H] ([WZNO],[PAYTYPE],[TOTALNONTEX],[ENTERPRISENO],[TOTALINTAX],[SOURCENO],[CSMNO],[TOTALWEIGHT],[WAREHOUSENO],[DEPARTMENTID],[INVOICEDATE],[INVOICENO],[INVOICEFILENAME],[INVOICEFILER],[INVOICETYPE],[TEXTRIAL],[TOTALTAX],[EMPLNO],[PROVNAME],[PROVDTTM],[CONFERMF],[SALESDATE],[SALESMEMO],[SALESFORMNO],[FORMTYPE]) VALUES ('',@PAYTYPE,@TOTALNONTEX,@ENTERPRISENO,@TOTALINTAX,'','',0,@WAREHOUSENO,'',GETDATE(),@INVOICENO,'','','',@TEXTRIAL,@TOTALTAX,@EMPLNO,@PROVNAME,GETDATE(),'Y',GETDATE(),'',@SALESFORMNO,'1');";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    // The header and every line command are enlisted in this one transaction, so
                    // none of the rows becomes permanent until Commit.
                    SqlCeTransaction tran = DBcon.con.BeginTransaction();
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con, tran);
                    AddParameter(cmd, "@PAYTYPE", PAYTYPE);
                    AddParameter(cmd, "@TOTALNONTEX", TOTALNONTEX);
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    // Tax is a fixed 5 percent. A TOTALNONTEX of 100 gives TOTALINTAX 105 and a
                    // tax of 5, though double arithmetic can leave a tiny rounding remainder.
                    AddParameter(cmd, "@TOTALINTAX", TOTALNONTEX * 1.05);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    AddParameter(cmd, "@INVOICENO", INVOICENO);
                    // TEXTRIAL and TOTALTAX are bound to the same computed tax amount.
                    AddParameter(cmd, "@TEXTRIAL", (TOTALNONTEX * 1.05) - TOTALNONTEX);
                    AddParameter(cmd, "@TOTALTAX", (TOTALNONTEX * 1.05) - TOTALNONTEX);
                    AddParameter(cmd, "@EMPLNO", Config._ACCOUNT);
                    AddParameter(cmd, "@PROVNAME", Config._NAME);
                    AddParameter(cmd, "@SALESFORMNO", SALESFORMNO);
                    cmd.ExecuteNonQuery();
                    int count = 0;
                    // ItemPrice drives the loop, and ItemCount, ItemName and ItemWord are read at
                    // the same index. Each of those lists must have at least as many entries as
                    // ItemPrice; otherwise indexing throws, the catch runs and 0 is returned.
                    // Extra entries beyond ItemPrice's length are ignored.
                    foreach (string price in ItemPrice)
                    {
                        double priceCount = Convert.ToDouble(price) * Convert.ToDouble(ItemCount[count]);
                        // Each line stores the product name and unit text, but PRODUCTSSEQ is an
                        // empty string.
                        string sqlpidCmd = "INSERT INTO [SALESFILES_D] ([NONTAX],[ENTERPRISENO],[INTAXPRICE],[ORDERSEQ],[ORDERFOEMNO],[UNITPRICE],[PRODUCTSSEQ],[SALESMEMO],[TAXFEE],[SALESSEQ],[WEIGHT],[SALESFORMNO],[SALESQTY],[WAREHOUSENO],[PRODUCTSNAME],[UNIT1]) VALUES (@NONTAX, @ENTERPRISENO, @INTAXPRICE,'', '',@UNITPRICE,'','',@TAXFEE, @SALESSEQ, 0, @SALESFORMNO, @SALESQTY, @WAREHOUSENO,@PRODUCTSNAME,@UNIT1); ";
                        Console.WriteLine(sqlpidCmd);
                        SqlCeCommand pidCmd = new SqlCeCommand(sqlpidCmd, DBcon.con, tran);
                        AddParameter(pidCmd, "@NONTAX", priceCount);
                        AddParameter(pidCmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                        AddParameter(pidCmd, "@INTAXPRICE", priceCount * 1.05);
                        AddParameter(pidCmd, "@UNITPRICE", Convert.ToDouble(price));
                        AddParameter(pidCmd, "@TAXFEE", (priceCount * 1.05) - priceCount);
                        // Line sequence numbers start at 1 and follow list order.
                        AddParameter(pidCmd, "@SALESSEQ", (count + 1).ToString());
                        AddParameter(pidCmd, "@SALESFORMNO", SALESFORMNO);
                        AddParameter(pidCmd, "@SALESQTY", Convert.ToDouble(ItemCount[count]));
                        AddParameter(pidCmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                        AddParameter(pidCmd, "@PRODUCTSNAME", ItemName[count].ToString());
                        AddParameter(pidCmd, "@UNIT1", ItemWord[count].ToString());
                        // The header and the lines share one transaction. If an exception occurs
                        // partway through, the catch closes the connection and that rolls them back.
                        pidCmd.ExecuteNonQuery();
                        count++;
                    }
                    // Commit runs only after every line has been inserted. An empty ItemPrice list
                    // commits the header alone.
                    tran.Commit();
                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("新增銷貨發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //取得銷貨單號
        public String SALES_MAXNO()
        {
            // SN stays empty if the connection does not open, so the sales form number then has no
            // numeric suffix.
            String SN = "";
            // Counts headers for the enterprise and warehouse regardless of date or system number,
            // so the suffix keeps growing from day to day. The next number is that count plus 1.
            string sqlCmds = "SELECT COUNT(*) AS SN FROM SALESFILES_H WHERE [ENTERPRISENO]=@ENTERPRISENO AND [WAREHOUSENO]=@WAREHOUSENO";
            if (DBcon.OpenConnection() == true)
            {
                SqlCeCommand cmd = new SqlCeCommand(sqlCmds, DBcon.con);
                AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                SqlCeDataReader reader = cmd.ExecuteReader();
                // COUNT(*) always returns exactly one row, so the result of Read is not checked.
                reader.Read();
                string maxno = (Convert.ToInt32(reader["SN"]) + 1).ToString();
                // PadLeft pads to five digits but never truncates: 7 becomes 00007, while 123456
                // stays six digits.
                SN = maxno.PadLeft(5,'0');
                reader.Close();
                DBcon.CloseConnection();
            }
            return SN;
        }


        //新增列印
        public int Add_Printer(string A5_Printer, string A4_Printer,string Hot_Printer)
        {
            int stats = 0;
            // The rows for the three formats are removed first, so each format ends with exactly
            // one row once all the inserts succeed. The delete and the inserts run without a
            // transaction, so an exception after the delete leaves some or all of those formats
            // without a row.
            string sqlCmd2 = "DELETE FROM [PrintFormat] WHERE PrintFormat in ('A5','A4','Hot');";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd2, DBcon.con);
                    cmd.ExecuteNonQuery();
                    var formats = new[] { "A5", "A4","Hot" };
                    var Pname = "";
                    foreach (String s in formats)
                    {
                        // Maps each format code to its argument. The switch covers every entry of
                        // formats, so Pname always holds the current format's printer and never
                        // carries over from the previous pass.
                        switch (s)
                        {
                            case "A5":
                                {
                                    Pname = A5_Printer;
                                    break;
                                }
                            case "A4":
                                {
                                    Pname = A4_Printer;
                                    break;
                                }
                            case "Hot":
                                {
                                    Pname = Hot_Printer;
                                    break;
                                }
                        }

                        string sqlCmd = "INSERT INTO [PrintFormat] ([ActiveCode] ,[PrintFormat] ,[PrinterName] ,[UpadteDate]) VALUES ('', @PrintFormat, @PrinterName,GETDATE()); ";
                        Console.WriteLine(sqlCmd);
                        SqlCeCommand cmd2 = new SqlCeCommand(sqlCmd, DBcon.con);
                        AddParameter(cmd2, "@PrintFormat", s);
                        // A null printer name is stored as an empty string by AddParameter.
                        AddParameter(cmd2, "@PrinterName", Pname);
                        cmd2.ExecuteNonQuery();
                    }
                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("設定列印發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

        //取得印錶機名稱
        public String PrinerName(string Format)
        {
            var PrinerName = "";
            // Unlike most queries here, this one is not limited by enterprise or warehouse, so the
            // PrintFormat rows apply to the whole database.
            string sqlCmds = "SELECT * FROM [PrintFormat] WHERE [PrintFormat]=@PrintFormat";
            if (DBcon.OpenConnection() == true)
            {
                SqlCeCommand cmd = new SqlCeCommand(sqlCmds, DBcon.con);
                AddParameter(cmd, "@PrintFormat", Format);
                SqlCeDataReader reader = cmd.ExecuteReader();
                // Takes the first matching row with surrounding whitespace trimmed. The result is
                // empty if no row matches or the connection does not open.
                if (reader.Read())
                    PrinerName = reader["PrinterName"].ToString().Trim();
                reader.Close();
                DBcon.CloseConnection();
            }
            return PrinerName;
        }

        //判斷用戶是否有月結功能且金額是否可以使用
        public int MonthSaleCheck(string CSMNO , double Price)
        {
            int Status = 0;              
            // Finds the customer only by CSMNO and DEPOSIT_STATUS = 1, without the enterprise,
            // warehouse and system filters that the other customer queries use.
            string sqlCmds = "SELECT * FROM [CSMFILE] WHERE [CSMNO]=@CSMNO AND [DEPOSIT_STATUS]=1";
            if (DBcon.OpenConnection() == true)
            {
                SqlCeCommand cmd = new SqlCeCommand(sqlCmds, DBcon.con);
                AddParameter(cmd, "@CSMNO", CSMNO);
                // ExecuteScalar returns the first column of the first row, or null when no row
                // matches. Convert.ToInt32(null) is 0, so a customer without DEPOSIT_STATUS 1
                // gives Status 0.
                int num = Convert.ToInt32(cmd.ExecuteScalar());
                if (num > 0)
                {
                    // Runs the same command again, this time as a reader, to get at the DEPOSIT
                    // column of the matching row.
                    SqlCeDataReader reader = cmd.ExecuteReader();
                    reader.Read();
                    // DEPOSIT is stored as text and parsed here. An empty or non-numeric value
                    // throws FormatException, and the exception reaches the caller because this
                    // method has no try/catch.
                    double CSMDEPOS = Convert.ToDouble(reader["DEPOSIT"].ToString());
                    // Status becomes 1 only when the stored deposit covers the price. A DEPOSIT of
                    // 500 allows a Price of 300 or 500, but not 600.
                    if(CSMDEPOS >= Price)
                    {
                        Status = 1;
                    }
                    reader.Close();
                }
                DBcon.CloseConnection();
            }
            return Status;
        }

        //新增代收配項
        public int AddInsteadPrice(string IpmType, string IpmDate, double Cash, string ChequeNumber, double ChequePrice, string Note, string CSMNO , string Phone)
        {
            int stats = 0;
            // CreateDate comes from the database clock. Every new row starts with IsDel = 0 and is
            // tied to the current system, enterprise and warehouse numbers.
            string sqlCmd = "INSERT INTO [InsteadPrice] ([IpmType],[IpmDate],[Cash],[ChequeNumber],[ChequePrice],[Note],[CSMNO],[Phone],[CreateDate],[IsDel],[SYSTEMNO],[ENTERPRISENO],[WAREHOUSENO]) VALUES (@IpmType,GETDATE(),@Cash,@ChequeNumber,@ChequePrice,@Note,@CSMNO,@Phone,GETDATE(),0,@SYSTEMNO,@ENTERPRISENO,@WAREHOUSENO);";
            try
            {
                if (DBcon.OpenConnection() == true)
                {
                    SqlCeCommand cmd = new SqlCeCommand(sqlCmd, DBcon.con);
                    AddParameter(cmd, "@IpmType", IpmType);
                    AddParameter(cmd, "@Cash", Cash);
                    AddParameter(cmd, "@ChequeNumber", ChequeNumber);
                    AddParameter(cmd, "@ChequePrice", ChequePrice);
                    AddParameter(cmd, "@Note", Note);
                    AddParameter(cmd, "@CSMNO", CSMNO);
                    AddParameter(cmd, "@Phone", Phone);
                    AddParameter(cmd, "@SYSTEMNO", Config._systemno);
                    AddParameter(cmd, "@ENTERPRISENO", Config._ENTERPRISENO);
                    AddParameter(cmd, "@WAREHOUSENO", Config._WAREHOUSENO);
                    cmd.ExecuteNonQuery();
                    DBcon.CloseConnection();
                }
                stats = 1;
            }
            catch (Exception ex)
            {
                DBcon.CloseConnection();
                MessageBox.Show("代收支新增發生錯誤!!");
                Console.WriteLine(ex.Message);
            }
            return stats;
        }

    }

}
