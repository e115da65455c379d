/*
 * Runs whole projects through Methods.RunProject against a local HTTP listener that accepts one
 * access key and secret, then checks the reports. Run points the PinpointEndpoint setting at that
 * listener before each run and stops the listener afterwards. One test expects two numbers from
 * different countries to come back in input order with E.164 form, country and type. The other
 * expects a wrong secret to end the run with a 403 WebException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Amazon_Bulk_Phones_Validator.Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Runs a multi-thread project against the validate stand-in on a free loopback port,
        /// which knows the access key "AKIDTEST" with the secret key "right-secret".
        /// </summary>
        private static List<ReportModel> Run(string secretKey, params string[] numbers)
        {
            // Binding to port 0 lets the system choose a free port, which is read and then
            // released so the listener can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener stub = PinpointStub.Program.Start("http://127.0.0.1:" + port + "/", "AKIDTEST", "right-secret");
            Properties.Settings.Default["PinpointEndpoint"] = "http://127.0.0.1:" + port;
            try
            {
                return Methods.RunProject(new Project
                {
                    CampaignName = "test",
                    CampaignDatas = numbers.Select(number => new CampaignData { Number = number }).ToList(),
                    MainSettings = new Settings { AmazonAccessKey = "AKIDTEST", AmazonSecretKey = secretKey, AmazonRegion = "us-east-1", UseMultiThread = true }
                });
            }
            finally
            {
                // Stopping in finally means a run that throws, as the wrong-secret test's does,
                // does not leave the listener running.
                stub.Stop();
            }
        }

        [Fact]
        public void NumbersOfTwoCountriesComeBackInOrder()
        {
            List<ReportModel> reports = Run("right-secret", "447400123456", "493012345678");
            Assert.Equal(new[] { "447400123456", "493012345678" }, reports.Select(report => report.Number));
            Assert.Equal(new[] { "+447400123456", "+493012345678" }, reports.Select(report => report.CleansedPhoneNumberE164));
            Assert.Equal(new[] { "United Kingdom", "Germany" }, reports.Select(report => report.Country));
            Assert.Equal(new[] { "MOBILE", "LANDLINE" }, reports.Select(report => report.PhoneType));
        }

        [Fact]
        public void WrongSecretKeyEndsTheRun()
        {
            WebException error = Assert.Throws<WebException>(() => Run("wrong-secret", "447400123456", "493012345678"));
            Assert.Contains("403", error.Message);
        }
    }
}
