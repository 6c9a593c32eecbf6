/*
 * Tests SQL_Action's writes and loads on a fresh database. The constructor has already run
 * first-run setup and logged amy into store A01 of E001, so each write carries that enterprise,
 * store and account. Helpers add one customer and make a two-line sale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELMEVEL.Model;
using Xunit;

namespace TELMEVEL.Tests
{
    public class SqlActionTests : DatabaseTest
    {
        readonly SQL_Action sql;

        public SqlActionTests()
        {
            SetUpAndLogIn();
            sql = new SQL_Action();
        }

        [Fact]
        public void ProductsAreAddedUpdatedEditedAndMarkedForTheWeb()
        {
            // Start and end carry times of day, but the stored promotion dates come back as
            // date-only text.
            DateTime start = new DateTime(2027, 3, 1, 9, 30, 0), end = new DateTime(2027, 3, 31, 18, 0, 0);
            Assert.Equal(1, sql.AddPRODUCTFILE("P001", "Tea", "A1", 30, "cup", "0", "hot", "note", "p1.png", null, null, null, null, start, end));
            var product = sql.productDataLoad("P001");
            Assert.Equal("Tea", product.PRODUCTSNAME);
            Assert.Equal(30, product.PRICE1E);
            Assert.Equal("p1.png", product.PIC1);
            Assert.Equal("2027-03-01", product.PreferentialStart);
            Assert.Equal("2027-03-31", product.PreferentialEnd);

            Assert.Equal(1, sql.UpdatePRODUCTFILE("P001", "Green Tea", "A2", 35, "cup", "0", "hot", "note", "p2.png", "", "", "", ""));
            product = sql.productDataLoad("P001");
            Assert.Equal("Green Tea", product.PRODUCTSNAME);
            Assert.Equal(35, product.PRICE1E);
            Assert.Equal("A2", product.CATEGORY_NO);

            // A product with the same number in store B01 shows that EditPRODUCTFILE changes only
            // the logged-in store's row, with a count of 1.
            Query("INSERT INTO [PRODUCTSFILE] ([PRODUCTSSEQ],[PRODUCTSNAME],[ENTERPRISENO],[WAREHOUSENO],[SYSTEMNO]) VALUES ('P001','Other','E001','B01','ST0004')");
            Assert.Equal(1, sql.EditPRODUCTFILE("P001", "Milk Tea", "A2", 40, "cup", "0", "", "", "m1.png", "m2.png", "", "", "", start.AddMonths(1), end.AddMonths(1)));
            product = sql.productDataLoad("P001");
            Assert.Equal("Milk Tea", product.PRODUCTSNAME);
            Assert.Equal("m2.png", product.PIC2);
            // AddMonths moves 2027-03-01 to 2027-04-01 and clamps 2027-03-31 to 2027-04-30, the
            // last day of April.
            Assert.Equal("2027-04-01", product.PreferentialStart);
            Assert.Equal("2027-04-30", product.PreferentialEnd);
            Assert.Equal("Other", Query("SELECT [PRODUCTSNAME] FROM [PRODUCTSFILE] WHERE [WAREHOUSENO]='B01'").Rows[0][0]);

            Assert.Equal(1, sql.UpdatePRODUCTFILEIsUploadWeb("P001"));
            // The upload flag reads back as boolean true on the A01 row.
            Assert.Equal(true, Query("SELECT [IsUploadWeb] FROM [PRODUCTSFILE] WHERE [WAREHOUSENO]='A01'").Rows[0][0]);
        }

        [Fact]
        public void LoadsOfMissingRowsGiveEmptyValues()
        {
            // A missing product or customer gives an object whose fields are null, not a null
            // object. A missing printer format gives an empty string.
            Assert.Null(sql.productDataLoad("P404").PRODUCTSNAME);
            Assert.Null(sql.customerDataLoad("404").CSMNAME);
            Assert.Equal("", sql.PrinerName("A5"));
        }

        [Fact]
        public void CustomersAreAddedLoadedAndEdited()
        {
            // AddCustomer generates the customer number, so the helper reads it back from the
            // table. The deposit goes in and comes out as text.
            string csmno = AddCustomer("500", 1);
            var customer = sql.customerDataLoad(csmno);
            Assert.Equal("Lee", customer.CSMNAME);
            Assert.Equal("500", customer.DEPOSIT);
            Assert.Equal("A01", customer.WAREHOUSENO);

            // csmno picks the row to edit. The final integer is the same credit flag that
            // AddCustomer takes as depositStatus.
            Assert.Equal(1, sql.EditCustomer("Lee Ltd", "Lee", "", "", "0933", "", "", "", "", "", "", "800", "", "1", csmno, 1));
            customer = sql.customerDataLoad(csmno);
            Assert.Equal("Lee Ltd", customer.CSMNAME);
            Assert.Equal("0933", customer.CONTACTTEL);
            Assert.Equal("800", customer.DEPOSIT);
        }

        [Fact]
        public void MonthlyCreditNeedsDepositCoveringPriceAndCreditEnabled()
        {
            string csmno = AddCustomer("500", 1);
            // The deposit must cover the price: with 500 on deposit, a price of 500 gives 1 and
            // 500.01 gives 0.
            Assert.Equal(1, sql.MonthSaleCheck(csmno, 500));
            Assert.Equal(0, sql.MonthSaleCheck(csmno, 500.01));

            // A final argument of 0 turns monthly credit off, so even 100 against a 500 deposit
            // gives 0.
            sql.EditCustomer("Lee", "Lee", "", "", "", "", "", "", "", "", "", "500", "", "1", csmno, 0);
            Assert.Equal(0, sql.MonthSaleCheck(csmno, 100));
        }

        [Fact]
        public void SaleWritesHeaderAndLinesWithNumberTotalsAndTax()
        {
            // Both sales are numbered SA plus today's date plus a five-digit counter. The first
            // gets 00001, so the second's number is known in advance.
            Sell();
            Assert.Equal(1, Sell());
            string formNo = "SA" + DateTime.Now.ToString("yyyyMMdd") + "00002";

            DataTable header = Query("SELECT * FROM [SALESFILES_H] WHERE [SALESFORMNO]='" + formNo + "'");
            Assert.Single(header.Rows);
            // The header uses the 100 passed in: 100 plus 5 tax gives 105. Tea's line is 12.5 × 4
            // = 50 before tax, 2.5 tax and 52.5 with tax, also 5%.
            Assert.Equal(105, (double)header.Rows[0]["TOTALINTAX"], 6);
            Assert.Equal(5, (double)header.Rows[0]["TOTALTAX"], 6);
            // EMPLNO takes the logged-in account, amy.
            Assert.Equal("amy", header.Rows[0]["EMPLNO"]);

            DataTable lines = Query("SELECT * FROM [SALESFILES_D] WHERE [SALESFORMNO]='" + formNo + "' ORDER BY [SALESSEQ]");
            Assert.Equal(2, lines.Rows.Count);
            // SALESSEQ is text, numbered "1", "2" in the order of the lists passed in.
            Assert.Equal("1", lines.Rows[0]["SALESSEQ"]);
            Assert.Equal(50, (double)lines.Rows[0]["NONTAX"], 6);
            Assert.Equal(52.5, (double)lines.Rows[0]["INTAXPRICE"], 6);
            Assert.Equal(2.5, (double)lines.Rows[0]["TAXFEE"], 6);
            Assert.Equal("Cake", lines.Rows[1]["PRODUCTSNAME"]);
            Assert.Equal(30, (double)lines.Rows[1]["NONTAX"], 6);
        }

        [Fact]
        public void SaleWithABadLineStoresNothingAndTheNextSaleGoesThrough()
        {
            int stats = 1;
            // "one" as the cake count makes a line fail. That shows one message box, returns 0 and
            // stores neither the header nor any line, so one bad line undoes the whole sale.
            Assert.Equal(1, Answering(() => stats = Sell("one")));
            Assert.Equal(0, stats);
            Assert.Empty(Query("SELECT * FROM [SALESFILES_H]").Rows);
            Assert.Empty(Query("SELECT * FROM [SALESFILES_D]").Rows);

            // The following good sale still stores its header and both lines, so the failure does
            // not block later sales.
            Assert.Equal(1, Sell());
            Assert.Equal(2, Query("SELECT * FROM [SALESFILES_D]").Rows.Count);
        }

        [Fact]
        public void PrintersAreStoredPerFormatAndReplacedOnSave()
        {
            // Add_Printer takes the A5, A4 and Hot printers in that order, and PrinerName looks
            // each one up by its format key.
            sql.Add_Printer("P5", "P4", "PH");
            Assert.Equal("P5", sql.PrinerName("A5"));
            Assert.Equal("P4", sql.PrinerName("A4"));
            Assert.Equal("PH", sql.PrinerName("Hot"));

            // Saving again replaces the rows instead of adding to them, so there are still three.
            sql.Add_Printer("Q5", "Q4", "QH");
            Assert.Equal("Q4", sql.PrinerName("A4"));
            Assert.Equal(3, Query("SELECT * FROM [PrintFormat]").Rows.Count);
        }

        [Fact]
        public void DeviceInfoAndCollectionsAreStoredForTheLoggedInStore()
        {
            // EditDeviceInfo writes to the logged-in store's WAREHOUSE row: the first argument
            // goes to DESCIP and the last to DEVICE4.
            Assert.Equal(1, sql.EditDeviceInfo("Front", "d1", "d2", "d3", "d4"));
            DataRow store = Query("SELECT * FROM [WAREHOUSE] WHERE [WAREHOUSENO]='A01'").Rows[0];
            Assert.Equal("Front", store["DESCIP"]);
            Assert.Equal("d4", store["DEVICE4"]);

            // AddInsteadPrice stamps the row with the session's enterprise and store, and Cash
            // reads back as the double 100.0.
            Assert.Equal(1, sql.AddInsteadPrice("1", "", 100, "CH1", 50, "rent", "C1", "0912"));
            DataRow row = Query("SELECT * FROM [InsteadPrice]").Rows[0];
            Assert.Equal(100.0, row["Cash"]);
            Assert.Equal("CH1", row["ChequeNumber"]);
            Assert.Equal("E001", row["ENTERPRISENO"]);
            Assert.Equal("A01", row["WAREHOUSENO"]);
        }

        /// <summary>
        /// Reading Rows[0] holds only while CSMFILE has this single customer.
        /// </summary>
        string AddCustomer(string deposit, int depositStatus)
        {
            Assert.Equal(1, sql.AddCustomer("Lee", "Lee", "", "", "0912", "", "", "", "", "", "", deposit, "", "1", depositStatus));
            return Query("SELECT [CSMNO] FROM [CSMFILE]").Rows[0][0].ToString();
        }

        /// <summary>
        /// Sells 4 teas at 12.5 and cakeCount cakes at 30, for a total of 100. Quantities go in as
        /// text, so a non-number can make a line fail.
        /// </summary>
        int Sell(string cakeCount = "1")
        {
            return sql.Add_SALELIFES(100, "INV1", new List<string> { "Tea", "Cake" }, new List<string> { "12.5", "30" },
                new List<string> { "cup", "pc" }, new List<string> { "4", cakeCount }, "cash");
        }
    }
}
