/*
 * Maintains a two-way map between friendly item paths and news item IDs, with every change made
 * under one lock in FormatURL. The static constructor pre-builds paths for the configured stores;
 * after that FormatURL adds a path the first time an item is formatted and returns the stored one
 * on later calls. GetUrlData resolves an incoming request path back to an item ID, and Paths
 * exposes every known path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using Telerik.Cms.Engine;
using Telerik.Framework;
using Telerik.News.Configuration;
using Telerik.Web;

namespace Telerik.News
{
    public class UrlRewriterService : IUrlRewriterService, ISingletonService
    {
        private static object syncRoot;
        /// <summary>
        /// Path (lowercase, no leading slash) to item ID; reverse holds the same pairs keyed by ID,
        /// and FormatURL adds to both together.
        /// </summary>
        private static Dictionary<string, Guid> cache;
        private static Dictionary<Guid, string> reverse;

        /// <summary>
        /// Fills the lookup maps at type load for each store whose cache mode is not None: All
        /// loads every item, otherwise only items published as of now, with the expiry condition
        /// joined by And.
        /// </summary>
        static UrlRewriterService()
        {
            syncRoot = new object();
            cache = new Dictionary<string, Guid>();
            reverse = new Dictionary<Guid, string>();

            foreach (GenericContentElement settings in NewsManager.ContentSettings.Values)
            {
                if (settings.UrlCacheMode != UrlCacheMode.None)
                {
                    NewsManager manager = new NewsManager(settings.ProviderName);
                    IList items;
                    if (settings.UrlCacheMode == UrlCacheMode.All)
                    {
                        items = manager.Content.GetContent();
                    }
                    else
                    {
                        MetaSearchInfo published = new MetaSearchInfo(MetaValueTypes.DateTime, manager.PublicationDateField, DateTime.Now, SearchCondition.LessOrEqual);
                        MetaSearchInfo notExpired = new MetaSearchInfo(MetaValueTypes.DateTime, manager.ExpirationDateField, DateTime.Now, SearchCondition.GreaterThan, JoinType.And);
                        items = manager.Content.GetContent(new IMetaSearchInfo[] { published, notExpired });
                    }

                    // Called only to record each item's path; the returned string is discarded.
                    foreach (IContent item in items)
                        FormatURL(item, settings);
                }
            }
        }

        public IUrlRewriteData GetUrlData()
        {
            if (HostingEnvironment.IsHosted)
                return GetUrlData(HttpContext.Current.Request.RawUrl);
            return null;
        }

        public IUrlRewriteData GetUrlData(string path)
        {
            // The query string is removed and the path normalised the way stored keys are, so
            // "/News/Hello.aspx?p=2" looks up "news/hello.aspx".
            if (path.Contains("?"))
                path = path.Remove(path.IndexOf('?'));

            Guid id;
            if (cache.TryGetValue(path.ToLower().TrimStart(new char[] { '/' }), out id))
                return new UrlRewriteData("ArticleID", id);
            return null;
        }

        public string GetItemUrl(object item)
        {
            return String.Empty;
        }

        public void Initialize()
        {
        }

        public static string FormatURL(IContent item, GenericContentElement settings)
        {
            lock (syncRoot)
            {
                string url;
                // An item already formatted keeps its first path, even if its meta data has
                // changed since.
                if (reverse.TryGetValue(item.ID, out url))
                    return url;

                // Matches [Field] tokens, with the field name in group 1, and {Token} tokens,
                // which are compared whole and case-sensitively.
                Regex regex = new Regex("\\[([^\\]]*)]|{([^}]*)}");
                MatchEvaluator evaluator = delegate(Match match)
                {
                    string token = match.ToString();
                    string fieldName = match.Groups[1].ToString();
                    if (token.StartsWith("["))
                    {
                        object value = item.GetMetaData(fieldName);
                        if (value != null)
                        {
                            if (value is DateTime)
                                return ((DateTime)value).ToString(settings.UrlDateTimeFormat);
                            string text = value.ToString().Trim();
                            // Runs of characters other than letters, digits, underscore and hyphen
                            // become the whitespace char: with "-", a Title of "Hello World!"
                            // gives "Hello-World-". Null values and unrecognised brace tokens
                            // become empty.
                            return Regex.Replace(text, "[^\\w\\d-]+", settings.UrlWhitespaceChar);
                        }
                    }
                    else
                    {
                        if (token == "{ID}")
                            return ((uint)item.ID.GetHashCode()).ToString();
                        if (token == "{GUID}")
                            return item.ID.ToString();
                    }
                    return String.Empty;
                };

                // With format "[Title].aspx" and the title above, the result is
                // "hello-world-.aspx".
                url = regex.Replace(settings.UrlRewriteFormat, evaluator).ToLower().TrimStart(new char[] { '/' });
                // When another item already holds the path, the item's unsigned ID hash, say 123,
                // is inserted: "news.aspx" becomes "news-123.aspx", a path without a dot gets
                // "-123" appended, and a path starting with "." gets "123" in front with no
                // hyphen.
                if (cache.ContainsKey(url))
                {
                    int extensionIndex = url.LastIndexOf('.');
                    string hash = ((uint)item.ID.GetHashCode()).ToString();
                    if (extensionIndex == 0)
                        url = url.Insert(extensionIndex, hash);
                    else if (extensionIndex > 0)
                        url = url.Insert(extensionIndex, "-" + hash);
                    else
                        url = url + "-" + hash;
                }

                cache.Add(url, item.ID);
                reverse.Add(item.ID, url);
                // Leading slashes were trimmed, as GetUrlData trims the paths it looks up.
                return url;
            }
        }

        /// <summary>
        /// A live view of the path keys, not a copy.
        /// </summary>
        public ICollection<string> Paths
        {
            get { return cache.Keys; }
        }
    }
}
