// Stand-in for the WLM water-level web service (http://via-donau.org/wlm-service/), which can't be
// had here. It answers wlmInfo, wlmByPosition and wlmBySection as SOAP 1.1 over plain HTTP on
// 127.0.0.1, from the wlc files (*.xml) in a folder: a file matches when its header period holds
// the request time and its header names the section. The folder's sections.txt gives a position
// for each section, one "wtw_s latitude longitude" a line, for wlmByPosition.
// Usage: WlmService <port> <folder>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace WlmService
{
    public class WlmServer
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Wlm = "http://via-donau.org/wlm-service/";
        private static readonly XNamespace Wlc = "http://ienc.openecdis.org/";
        private const double EarthRadius = 6371000;
        // Matching radius in metres when the request gives none.
        private const double DefaultRadius = 1000;

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _folder;

        public WlmServer(int port, string folder)
        {
            _folder = folder;
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        public static void Main(string[] args)
        {
            new WlmServer(int.Parse(args[0]), args[1]).Start();
            Console.WriteLine("WLM stand-in on http://127.0.0.1:{0}/ serving {1}", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                using (var response = context.Response)
                {
                    XElement body;
                    try
                    {
                        var request = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                        body = Answer(request);
                    }
                    catch (Exception e)
                    {
                        response.StatusCode = 500;
                        body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message));
                    }
                    response.ContentType = "text/xml; charset=utf-8";
                    new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body)))
                        .Save(response.OutputStream);
                }
            }
        }

        private XElement Answer(XElement request)
        {
            var time = (DateTime)request.Element(Wlm + "request_time");
            var files = Directory.GetFiles(_folder, "*.xml").Select(XElement.Load)
                .Where(f => (DateTime)Header(f).Element(Wlc + "period_from") <= time && time <= (DateTime)Header(f).Element(Wlc + "period_to"))
                .ToList();
            switch (request.Name.LocalName)
            {
                case "wlmInfo":
                    var wanted = (string)request.Elements(Wlm + "wtw_desription").Elements(Wlc + "wtw_s").FirstOrDefault();
                    var sections = files.SelectMany(f => Sections(f).Select(code => new { code, name = Header(f).Element(Wlc + "wtwname") }))
                        .Where(s => string.IsNullOrEmpty(wanted) || s.code == wanted)
                        .Select(s => new XElement(Wlm + "wlm_info_type",
                            new XElement(Wlc + "wtw_s", s.code),
                            new XElement(Wlm + "wtwname", s.name.Value),
                            new XElement(Wlm + "section_start", (string)s.name.Attribute("start")),
                            new XElement(Wlm + "section_end", (string)s.name.Attribute("end"))));
                    return Response("wlmInfoResponse", sections);
                case "wlmBySection":
                    var section = (string)request.Element(Wlc + "wtw_s");
                    var from = (decimal)request.Element(Wlm + "section_start");
                    var to = (decimal)request.Element(Wlm + "section_end");
                    return Response("wlmBySectionResponse", files.Where(f => Sections(f).Contains(section) && Overlaps(f, from, to)));
                case "wlmByPosition":
                    var latitude = (double)request.Element(Wlm + "latitude");
                    var longitude = (double)request.Element(Wlm + "longitude");
                    var radius = (double?)request.Element(Wlm + "matching_radius") ?? DefaultRadius;
                    var near = SectionPositions().Where(p => Distance(latitude, longitude, p.Value[0], p.Value[1]) <= radius).Select(p => p.Key).ToList();
                    return Response("wlmByPositionResponse", files.Where(f => Sections(f).Intersect(near).Any()));
                default:
                    throw new InvalidOperationException("Unknown operation " + request.Name);
            }
        }

        private static XElement Response(string name, IEnumerable<XElement> found)
        {
            var list = found.ToList();
            return new XElement(Wlm + name,
                new XElement(Wlm + "wlm_status_code", list.Any() ? "OK" : "NO_DATA"),
                new XElement(Wlm + "wlm_file_list", list));
        }

        private static XElement Header(XElement file)
        {
            return file.Element(Wlc + "header");
        }

        private static IEnumerable<string> Sections(XElement file)
        {
            return Header(file).Elements(Wlc + "wtw_s").Select(s => s.Value);
        }

        private static bool Overlaps(XElement file, decimal from, decimal to)
        {
            var name = Header(file).Element(Wlc + "wtwname");
            decimal start = (decimal)name.Attribute("start"), end = (decimal)name.Attribute("end");
            return Math.Min(start, end) <= Math.Max(from, to) && Math.Min(from, to) <= Math.Max(start, end);
        }

        private Dictionary<string, double[]> SectionPositions()
        {
            return File.ReadAllLines(Path.Combine(_folder, "sections.txt"))
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(p => p.Length == 3)
                .ToDictionary(p => p[0], p => new[] { double.Parse(p[1], CultureInfo.InvariantCulture), double.Parse(p[2], CultureInfo.InvariantCulture) });
        }

        private static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            Func<double, double> rad = d => d * Math.PI / 180;
            var a = Math.Pow(Math.Sin(rad(lat2 - lat1) / 2), 2) +
                    Math.Cos(rad(lat1)) * Math.Cos(rad(lat2)) * Math.Pow(Math.Sin(rad(lon2 - lon1) / 2), 2);
            return 2 * EarthRadius * Math.Asin(Math.Sqrt(a));
        }
    }
}
