/*
 * Exercises the running site over HTTP: the root address and Default.aspx must both serve the page
 * holding form1, a POST carrying the page's view state must answer with the same form, and an
 * unknown .aspx must give 404. The site must already be running at Site.Url.
 */
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace MsShowCase.Web.Tests
{
    public class DefaultPageTests
    {
        [Fact]
        public void StartPageServesForm1()
        {
            using (WebClient client = new WebClient())
            {
                Assert.Contains("id=\"form1\"", client.DownloadString(Site.Url));
                Assert.Contains("id=\"form1\"", client.DownloadString(Site.Url + "Default.aspx"));
            }
        }

        [Fact]
        public void PostBackAnswersThePageAndAMissingPageIsNotFound()
        {
            using (WebClient client = new WebClient())
            {
                string page = client.DownloadString(Site.Url + "Default.aspx");
                NameValueCollection form = new NameValueCollection();
                // The hidden view state is copied from the first response so the POST carries it
                // back as a postback of that page does.
                form["__VIEWSTATE"] = Regex.Match(page, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
                string postedBack = Encoding.UTF8.GetString(client.UploadValues(Site.Url + "Default.aspx", form));
                Assert.Contains("id=\"form1\"", postedBack);

                // DownloadString throws on a 404, and the status sits on the exception's response.
                WebException missing = Assert.Throws<WebException>(() => client.DownloadString(Site.Url + "Nope.aspx"));
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)missing.Response).StatusCode);
            }
        }
    }
}
