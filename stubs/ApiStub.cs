// Stand-in for the two outside services of AAMon, for runs and tests on this machine: the game
// API (Settings ApiUrl: ?op=aamon/version and ?op=aamon/aa/get) and the QR image service
// (Settings VeventUrl: a PNG QR code of the text it is given). Its characters and the version it
// reports come from a data file (characters.txt); the skill times are computed at each request
// from the stand-in's start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using QRCoder;

namespace ApiStub
{
    public class ApiStub
    {
        /// <summary>
        /// The address that AAMon's default ApiUrl and VeventUrl settings name.
        /// </summary>
        public const string Prefix = "http://127.0.0.1:8765/";

        private readonly HttpListener listener = new HttpListener();
        private readonly DateTime started = DateTime.UtcNow;
        private string version;
        /// <summary>
        /// Character lines (character;dimension;char_id;charkey;nickname;current_skill_id), each
        /// followed by its skill lines (skill;id;name;rank;duration;end).
        /// </summary>
        private readonly List<List<string[]>> characters = new List<List<string[]>>();

        public static void Main(string[] args)
        {
            var stub = new ApiStub(args.Length > 0 ? args[0] : "characters.txt");
            Console.WriteLine("ApiStub listening on " + Prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public ApiStub(string dataFile)
        {
            foreach (var line in File.ReadAllLines(dataFile))
            {
                var f = line.Split(';');
                if (f[0] == "version") version = f[1];
                else if (f[0] == "character") characters.Add(new List<string[]> { f });
                else if (f[0] == "skill") characters[characters.Count - 1].Add(f);
            }

            listener.Prefixes.Add(Prefix);
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }

                byte[] body;
                var query = context.Request.QueryString;
                if (context.Request.Url.AbsolutePath == "/chart")
                {
                    context.Response.ContentType = "image/png";
                    body = qrCode(query["chl"] ?? "", query["chs"]);
                }
                else
                {
                    context.Response.ContentType = "text/xml";
                    body = Encoding.UTF8.GetBytes(apiAnswer(query["op"], query["dimension"], query["char_id"], query["charkey"]).ToString());
                }
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private XElement apiAnswer(string op, string dimension, string char_id, string charkey)
        {
            if (op == "aamon/version")
            {
                return new XElement("response", new XElement("status", 1), new XElement("windows", version));
            }

            foreach (var character in characters)
            {
                var c = character[0];
                if (op == "aamon/aa/get" && c[1] == dimension && c[2] == char_id && c[3] == charkey)
                {
                    var answer = new XElement("response", new XElement("status", 1), new XElement("nickname", c[4]), new XElement("current_skill_id", c[5]));
                    for (int i = 1; i < character.Count; i++)
                    {
                        var s = character[i];
                        int duration = int.Parse(s[4]);
                        DateTime end = started.AddSeconds(double.Parse(s[5], CultureInfo.InvariantCulture));
                        DateTime start = end.AddHours(-duration);
                        answer.Add(new XElement("skill",
                            new XElement("id", s[1]), new XElement("skillname", s[2]), new XElement("skillrank", s[3]),
                            new XElement("start_dt", start.ToString("yyyy-MM-dd HH:mm:ss")), new XElement("end_dt", end.ToString("yyyy-MM-dd HH:mm:ss")),
                            new XElement("duration", duration), new XElement("start_ts", unixSeconds(start)), new XElement("end_ts", unixSeconds(end))));
                    }
                    return answer;
                }
            }

            return new XElement("response", new XElement("status", 0));
        }

        private static long unixSeconds(DateTime utc)
        {
            return (long)(utc - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>
        /// A PNG QR code of the text, as near the asked size ("WIDTHxHEIGHT", 200 by default) as
        /// whole pixels per module allow.
        /// </summary>
        private static byte[] qrCode(string text, string size)
        {
            int width = size == null ? 200 : int.Parse(size.Split('x')[0]);
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.L))
            {
                return new PngByteQRCode(data).GetGraphic(Math.Max(1, width / data.ModuleMatrix.Count));
            }
        }
    }
}
