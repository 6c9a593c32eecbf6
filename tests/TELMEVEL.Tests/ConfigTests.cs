/*
 * Tests Config's first-run setup, its two login paths and its list loaders, each on a fresh
 * database. They check the return values and also the static session fields that a successful
 * login fills.
 */
using System.Data;
using Xunit;

namespace TELMEVEL.Tests
{
    public class ConfigTests : DatabaseTest
    {
        [Fact]
        public void FirstRunSetupStoresEnterpriseAndSuperUser()
        {
            Config config = new Config();
            // The built database holds no enterprise, so the count goes from 0 to 1 only through
            // SetUpAndLogIn.
            Assert.Equal(0, config.ENTERPRISE_Total());
            SetUpAndLogIn();
            Assert.Equal(1, config.ENTERPRISE_Total());
            Assert.Equal(Future, config.EXPIRYDATE_Show());
            Assert.Equal("Shop", config.ENTER_Load().Rows[0]["ENTERPRISENAME"]);
            var super = config.SuperSystemInfoDataLoad();
            Assert.Equal("amy", super.ACCOUNT);
            Assert.Equal("E001", super.ENTERPRISENO);
        }

        [Fact]
        public void StoreLoginNeedsRightPasswordAndActiveUser()
        {
            SetUpAndLogIn();
            Assert.Equal("E001", Config._ENTERPRISENO);
            Assert.Equal("A01", Config._WAREHOUSENO);
            Assert.Equal("Shop", Config._WAREHOUSENAME);
            Assert.Equal("Amy", Config._NAME);
            Assert.Equal("amy", Config._ACCOUNT);

            Config config = new Config();
            // A correct password is not enough on its own. sam has the same password as amy but
            // different flags and dates, and is still refused, so login also checks stored user
            // state.
            Assert.Equal(0, config.LocalLogin("amy", "wrong"));
            config.InsertWebPOSUSER("E001", Future, "Sam", "", "", "A01", 1, "pw", "sam", "", "1", "1", "");
            Assert.Equal(0, config.LocalLogin("sam", "pw"));
        }

        [Fact]
        public void BackOfficeLoginLetsOnlySuperUserIntoOtherStores()
        {
            SetUpAndLogIn();
            Config config = new Config();
            config.RegistWAREHOUSE("E001", "B01", "Branch", "Main St 1", "Ann", "02-1234", "12345678", Future);
            config.InsertWebPOSUSER("E001", Future, "Bob", "", "", "A01", 0, "pw", "bob", "", "1", "1", "");
            // Clearing SUPERUSER in the table makes bob a plain user. The branch login below must
            // then refuse him, while his own store A01 still lets him in.
            Query("UPDATE [POSUSER] SET [SUPERUSER]=0 WHERE [ACCOUNT]='bob'");

            // A successful back-office login switches the session fields to the chosen store. That
            // includes the VAT number given to RegistWAREHOUSE above.
            Assert.True(config.WAREHOUSE_LocalLogin("amy", "pw", "B01") > 0);
            Assert.Equal("B01", Config._WAREHOUSENO);
            Assert.Equal("Branch", Config._WAREHOUSENAME);
            Assert.Equal("12345678", Config._VATNO);
            Assert.Equal(0, config.WAREHOUSE_LocalLogin("bob", "pw", "B01"));
            Assert.True(config.WAREHOUSE_LocalLogin("bob", "pw", "A01") > 0);

            DataTable stores = config.WAREHOUSEItem_Load();
            // The store list holds both stores plus an extra "New" entry, in this order.
            Assert.Equal(new[] { "A01", "B01", "New" }, Column(stores, "WAREHOUSENO"));
        }

        [Fact]
        public void CategoryListsFollowSortAndSearchStartsWithAllProducts()
        {
            SetUpAndLogIn();
            var sql = new Model.SQL_Action();
            // The sort value decides the order: Food with 1 comes before Drinks with 2. The search
            // list puts its all-products entry ahead of both.
            sql.AddPRODUCTSTYPE("Drinks", 2);
            sql.AddPRODUCTSTYPE("Food", 1);
            Assert.Equal(new[] { "Food", "Drinks" }, Column(new Config().CatalogItem_Load(), "CATEGORY_NAME"));
            Assert.Equal(new[] { "全部貨品", "Food", "Drinks" }, Column(new Config().SearchCatalogItem_Load(), "CATEGORY_NAME"));
        }

        /// <summary>
        /// Reads one column of every row as text, in row order, so list order can be compared as an
        /// array.
        /// </summary>
        static string[] Column(DataTable table, string name)
        {
            string[] values = new string[table.Rows.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = table.Rows[i][name].ToString();
            return values;
        }
    }
}
