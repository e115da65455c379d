// Stand-in, for this machine, of the cloud phone-number validate service
// (POST /v1/phone/number/validate, signed with AWS Signature Version 4) and of the licence server
// (GET /registrations/validatelicense). It checks each signature against the one access key and
// secret key it is given and validates the number with libphonenumber; the licence server part
// always refuses a key.
// Usage: mono PinpointStub.exe <port> <access key> <secret key>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PhoneNumbers;

namespace PinpointStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Start("http://127.0.0.1:" + args[0] + "/", args[1], args[2]);
            Console.WriteLine("Listening on 127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Answers the requests to the prefix on a background thread until the listener stops.
        /// </summary>
        public static HttpListener Start(string prefix, string accessKey, string secretKey)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        Answer(listener.GetContext(), accessKey, secretKey);
                    }
                    catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string accessKey, string secretKey)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            string answer;
            if (request.Url.AbsolutePath == "/registrations/validatelicense")
            {
                answer = "error";
            }
            else
            {
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                Match credential = Regex.Match(request.Headers["Authorization"] ?? "", @"^AWS4-HMAC-SHA256 Credential=([^/]*)/(([^/]*)/([^/]*)/([^/]*)/aws4_request), SignedHeaders=content-type;host;x-amz-date, Signature=(\w+)$");
                if (!credential.Success || credential.Groups[1].Value != accessKey)
                {
                    response.StatusCode = 403;
                    answer = JsonConvert.SerializeObject(new { message = "The security token included in the request is invalid." });
                }
                else if (Signature(request, body, credential, secretKey) != credential.Groups[6].Value)
                {
                    response.StatusCode = 403;
                    answer = JsonConvert.SerializeObject(new { message = "The request signature we calculated does not match the signature you provided." });
                }
                else
                {
                    answer = JsonConvert.SerializeObject(Validate((string)JObject.Parse(body)["PhoneNumber"]));
                }
                response.ContentType = "application/json";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>
        /// The SigV4 signature of the request, with the host of the credential scope's region.
        /// </summary>
        private static string Signature(HttpListenerRequest request, string body, Match credential, string secretKey)
        {
            // The stub never checks how far X-Amz-Date lies from the present, unlike the AWS
            // service, which refuses a signed request whose time is too far from its own.
            string date = request.Headers["X-Amz-Date"];
            // The canonical request uses a host built from the credential scope's region, an empty
            // query string and exactly these three signed headers. The AWS service, in contrast,
            // signs with the Host header as sent and with whatever headers the request's
            // SignedHeaders lists.
            string canonicalRequest = request.HttpMethod + "\n" + request.Url.AbsolutePath + "\n\n"
                + "content-type:" + request.ContentType + "\n"
                + "host:pinpoint." + credential.Groups[4].Value + ".amazonaws.com\n"
                + "x-amz-date:" + date + "\n\n"
                + "content-type;host;x-amz-date\n" + Hex(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(body)));
            string stringToSign = "AWS4-HMAC-SHA256\n" + date + "\n" + credential.Groups[2].Value + "\n"
                + Hex(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(canonicalRequest)));
            byte[] key = Encoding.UTF8.GetBytes("AWS4" + secretKey);
            foreach (string part in new[] { credential.Groups[3].Value, credential.Groups[4].Value, credential.Groups[5].Value, "aws4_request", stringToSign })
            {
                key = new HMACSHA256(key).ComputeHash(Encoding.UTF8.GetBytes(part));
            }
            return Hex(key);
        }

        private static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// The fields of the validate answer that libphonenumber knows for the number.
        /// </summary>
        private static Dictionary<string, string> Validate(string number)
        {
            PhoneNumberUtil util = PhoneNumberUtil.GetInstance();
            Dictionary<string, string> fields = new Dictionary<string, string>();
            PhoneNumber phone;
            try
            {
                phone = util.Parse(number, null);
            }
            catch (NumberParseException)
            {
                fields["PhoneType"] = "INVALID";
                return fields;
            }
            bool valid = util.IsValidNumber(phone);
            PhoneNumberType type = util.GetNumberType(phone);
            fields["PhoneType"] = !valid ? "INVALID" : type == PhoneNumberType.MOBILE ? "MOBILE" : type == PhoneNumberType.FIXED_LINE ? "LANDLINE" : type == PhoneNumberType.VOIP ? "VOIP" : "OTHER";
            fields["CleansedPhoneNumberE164"] = util.Format(phone, PhoneNumberFormat.E164);
            fields["CleansedPhoneNumberNational"] = util.GetNationalSignificantNumber(phone);
            fields["CountryCodeNumeric"] = phone.CountryCode.ToString();
            string iso2 = util.GetRegionCodeForNumber(phone) ?? util.GetRegionCodeForCountryCode(phone.CountryCode);
            if (iso2 != "ZZ" && iso2 != "001")
            {
                fields["CountryCodeIso2"] = iso2;
                fields["Country"] = new RegionInfo(iso2).EnglishName;
            }
            if (valid)
            {
                string carrier = PhoneNumberToCarrierMapper.GetInstance().GetNameForNumber(phone, Locale.English);
                string place = PhoneNumberOfflineGeocoder.GetInstance().GetDescriptionForNumber(phone, Locale.English);
                string timezone = PhoneNumberToTimeZonesMapper.GetInstance().GetTimeZonesForNumber(phone).First();
                if (carrier != "")
                {
                    fields["Carrier"] = carrier;
                }
                if (place != "" && !fields.ContainsValue(place))
                {
                    fields["City"] = place;
                }
                if (timezone != "Etc/Unknown")
                {
                    fields["Timezone"] = timezone;
                }
            }
            return fields;
        }
    }
}
