using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.Security;

namespace Telerik.News.Tests
{
    /// <summary>
    /// The example site, run in-process by ASP.NET as the README's start serves it: requests go
    /// through the site's web.config, pages and the module's own code.
    /// </summary>
    public sealed class Site : MarshalByRefObject
    {
        private static Site instance;

        /// <summary>
        /// Gets the site, started on first use (the test assembly is copied to its bin folder).
        /// </summary>
        public static Site Instance
        {
            get
            {
                lock (typeof(Site))
                {
                    if (instance == null)
                    {
                        string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../example"));
                        string assembly = typeof(Site).Assembly.Location;
                        File.Copy(assembly, Path.Combine(root, "bin", Path.GetFileName(assembly)), true);
                        instance = (Site)ApplicationHost.CreateApplicationHost(typeof(Site), "/", root);
                    }
                    return instance;
                }
            }
        }

        /// <summary>Adds a category to a provider of the site.</summary>
        public void AddCategory(string provider, string name)
        {
            Telerik.Cms.Engine.ContentManager.Providers[provider].AddCategory(name);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Requests a page; with form fields it posts them with the hidden fields of the page's last answer.
        /// </summary>
        /// <param name="user">The signed-in user, or null.</param>
        public Answer Get(string page, string query, string user, string previous = null, params string[] fields)
        {
            StringBuilder body = null;
            if (previous != null)
            {
                body = new StringBuilder();
                foreach (Match hidden in Regex.Matches(previous, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                {
                    body.Append(hidden.Groups[1].Value).Append('=').Append(HttpUtility.UrlEncode(HttpUtility.HtmlDecode(hidden.Groups[2].Value))).Append('&');
                }
                for (int i = 0; i + 1 < fields.Length; i += 2)
                {
                    body.Append(HttpUtility.UrlEncode(fields[i])).Append('=').Append(HttpUtility.UrlEncode(fields[i + 1])).Append('&');
                }
            }
            string cookie = null;
            if (user != null)
            {
                System.Web.HttpCookie auth = FormsAuthentication.GetAuthCookie(user, false);
                cookie = auth.Name + "=" + auth.Value;
            }
            StringWriter writer = new StringWriter();
            Request request = new Request(page, query, writer, cookie, body == null ? null : Encoding.UTF8.GetBytes(body.ToString()));
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne(TimeSpan.FromMinutes(2));
            return new Answer(request.Status, request.Location, writer.ToString());
        }

        /// <summary>
        /// A worker request that carries a cookie and a posted form, and keeps the status and redirect.
        /// </summary>
        private sealed class Request : SimpleWorkerRequest
        {
            private readonly string cookie;
            private readonly byte[] body;

            public Request(string page, string query, TextWriter output, string cookie, byte[] body)
                : base(page, query, output)
            {
                this.cookie = cookie;
                this.body = body;
                this.Status = 200;
            }

            public int Status { get; private set; }

            public string Location { get; private set; }

            /// <summary>Set when the runtime has finished the request, which it may do on another thread.</summary>
            public ManualResetEvent Done { get; } = new ManualResetEvent(false);

            public override void EndOfRequest()
            {
                this.Done.Set();
            }

            public override string GetHttpVerbName()
            {
                return this.body == null ? "GET" : "POST";
            }

            public override string GetKnownRequestHeader(int index)
            {
                switch (index)
                {
                    case HeaderCookie: return this.cookie;
                    case HeaderContentType: return this.body == null ? null : "application/x-www-form-urlencoded";
                    case HeaderContentLength: return this.body == null ? null : this.body.Length.ToString();
                    default: return base.GetKnownRequestHeader(index);
                }
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return this.body;
            }

            public override bool IsEntireEntityBodyIsPreloaded()
            {
                return true;
            }

            public override void SendStatus(int statusCode, string statusDescription)
            {
                this.Status = statusCode;
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                if (index == HeaderLocation)
                {
                    this.Location = value;
                }
            }
        }
    }

    /// <summary>
    /// What the site answered.
    /// </summary>
    [Serializable]
    public sealed class Answer
    {
        public Answer(int status, string location, string body)
        {
            this.Status = status;
            this.Location = location;
            this.Body = body;
        }

        public int Status { get; private set; }

        public string Location { get; private set; }

        public string Body { get; private set; }
    }
}
