/*
 * Starts a local HttpListener on a free loopback port and points DESIGN_TELEMETRY_URL at it. It
 * then drives the three reporting points in order: reading the table, reading a property's
 * category and running the type's initializer. Each form post is checked as it arrives on a
 * blocking queue. The second test points the variable at a port with no listener and checks that
 * the table still comes back filled.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Web;
using Infragistics.Controls.Maps;
using Microsoft.Windows.Design.Features;
using Microsoft.Windows.Design.Metadata;
using Microsoft.Windows.Design.Model;
using Xunit;

// Both tests set DESIGN_TELEMETRY_URL, so they stay in one class and run one after the other.
public class UsageReportTests : IDisposable {
    public void Dispose()
    {
        // xUnit calls Dispose after each test, so an address set here does not carry into later
        // tests.
        Environment.SetEnvironmentVariable("DESIGN_TELEMETRY_URL", null);
    }

    static string FreeAddress()
    {
        // Port 0 lets the system choose a free port; stopping the probe frees it for the listener
        // or, in the second test, leaves nothing listening on it.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // HttpListener prefixes must end with a slash.
        return "http://127.0.0.1:" + port + "/";
    }

    [Fact]
    public void Reports_reach_the_server_when_the_table_is_read_a_category_is_read_and_a_type_is_created()
    {
        string address = FreeAddress();
        // Lets the test thread wait for posts that arrive on the listener task.
        var reports = new BlockingCollection<NameValueCollection>();
        using (HttpListener listener = new HttpListener())
        {
            listener.Prefixes.Add(address);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = listener.GetContext();
                    using (StreamReader reader = new StreamReader(context.Request.InputStream))
                        reports.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
                    // Closing the response lets UploadValues in the design assembly return.
                    context.Response.Close();
                }
            });
            Environment.SetEnvironmentVariable("DESIGN_TELEMETRY_URL", address);
            Func<NameValueCollection> next = () =>
            {
                NameValueCollection report;
                // Waits up to 10000 ms, so a missing report fails the test instead of hanging it.
                Assert.True(reports.TryTake(out report, 10000));
                return report;
            };

            // Reports are taken in arrival order, so each next() belongs to the step just before
            // it.
            AttributeTable table = Designer.ReadTable();
            NameValueCollection read = next();
            Assert.Equal("Read attributes", read["action"]);
            // The report must carry the control library's assembly name.
            Assert.Equal(typeof(XamOrgChart).Assembly.GetName().Name, read["assembly"]);

            // This first read of Category sends the category report, whose action holds both the
            // type name and the category.
            Assert.Equal("Org Chart", table.GetCustomAttributes(typeof(XamOrgChart), "ItemsSource").OfType<CategoryAttribute>().Single().Category);
            string category = next()["action"];
            Assert.Contains("XamOrgChart", category);
            Assert.Contains("Org Chart", category);

            FeatureAttribute feature = table.GetCustomAttributes(typeof(XamOrgChart)).OfType<FeatureAttribute>().Single();
            ((DefaultInitializer)Activator.CreateInstance(feature.FeatureProviderType)).InitializeDefaults(new ModelItem(typeof(XamOrgChart)));
            // Running the initializer, as a designer would when it creates the item, sends the
            // last report.
            Assert.Contains("XamOrgChart", next()["action"]);
        }
    }

    [Fact]
    public void The_table_is_read_when_no_server_answers()
    {
        // Nothing listens on this port, so each send fails and is dropped inside the design
        // assembly, and the table must still come back full.
        Environment.SetEnvironmentVariable("DESIGN_TELEMETRY_URL", FreeAddress());

        AttributeTable table = Designer.ReadTable();

        Assert.NotEmpty(table.GetCustomAttributes(typeof(XamOrgChart)));
        Assert.NotEmpty(table.GetCustomAttributes(typeof(XamOrgChart), "ItemsSource"));
    }
}
