using System;

namespace MsShowCase.Web.Tests
{
    /// <summary>
    /// Address of the running site, as ./start.sh sets it for the command it runs.
    /// </summary>
    static class Site
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
    }
}
