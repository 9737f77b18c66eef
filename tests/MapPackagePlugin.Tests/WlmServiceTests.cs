using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using WlmService;
using Xunit;

namespace MapPackagePlugin.Tests
{
    public sealed class WlmServerFixture : IDisposable
    {
        private readonly WlmServer _server;

        public WlmServerFixture()
        {
            // Port 0 makes the operating system choose a free loopback port. The listener is
            // stopped at once so that the HttpListener can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The server reads its wlc files and sections.txt from a Wlm folder beside the test
            // assembly, so they have to be in the build output.
            _server = new WlmServer(Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Wlm"));
            _server.Start();
        }

        public int Port { get; private set; }

        /// <summary>
        /// Closing the listener makes the server's GetContext throw, which ends its background
        /// serving thread.
        /// </summary>
        public void Dispose()
        {
            _server.Stop();
        }
    }

    /// <summary>
    /// xUnit creates one WlmServerFixture for the class and passes it to every test's constructor,
    /// so all four tests share one server while each gets its own client.
    /// </summary>
    public class WlmServiceTests : IClassFixture<WlmServerFixture>
    {
        /// <summary>
        /// 08:00 on 10 Sep 2015 is the request time, and it has to fall inside a file's header
        /// period for that file to match.
        /// </summary>
        private static readonly DateTime Morning = new DateTime(2015, 9, 10, 8, 0, 0);
        private readonly WlmServiceInterfaceClient _client;

        public WlmServiceTests(WlmServerFixture server)
        {
            _client = new WlmServiceInterfaceClient(new BasicHttpBinding(),
                new EndpointAddress("http://127.0.0.1:" + server.Port + "/"));
        }

        [Fact]
        public void BySectionReadsTheWholeFile()
        {
            // Section ATDON1 at km 1922 to 1924 overlaps the file's 1920.0 to 1930.5 range, so
            // exactly one file is expected.
            var response = _client.wlmBySection(new wlmBySectionRequest("ATDON1", 1922m, 1924m, Morning));

            Assert.Equal(wlm_status_code_type.OK, response.wlm_status_code);
            var file = Assert.Single(response.wlm_file_list);
            var header = file.header;
            Assert.Equal("Donau", header.wtwname.Value);
            Assert.Equal(1920.0m, header.wtwname.start);
            Assert.Equal(1930.5m, header.wtwname.end);
            Assert.Equal(new[] { "ATDON1" }, header.wtw_s);
            Assert.Equal(new DateTime(2015, 9, 11), header.period_to);
            Assert.True(header.period_toSpecified);
            Assert.Equal(wlcHeaderVerdat.LNWL, header.verdat);
            Assert.Equal(new DateTime(2015, 12, 31), header.IENC_to);
            Assert.Equal(wlcHeaderReflev.RNW, header.reflev);
            Assert.Equal(wlcHeaderUnitsVelunits.ms, header.units.velunits);
            Assert.True(header.units.velunitsSpecified);

            var section = Assert.Single(file.wtw_section);
            Assert.Equal("ATDON1", section.wtw_s);
            Assert.Equal(2, section.ti_s.Length);
            var first = section.ti_s[0];
            Assert.Equal(new DateTime(2015, 9, 10, 6, 0, 0), first.ti);
            Assert.True(first.p);
            Assert.Equal(0.05m, first.a);
            Assert.Equal(0.9m, first.f);
            Assert.Equal(new[] { 1920.0m, 1925.0m }, first.t.Select(t => t.w));
            Assert.Equal(new[] { 0.32m, 0.28m }, first.t.Select(t => t.Value));
            // The first reading carries v (1.4) and the second does not; the client signals which
            // optional values were present through its Specified flags, as with a on the second
            // time step.
            Assert.Equal(new[] { true, false }, first.t.Select(t => t.vSpecified));
            Assert.Equal(1.4m, first.t[0].v);
            Assert.False(section.ti_s[1].aSpecified);

            var gauge = Assert.Single(file.gauge);
            Assert.Equal("Wildungsmauer", gauge.gauge_ID);
            Assert.Equal("stable", gauge.condition);
            Assert.Equal(140.5m, gauge.zero_elevat);
            Assert.Equal(2.31m, gauge.reading);
            Assert.Equal(1.2m, gauge.velocity);
        }

        [Fact]
        public void ByPositionReadsTheFilesOfTheNearSection()
        {
            // A 500 m radius around 48.1585, 17.0650 is expected to reach only ATDON2's position
            // in sections.txt, so only that section's file comes back, and its header has no
            // velocity unit.
            var response = _client.wlmByPosition(new wlmByPositionRequest(48.1585m, 17.0650m, 500m, Morning));

            Assert.Equal(wlm_status_code_type.OK, response.wlm_status_code);
            var file = Assert.Single(response.wlm_file_list);
            Assert.Equal(new[] { "ATDON2" }, file.header.wtw_s);
            Assert.False(file.header.units.velunitsSpecified);
            Assert.Equal(-0.12m, file.wtw_section[0].ti_s[0].t[0].Value);
        }

        [Fact]
        public void InfoListsTheSectionsThatHaveFiles()
        {
            var response = _client.wlmInfo(new wlmInfoRequest(null, Morning));

            Assert.Equal(wlm_status_code_type.OK, response.wlm_status_code);
            // The sections are sorted by code before checking, so the assertions don't depend on
            // the order the entries arrive in.
            var sections = response.wlm_file_list.OrderBy(s => s.wtw_s).ToList();
            Assert.Equal(new[] { "ATDON1", "ATDON2" }, sections.Select(s => s.wtw_s));
            Assert.Equal("Donau", sections[0].wtwname);
            Assert.Equal(1920.0m, sections[0].section_start);
            Assert.Equal(1895.0m, sections[1].section_end);
        }

        [Fact]
        public void NothingMatchesOutsideThePeriod()
        {
            // 08:00 on 12 Sep falls after the file's period_to of 11 Sep, so nothing matches. The
            // list may arrive as null or as empty, and both are accepted.
            var response = _client.wlmBySection(new wlmBySectionRequest("ATDON1", 1922m, 1924m, new DateTime(2015, 9, 12, 8, 0, 0)));

            Assert.Equal(wlm_status_code_type.NO_DATA, response.wlm_status_code);
            Assert.True(response.wlm_file_list == null || response.wlm_file_list.Length == 0);
        }
    }
}
