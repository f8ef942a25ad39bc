/*
 * Exercises DBHelp against a TdsServer started on a free loopback port. SqlServerFixture starts
 * one server for the DBHelpTests class, loads schema.sql through DBHelp itself, and hands out the
 * connection string, so every fact in that class shares one database. Each fact writes rows under
 * its own CarNo prefix (ENQ-, SCA-, SET-, RDR-) so that counts and lookups do not depend on the
 * order the facts run in. DBHelpLocalTests needs no server: it covers the static Base64 helpers,
 * the skin path and config.ini reading, where it swaps the static DBHelp.configfile and restores
 * it in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DBDLL;
using Stubs.SqlServer;
using Xunit;

namespace Tests
{
    /// <summary>The SQL Server stand-in on a free port, with the shipped schema loaded through DBHelp.</summary>
    public sealed class SqlServerFixture : IDisposable
    {
        /// <summary>
        /// Kept so that Dispose can stop the server once xUnit has run every test in the class.
        /// </summary>
        public readonly TdsServer Server;
        public readonly string ConnStr;

        public SqlServerFixture()
        {
            Server = Start(out ConnStr);
            // The schema goes through the code under test, so if ExeNonQuery fails here every
            // DBHelpTests fact fails with it.
            new DBHelp(ConnStr).ExeNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        }

        /// <summary>
        /// Port 0 lets the server take any free port, which is read back from Port. The caller owns
        /// the returned server and must dispose it, and no schema has been loaded into it.
        /// </summary>
        public static TdsServer Start(out string connStr)
        {
            var server = new TdsServer(0, Path.GetTempFileName());
            connStr = "Data Source=127.0.0.1," + server.Port + ";User ID=sa;Password=sa";
            return server;
        }

        public void Dispose() => Server.Dispose();
    }

    public class DBHelpTests : IClassFixture<SqlServerFixture>
    {
        readonly DBHelp db;
        readonly string connStr;

        public DBHelpTests(SqlServerFixture fixture)
        {
            connStr = fixture.ConnStr;
            // xUnit builds a new test class instance for each fact, so each fact gets its own
            // DBHelp object, but they all share the fixture's database.
            db = new DBHelp(connStr);
        }

        [Fact]
        public void CheckConnAnswersWhetherTheServerIsThere()
        {
            Assert.True(db.checkConn());
            // Releases the connection that checkConn leaves open, so it does not carry over into
            // the next check.
            db.closeConn();
            // Binding port 0 and then stopping leaves a port that nothing listens on, so the
            // connect is refused. The 2-second Connect Timeout bounds the wait.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Assert.False(new DBHelp("Data Source=127.0.0.1," + port + ";User ID=sa;Password=sa;Connect Timeout=2").checkConn());
        }

        [Fact]
        public void IsDBConnProbesCarinfo()
        {
            Assert.True(db.IsDBConn());
            string bare;
            // A second server with no schema answers connections but has no carinfo table, so
            // IsDBConn returns false.
            using (SqlServerFixture.Start(out bare))
                Assert.False(new DBHelp(bare).IsDBConn());
        }

        [Fact]
        public void ExeNonQueryGivesRowsChangedAndZeroOnFailure()
        {
            // The multi-row insert reports 2, and the update matches both of those rows through
            // the ENQ-% prefix.
            Assert.Equal(2, db.ExeNonQuery("insert into carinfo values ('ENQ-1', 'c1'), ('ENQ-2', 'c2')"));
            Assert.Equal(2, db.ExeNonQuery("update carinfo set CardNo = 'x' where CarNo like 'ENQ-%'"));
            Assert.Equal(0, db.ExeNonQuery("insert into nosuchtable values (1)"));
        }

        [Fact]
        public void ExecuteNoneQueryBindsParametersOnItsOwnOrTheCallersConnection()
        {
            Assert.Equal(1, db.ExecuteNoneQuery("insert into carinfo(CarNo, CardNo) values(@car, @card)", CommandType.Text,
                new SqlParameter("@car", "粤B-ENQ1"), new SqlParameter("@card", 42)));
            using (var conn = new SqlConnection(connStr))
            {
                conn.Open();
                Assert.Equal(1, db.ExecuteNoneQuery("update carinfo set CardNo = @card where CarNo = @car", conn, CommandType.Text,
                    new SqlParameter("@car", "粤B-ENQ1"), new SqlParameter("@card", "43")));
                // The overload that takes the caller's connection must leave it open, because the
                // caller still owns it.
                Assert.Equal(ConnectionState.Open, conn.State);
            }
            Assert.Equal("43", db.GetFrist("select CardNo from carinfo where CarNo = '粤B-ENQ1'"));
            Assert.Throws<SqlException>(() => db.ExecuteNoneQuery("insert into nosuchtable values(@v)", CommandType.Text, new SqlParameter("@v", 1)));
        }

        [Fact]
        public void ScalarsGiveNullForNoRowAndDBNullForANullField()
        {
            // These lines separate three outcomes: no matching row gives null, a row whose field
            // is null gives DBNull.Value, and SQL that fails in GetFrist also gives null.
            db.ExeNonQuery("insert into carinfo(CarNo, CardNo) values('SCA-1', null)");
            Assert.Equal("SCA-1", db.GetFrist("select CarNo from carinfo where CarNo = 'SCA-1'"));
            Assert.Null(db.GetFrist("select CarNo from carinfo where CarNo = 'none'"));
            Assert.Null(db.GetFrist("select * from nosuchtable"));
            Assert.Equal(DBNull.Value, db.GetScalar("select CardNo from carinfo where CarNo = @car", CommandType.Text, new SqlParameter("@car", "SCA-1")));
            Assert.Null(db.GetScalar("select CardNo from carinfo where CarNo = @car", CommandType.Text, new SqlParameter("@car", "none")));
            // count(*) over the single SCA-1 row yields the int 1.
            Assert.Equal(1, db.GetProcFrist("select count(*) from carinfo where CarNo = @car", CommandType.Text, new SqlParameter("@car", "SCA-1")));
            // The schema has no up_GetCar, so the stored-procedure call raises a SqlException,
            // whose Number is then checked.
            var e = Assert.Throws<SqlException>(() => db.GetProcFrist("up_GetCar", CommandType.StoredProcedure, new SqlParameter("@car", "SCA-1")));
            Assert.Equal(2812, e.Number);
        }

        [Fact]
        public void GetDataSetFillsATablePerResultAndGivesNullOnBadSql()
        {
            db.ExeNonQuery("insert into carinfo values ('SET-1', 'c1')");
            // The two statements produce two result sets, and GetDataSet fills one table for each,
            // in order.
            DataSet data = db.GetDataSet("select CarNo, CardNo from carinfo where CarNo = 'SET-1'; select 1.5 as Fee, 7 as N");
            Assert.Equal("c1", data.Tables[0].Rows[0]["CardNo"]);
            Assert.Equal(1.5, data.Tables[1].Rows[0]["Fee"]);
            Assert.Equal(7, data.Tables[1].Rows[0]["N"]);
            Assert.Null(db.GetDataSet("select * from nosuchtable"));
        }

        [Fact]
        public void InsertLogWritesTheRowAndANullOperatorAsEmpty()
        {
            // The null operator is stored as an empty string, which the lookup below reads back as
            // "".
            Assert.True(db.InsertLog(null, "开闸 InsertLog"));
            Assert.Equal("", db.GetFrist("select Operator from LogTable where LogEvent = '开闸 InsertLog'"));
        }

        [Fact]
        public void GetReaderReadsOnTheConnectionCheckConnLeavesOpen()
        {
            db.ExeNonQuery("insert into carinfo values ('RDR-1', 'r1'), ('RDR-2', 'r2'), ('XXX-3', 'r3')");
            // A second checkConn on an already open connection still returns true. getReader then
            // runs on the connection checkConn opened.
            Assert.True(db.checkConn());
            Assert.True(db.checkConn());
            // The like pattern leaves out XXX-3, and order by makes r1 come before r2.
            using (SqlDataReader reader = db.getReader("select CardNo from carinfo where CarNo like @p order by CarNo", CommandType.Text, new SqlParameter("@p", "RDR-%")))
            {
                Assert.True(reader.Read());
                Assert.Equal("r1", reader.GetString(0));
                Assert.True(reader.Read());
                Assert.Equal("r2", reader.GetString(0));
                Assert.False(reader.Read());
            }
            db.closeConn();
            // After closeConn, getReader has no open connection and throws
            // InvalidOperationException, even with an empty parameter array.
            Assert.Throws<InvalidOperationException>(() => db.getReader("select 1", CommandType.Text, new SqlParameter[0]));
        }
    }

    public class DBHelpLocalTests
    {
        [Fact]
        public void Base64RoundTripsAndRejectsWhatIsNotBase64()
        {
            // The round trip keeps non-ASCII text intact, "admin" has a fixed encoding, and input
            // that is not Base64 throws FormatException.
            Assert.Equal("粤B12345 开闸", DBHelp.DecodeBase64(DBHelp.EncodeBase64("粤B12345 开闸")));
            Assert.Equal("YWRtaW4=", DBHelp.EncodeBase64("admin"));
            Assert.Throws<FormatException>(() => DBHelp.DecodeBase64("not base64!"));
        }

        [Fact]
        public void SkinPathIsUnderTheBaseDirectory()
        {
            // The path is built by plain concatenation with a backslash. Constructing DBHelp with
            // "" needs no connection.
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + "skin\\MacOS.ssk", new DBHelp("").getSkinPath());
        }

        [Fact]
        public void SettingsComeFromTheAppSettingsSectionOfConfigIni()
        {
            // The test host's base directory has no trailing separator, so the shipped file is named here.
            string before = DBHelp.configfile, file = Path.GetTempFileName();
            // configfile is static and shared across tests, so the original value saved above is
            // restored in finally.
            try
            {
                DBHelp.configfile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
                Assert.Equal("SQL", DBHelp.GetAppSettingsKeyValue("DBType"));
                // Matching of the section name ignores case and surrounding spaces. Keys match
                // without regard to case, and whitespace around keys and values is trimmed. Port
                // under [other] is ignored, so "PORT" yields "1433".
                File.WriteAllText(file, "[other]\nPort=1\n[ APPSETTINGS ]\n  port  =  1433 \nEmpty=\n");
                DBHelp.configfile = file;
                Assert.Equal("1433", DBHelp.GetAppSettingsKeyValue("PORT"));
                // An empty value, a missing key and a missing file all yield "".
                Assert.Equal("", DBHelp.GetAppSettingsKeyValue("Empty"));
                Assert.Equal("", DBHelp.GetAppSettingsKeyValue("Missing"));
                DBHelp.configfile = file + ".missing";
                Assert.Equal("", DBHelp.GetAppSettingsKeyValue("Port"));
            }
            finally
            {
                DBHelp.configfile = before;
            }
        }
    }
}
