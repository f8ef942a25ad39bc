using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using AxGq_Video;
using DBDLL;
using Stubs.GqVideo;
using Stubs.SqlServer;

// What a car-park program does with the three libraries, on the stand-ins under stubs/.
// Input: the device readings in feed.txt beside the program, or in the file named first.
class Example
{
    static void Main(string[] args)
    {
        // Blank lines and lines starting with # are dropped, and the rest are split on single
        // spaces, so two spaces in a row give an empty field; for example "in 0 A12345 1 2"
        // becomes {in, 0, A12345, 1, 2}.
        string[][] feed = File.ReadAllLines(args.Length > 0 ? args[0] : AppDomain.CurrentDomain.BaseDirectory + "feed.txt")
            .Where(line => line.Trim() != "" && !line.StartsWith("#")).Select(line => line.Split(' ')).ToArray();
        // The plate is the third field of each in line; both halves read plates[0], so the feed
        // needs at least one in line.
        string[] plates = feed.Where(f => f[0] == "in").Select(f => f[2]).ToArray();
        Database(plates);
        Video(feed, plates);
    }

    static void Database(string[] plates)
    {
        // Port 0 lets the listener choose a free port, read back through server.Port. The temp
        // file starts empty, so schema.sql must create every table. Leaving the using block
        // disposes the server, which closes its listener and connections.
        using (var server = new TdsServer(0, Path.GetTempFileName()))
        {
            Console.WriteLine("== DBDLL, on the SQL Server stand-in at 127.0.0.1," + server.Port);
            Console.WriteLine("DBType in config.ini: " + DBHelp.GetAppSettingsKeyValue("DBType"));
            var db = new DBHelp("Data Source=127.0.0.1," + server.Port + ";User ID=sa;Password=sa");
            db.ExeNonQuery(File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "schema.sql"));
            Console.WriteLine("checkConn: " + db.checkConn());
            Console.WriteLine("IsDBConn: " + db.IsDBConn());
            foreach (string plate in plates)
                Console.WriteLine("ExecuteNoneQuery, insert " + plate + ": " + db.ExecuteNoneQuery(
                    "insert into carinfo(CarNo) values(@CarNo)", CommandType.Text, new SqlParameter("@CarNo", plate)));
            // The getReader query below filters on CardNo = '', so it lists the cars this update
            // touched plus any that already had a blank card.
            Console.WriteLine("ExeNonQuery, give every car a blank card: " + db.ExeNonQuery("update carinfo set CardNo = '' where CardNo is null"));
            Console.WriteLine("GetFrist, cars: " + db.GetFrist("select count(*) from carinfo"));
            // The plate is passed as a parameter rather than pasted into the SQL, so it reaches
            // the server as an RPC value.
            Console.WriteLine("GetScalar, " + plates[0] + " known: " + db.GetScalar(
                "select count(*) from carinfo where CarNo = @CarNo", CommandType.Text, new SqlParameter("@CarNo", plates[0])));
            using (SqlDataReader reader = db.getReader("select CarNo from carinfo where CardNo = @CardNo order by CarNo", CommandType.Text, new SqlParameter("@CardNo", "")))
                while (reader.Read())
                    Console.WriteLine("getReader: " + reader.GetString(0));
            db.closeConn();
            Console.WriteLine("GetDataSet, rows: " + db.GetDataSet("select * from carinfo").Tables[0].Rows.Count);
            Console.WriteLine("InsertLog: " + db.InsertLog("admin", "开闸 " + plates[0]) + ", log rows: " + db.GetFrist("select count(*) from LogTable"));
            Console.WriteLine("getSkinPath: " + db.getSkinPath());
            string coded = DBHelp.EncodeBase64(plates[0]);
            Console.WriteLine("EncodeBase64: " + coded + ", DecodeBase64: " + DBHelp.DecodeBase64(coded));
        }
    }

    static void Video(string[][] feed, string[] plates)
    {
        Console.WriteLine("== AxGqVideo, on the GqVideo control stand-in");
        var control = new GqVideoStandIn { OpenTime = 5 };
        var video = new AxGqVideo();
        GqVideoHost.Attach(video, control);
        video.OnInNo += (sender, e) => Console.WriteLine("OnInNo: channel " + e.uChnId + ", plate " + e.strNo + ", colour " + e.nColor + ", type " + e.nType);
        video.OnOutNo += (sender, e) => Console.WriteLine("OnOutNo: channel " + e.uChnId + ", plate " + e.strNo + ", colour " + e.nColor + ", type " + e.nType);
        video.SerialRead += (sender, e) => Console.WriteLine("SerialRead: reader " + e.serNo + ", card " + e.strCardNo);
        // Rewrites the key the device reports, so 97 ('a') becomes 65 ('A'). The key lines in the
        // loop below print what control.KeyPress returns after the handlers have run.
        video.OnKeyPress += (sender, e) => e.key = (short)char.ToUpper((char)e.key);

        Console.WriteLine("VideoIni: " + video.VideoIni("127.0.0.1", "127.0.0.1", "", ""));
        Console.WriteLine("ModifyBus " + plates[0] + ": " + video.ModifyBus(1, plates[0], "2027-12-31", true));
        Console.WriteLine("LedDisplay: " + video.LedDisplay(1, plates[0], "欢迎光临", "", "", 1, 2, 0, 0));
        // Counts one opening of gate 1 and, with OpenTime 5, keeps it open until five seconds from
        // now.
        Console.WriteLine("OpenDelay: " + video.OpenDelay(1));
        string picture = Path.Combine(Path.GetTempPath(), "channel0.jpg");
        Console.WriteLine("SavePicture " + picture + ": " + video.SavePicture(0, picture));
        // Only the first 4 bytes of OPEN are kept, so the summary shows 4F-50-45-4E.
        Console.WriteLine("Send485: " + video.Send485(1, "OPEN", 4));

        // Each feed line becomes one device input. In and out lines take channel, plate, colour
        // and type as bytes; card lines take a reader and a card number; key lines take a key
        // code. Lines with any other first word are skipped. An in line also leaves its plate
        // waiting on its channel.
        foreach (string[] f in feed)
        {
            if (f[0] == "in")
                control.PlateIn(byte.Parse(f[1]), f[2], byte.Parse(f[3]), byte.Parse(f[4]));
            else if (f[0] == "out")
                control.PlateOut(byte.Parse(f[1]), f[2], byte.Parse(f[3]), byte.Parse(f[4]));
            else if (f[0] == "card")
                control.CardRead(byte.Parse(f[1]), f[2]);
            else if (f[0] == "key")
                Console.WriteLine("OnKeyPress: key " + f[1] + " comes back as " + control.KeyPress(short.Parse(f[1])));
        }

        // Reads the key-1 entries that ModifyBus, LedDisplay, OpenDelay and Send485 set above;
        // without those calls these indexers would throw KeyNotFoundException.
        Console.WriteLine("The control holds: waiting plates " + string.Join(", ", control.WaitingPlates.Select(p => p.Key + "=" + p.Value))
            + "; whitelist " + string.Join(", ", control.Buses[1].Keys) + "; LED " + string.Join("/", control.Leds[1].Lines)
            + "; gate 1 opened " + control.GateOpenings[1] + " time(s); 485 sent " + BitConverter.ToString(control.Sent485[1][0]));
    }
}
