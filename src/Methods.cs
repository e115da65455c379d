/*
 * Validates phone numbers through the Amazon Pinpoint phone number validate call. GetAuthorization
 * builds an AWS Signature Version 4 header with the hash, hex and HMAC helpers. ValidateNumber
 * sends one signed POST and maps the JSON reply to a ReportModel. RunProject splits a project's
 * numbers over threads that each call ValidateNumber, then merges their reports in input order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace Amazon_Bulk_Phones_Validator
{
    public class Methods
    {
        /// <summary>
        /// The ASCII bytes of 'AWS4' plus the secret key form the first HMAC key of the signing
        /// chain.
        /// </summary>
        private static byte[] StringEncode(string text)

        {

            return Encoding.ASCII.GetBytes(text);

        }



        private static string HexEncode(byte[] hash)

        {

            return BitConverter.ToString(hash).Replace("-", "").ToLower();

        }



        /// <summary>
        /// One HMAC-SHA256 step; in GetAuthorization the result of each step becomes the key of the
        /// next.
        /// </summary>
        private static byte[] HmacSHA256(byte[] key, string data)

        {

            var hmac = KeyedHashAlgorithm.Create("HmacSHA256");

            hmac.Key = key;

            return hmac.ComputeHash(Encoding.UTF8.GetBytes(data));

        }



        /// <summary>
        /// Produces lowercase hex without dashes: the bytes 0xAB, 0x01 give 'AB-01' from
        /// BitConverter, which becomes 'ab01'.
        /// </summary>
        private static string HashEncode(byte[] hash)

        {

            return BitConverter.ToString(hash).Replace("-", "").ToLower();

        }



        /// <summary>
        /// Lowercase hex SHA-256 of the UTF-8 body, 64 characters long, used as the last line of
        /// the canonical request.
        /// </summary>
        private static string GetPayloadHash(string body)

        {

            return ToHex(Hash(body));

        }



        public static byte[] Hash(string value)

        {

            return new SHA256CryptoServiceProvider()

              .ComputeHash(Encoding.UTF8.GetBytes(value));

        }



        public static string ToHex(byte[] data)

        {

            var builder = new StringBuilder();

            for (var i = 0; i < data.Length; i++)

            {

                builder.Append(data[i].ToString("x2", CultureInfo.InvariantCulture));

            }

            return builder.ToString();

        }



        /// <summary>
        /// Hashes the whole canonical request, because the string to sign holds this lowercase hex
        /// rather than the request itself.
        /// </summary>
        private static string ComputeSha256Hash(string rawData)

        {

            // Create a SHA256   

            using (SHA256 sha256Hash = SHA256.Create())

            {

                // ComputeHash - returns byte array  

                byte[] bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));



                // Convert byte array to a string   

                StringBuilder builder = new StringBuilder();

                for (int i = 0; i < bytes.Length; i++)

                {

                    builder.Append(bytes[i].ToString("x2"));

                }

                return builder.ToString();

            }

        }

        public static string GetAuthorization(string number, string region,string AccessKey,string SecretKey,string amzLongDate,string amzShortDate)
        {
            const string service = "mobiletargeting";
            const string canonicalUri = "/v1/phone/number/validate";
            const string canonicalQuerystring = "";
            const string method = "POST";

            // Must match the host the request is sent to; it agrees with the default pattern of
            // the PinpointEndpoint setting.
            string host = "pinpoint." + region + ".amazonaws.com";
            // Names of the signed headers, lowercase, sorted and joined by ';'. ValidateNumber
            // must send each of them with exactly the values used below.
            const string signedHeaders = "content-type;host;x-amz-date";

            // The signed body has to equal the sent body byte for byte, or the payload hash, and
            // so the signature, no longer match. The number gets its '+' here.
            string bodyToSign = "{" +

                    "\"PhoneNumber\": " + "\"+" + number + "\"" +

                "}";



            string payloadHash = GetPayloadHash(bodyToSign);



            // Canonical request lines in the required order: method, path, empty query string, one
            // 'name:value' line per signed header, an empty line that ends the headers, the signed
            // header list, and the payload hash.
            string canonicalRequest = ComputeSha256Hash(method + "\n" + canonicalUri + "\n" + canonicalQuerystring +

                                                         "\n" + "content-type:application/json" + "\n" + "host:" + host + "\n" + "x-amz-date:" + amzLongDate +

                                                         "\n" + "\n" + signedHeaders + "\n" + payloadHash);



            // Create the string to sign.

            const string algorithm = "AWS4-HMAC-SHA256";

            // Gives a scope such as '<short date>/us-east-1/mobiletargeting/aws4_request';
            // amzShortDate has to be the date part of amzLongDate.
            string credentialScope = amzShortDate + "/" + region + "/" + service + "/" + "aws4_request";

            string stringToSign = algorithm + "\n" + amzLongDate + "\n" + credentialScope + "\n" + canonicalRequest;



            // Calculate the signature.

            byte[] signingKey = HmacSHA256(HmacSHA256(HmacSHA256(HmacSHA256(StringEncode("AWS4" + SecretKey), amzShortDate), region), service), "aws4_request");

            ////// Sign the string_to_sign using the signing_key

            string signature = HashEncode(HmacSHA256(signingKey, stringToSign));
            return algorithm + " Credential="+AccessKey+"/"+credentialScope+", SignedHeaders="+ signedHeaders+", Signature="+ signature;
        }

        /// <summary>
        /// Sends one number, given without "+", to the validate call of the settings' region and
        /// reads the answer; a refused or failed request throws a WebException.
        /// </summary>
        internal static ReportModel ValidateNumber(string number, Settings settings)
        {
            // Both date strings come from one UTC instant, so the timestamp and the scope date
            // agree.
            DateTime now = DateTime.UtcNow;
            string amzLongDate = now.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
            string amzShortDate = now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            using (WebClient client = new WebClient())
            {
                client.Headers.Add("Content-Type", "application/json");
                client.Headers.Add("X-Amz-Date", amzLongDate);
                client.Headers.Add("Authorization", GetAuthorization(number, settings.AmazonRegion, settings.AmazonAccessKey, settings.AmazonSecretKey, amzLongDate, amzShortDate));
                // The same body that GetAuthorization signs.
                string body = "{" + "\"PhoneNumber\": " + "\"+" + number + "\"" + "}";
                string url = string.Format(Properties.Settings.Default.PinpointEndpoint, settings.AmazonRegion) + "/v1/phone/number/validate";
                // UploadString without a method argument posts the body; the reply JSON is read
                // into a ReportModel by property name.
                ReportModel report = JsonConvert.DeserializeObject<ReportModel>(client.UploadString(url, body));
                report.Number = number;
                return report;
            }
        }

        /// <summary>
        /// Validates the project's numbers in ThreadPart slices, one on each thread (one slice, or
        /// one a processor with UseMultiThread), and gives the reports in the order of the numbers.
        /// The first failed request ends the run and is thrown here.
        /// </summary>
        internal static List<ReportModel> RunProject(Project project)
        {
            Settings settings = project.MainSettings;
            int threadCount = settings.UseMultiThread ? Environment.ProcessorCount : 1;
            // Ceiling division: 10 numbers on 4 threads give partSize 3 and parts of 3, 3, 3 and
            // 1. With no numbers, partSize is 0, so no part or thread is made and the result is
            // empty.
            int partSize = (project.CampaignDatas.Count + threadCount - 1) / threadCount;
            List<ThreadPart> parts = new List<ThreadPart>();
            for (int i = 0; i * partSize < project.CampaignDatas.Count; i++)
            {
                parts.Add(new ThreadPart { PartIndex = i, CampaignDatas = project.CampaignDatas.Skip(i * partSize).Take(partSize).ToList() });
            }
            // One slot per part, filled by PartIndex, so reports come back in input order whatever
            // order the threads finish in.
            List<ReportModel>[] reports = new List<ReportModel>[parts.Count];
            // Shared by all threads: each thread checks it before every number and stops once it
            // is set. Only the first error stored is kept and thrown.
            Exception failure = null;
            List<Thread> threads = parts.Select(part => new Thread(() =>
            {
                List<ReportModel> partReports = reports[part.PartIndex] = new List<ReportModel>();
                try
                {
                    foreach (CampaignData data in part.CampaignDatas)
                    {
                        if (failure != null)
                        {
                            return;
                        }
                        partReports.Add(ValidateNumber(data.Number, settings));
                        // This sleep also follows a thread's last number.
                        Thread.Sleep(settings.SecondsBetweenMessages * 1000);
                        if (settings.WaitAfterXMessages > 0 && partReports.Count % settings.WaitAfterXMessages == 0)
                        {
                            Thread.Sleep(settings.SecondsAfterXMessages * 1000);
                        }
                    }
                }
                catch (Exception e)
                {
                    failure = failure ?? e;
                }
            })).ToList();
            threads.ForEach(thread => thread.Start());
            // Every thread is started before any Join, so the parts run in parallel, and the
            // method returns only after each one has stopped.
            threads.ForEach(thread => thread.Join());
            if (failure != null)
            {
                throw failure;
            }
            return reports.SelectMany(part => part).ToList();
        }
    }
}
