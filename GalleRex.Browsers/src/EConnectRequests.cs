/*
 * Fetches a URL and parses the response body as a JSON object into an EConnectResponse. A
 * certificate validation callback is attached to the process-wide ServicePointManager for the
 * duration of the call and detached afterwards. Web errors are folded into the response's status
 * code instead of being thrown.
 */
using System.Text;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace GalleRex.Browsers
{
    public static class EConnectRequests
    {
        public static EConnectResponse PerformRequest(string url)
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback +=
                    new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
            EConnectResponse response = new EConnectResponse();
            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                // The timeout is in milliseconds, so this is 15 seconds.
                request.Timeout = 15000;
                HttpWebResponse httpResponse = request.GetResponse() as HttpWebResponse;
                StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8);

                string json = reader.ReadToEnd();

                response.Items = JObject.Parse(json);
            }
            catch (WebException ex)
            {
                HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
                // A failure that produced no HTTP response, such as a timeout or a name-resolution
                // error, has no status code, so it is reported as ServiceUnavailable. Items then
                // stays an empty object.
                response.StatusCode = errorResponse != null ? errorResponse.StatusCode : HttpStatusCode.ServiceUnavailable;
            }

            // Removing a new delegate for the same static method works because delegates compare
            // by target and method.
            System.Net.ServicePointManager.ServerCertificateValidationCallback -=
            new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
            return response;
        }


        private static bool ValidateRemoteCertificate(object sender, X509Certificate certificate,
                                                      X509Chain chain, SslPolicyErrors policyErrors)
        {
            return policyErrors == SslPolicyErrors.None;
        }
    }

    public class EConnectResponse
    {
        public HttpStatusCode StatusCode = HttpStatusCode.OK;
        public JObject Items = new JObject();
    }
}
