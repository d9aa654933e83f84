/*
 * Checks the site's ShowCase SOAP endpoint in two ways. A typed channel over BasicHttpBinding must
 * return ten items with Ids 0 to 9 whose fields match those built by calling ShowCase in process.
 * A raw SOAP POST naming an action that IShowCase lacks must get a 500 whose body mentions
 * ActionNotSupported.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using MsShowCase.Web.model;
using MsShowCase.Web.service;
using Xunit;

namespace MsShowCase.Web.Tests
{
    public class ShowCaseServiceTests
    {
        [Fact]
        public void GetShowcaseItemsReturnsTheTenEntriesInOrder()
        {
            ChannelFactory<IShowCase> factory = new ChannelFactory<IShowCase>(new BasicHttpBinding(), new EndpointAddress(Site.Url + "ShowCase.svc"));
            List<ShowcaseItem> items = factory.CreateChannel().GetShowcaseItems();
            // The list is already deserialized when GetShowcaseItems returns, so the factory can
            // close before any checks.
            factory.Close();

            // Range(0, 10) yields 0 to 9, so this one check fixes both the count and the order
            // that the loop below indexes by.
            Assert.Equal(Enumerable.Range(0, 10), items.Select(item => item.Id));
            // Every field crosses the wire as the service built it. Mono reads a relative Uri that
            // starts with "/" back as a file Uri, so the relative ones compare by their text.
            List<ShowcaseItem> built = new ShowCase().GetShowcaseItems();
            for (int i = 0; i < built.Count; i++)
            {
                Assert.Equal(built[i].AverageRating, items[i].AverageRating);
                Assert.Equal(built[i].CreatedBy, items[i].CreatedBy);
                // DateTime equality compares ticks only, so a Kind changed in transit still passes
                // here.
                Assert.Equal(built[i].DateAdded, items[i].DateAdded);
                Assert.Equal(built[i].Description, items[i].Description);
                Assert.Equal(built[i].ImageUri.OriginalString, items[i].ImageUri.OriginalString);
                // The deserialized item holds its own LatLong instance, so the coordinates are
                // compared one by one.
                Assert.Equal(built[i].LatLong.Latitude, items[i].LatLong.Latitude);
                Assert.Equal(built[i].LatLong.Longitude, items[i].LatLong.Longitude);
                Assert.Equal(built[i].NavigateUri, items[i].NavigateUri);
                Assert.Equal(built[i].OriginatingCountry, items[i].OriginatingCountry);
                Assert.Equal(built[i].ThumbnailUri.OriginalString, items[i].ThumbnailUri.OriginalString);
                Assert.Equal(built[i].Title, items[i].Title);
                Assert.Equal(built[i].Views, items[i].Views);
            }
            Assert.Equal("Silver Games Cribbage", items[9].Title);
            Assert.Equal("http://silverlight.services.live.com/invoke/104555/Fractal%20Fun/iframe.html", items[7].NavigateUri.AbsoluteUri);
        }

        [Fact]
        public void AnActionTheContractLacksAnswersAFault()
        {
            using (WebClient client = new WebClient())
            {
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                // The quoted action uses the contract's namespace with an operation name IShowCase
                // does not define.
                client.Headers["SOAPAction"] = "\"http://tempuri.org/IShowCase/Nope\"";
                WebException fault = Assert.Throws<WebException>(() => client.UploadString(Site.Url + "ShowCase.svc",
                    "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><Nope xmlns=\"http://tempuri.org/\"/></s:Body></s:Envelope>"));
                Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)fault.Response).StatusCode);
                // The fault text comes back as the error response's body, read from the exception.
                using (System.IO.StreamReader body = new System.IO.StreamReader(fault.Response.GetResponseStream()))
                {
                    Assert.Contains("ActionNotSupported", body.ReadToEnd());
                }
            }
        }
    }
}
