<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="System.Xml" %>
<%@ Import Namespace="Telerik.Cms.Configuration" %>
<%@ Import Namespace="Telerik.Cms.Engine" %>
<%@ Import Namespace="Telerik.Cms.Web" %>
<%@ Import Namespace="Telerik.Framework.Rss" %>
<%@ Import Namespace="Telerik.Rss" %>
<script runat="server">
    // Plays the host's RSS admin: feeds of the modules' channel providers, kept in memory, saved through the settings
    // control and shown by the view control. "?feed=N" serves feed N as RSS 2.0; "?provider=Name" serves an older
    // provider's GetFeed(), or GetFeed(settings) from the keys title, description, link, page, count, sort and type.
    private RssProviderInfo info;
    private IRssSettingsControl settings;

    private List<KeyValuePair<RssProviderInfo, IDictionary<string, string>>> Feeds
    {
        get
        {
            if (this.Application["RssFeeds"] == null)
            {
                this.Application["RssFeeds"] = new List<KeyValuePair<RssProviderInfo, IDictionary<string, string>>>();
            }
            return (List<KeyValuePair<RssProviderInfo, IDictionary<string, string>>>)this.Application["RssFeeds"];
        }
    }

    private int Edited
    {
        get { return int.Parse(this.Request.QueryString["edit"] ?? "-1"); }
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        NameValueCollection query = this.Request.QueryString;
        if (query["feed"] != null)
        {
            KeyValuePair<RssProviderInfo, IDictionary<string, string>> feed = this.Feeds[int.Parse(query["feed"])];
            RssChannelProvider provider = (RssChannelProvider)Activator.CreateInstance(Type.GetType(feed.Key.ProviderTypeName, true));
            provider.Initialize(new Dictionary<string, string>(feed.Value));
            RssChannel channel = new RssChannel();
            channel.Title = provider.Name;
            channel.Description = provider.Description;
            channel.Link = this.Request.Url;
            channel.Items.AddRange(provider.GetRssItems(query));
            this.Write(channel);
        }
        if (query["provider"] != null)
        {
            IRssFeedProvider provider = RssProviderService.Providers[query["provider"]];
            RssFeedSettings feed = new RssFeedSettings();
            feed.channelTitle = query["title"];
            feed.channelDescription = query["description"];
            feed.channelLink = query["link"];
            feed.singleItemPage = new Uri(this.Request.Url, query["page"] ?? "Default.aspx").ToString();
            feed.itemCount = int.Parse(query["count"] ?? "0");
            feed.sortExpression = query["sort"];
            feed.syndicationType = (SyndicationType)Enum.Parse(typeof(SyndicationType), query["type"] ?? "Full");
            this.Write((query.Count == 1 ? provider.GetFeed() : provider.GetFeed(feed)).Channels[0]);
        }
        if (!this.User.Identity.IsAuthenticated)
        {
            FormsAuthentication.RedirectToLoginPage();
            this.Response.End();
        }

        foreach (IModule module in HostSection.LoadModules())
        {
            if (module is IRssProviderModule && this.info == null)
            {
                this.info = ((IRssProviderModule)module).GetRssProviders()[0];
            }
        }
        for (int i = 0; i < this.Feeds.Count; i++)
        {
            Control view = (Control)Activator.CreateInstance(Type.GetType(this.Feeds[i].Key.ViewControlTypeName, true));
            ((IRssViewControl)view).InitializeSettings(this.Feeds[i].Value);
            this.FeedList.Controls.Add(new LiteralControl("<li>" + Server.HtmlEncode(this.Feeds[i].Key.Name)));
            this.FeedList.Controls.Add(view);
            this.FeedList.Controls.Add(new LiteralControl("<a href=\"Rss.aspx?feed=" + i + "\">Feed</a> <a href=\"Rss.aspx?edit=" + i + "\">Edit</a></li>"));
        }
        if (this.Edited >= 0)
        {
            this.info = this.Feeds[this.Edited].Key;
        }
        Control control = (Control)Activator.CreateInstance(Type.GetType(this.info.SettingsControlTypeName, true));
        control.ID = "rss";
        this.settings = (IRssSettingsControl)control;
        if (this.Edited >= 0)
        {
            this.settings.InitSettings(this.Feeds[this.Edited].Value);
        }
        this.FeedTitle.Text = Server.HtmlEncode(this.info.Name);
        this.Settings.Controls.Add(control);
        foreach (KeyValuePair<string, IRssFeedProvider> provider in RssProviderService.Providers)
        {
            foreach (RssChannel channel in provider.Value.GetChannels())
            {
                this.Older.Controls.Add(new LiteralControl("<li>" + Server.HtmlEncode(provider.Key + ": " + channel.Title)
                    + " <a href=\"Rss.aspx?provider=" + provider.Key + "\">Feed</a> <a href=\"Rss.aspx?provider=" + provider.Key
                    + "&amp;count=10&amp;sort=Publication_Date%20DESC&amp;type=Summary\">Newest 10, summaries</a></li>"));
            }
        }
    }

    private void Save(object sender, EventArgs e)
    {
        KeyValuePair<RssProviderInfo, IDictionary<string, string>> feed = new KeyValuePair<RssProviderInfo, IDictionary<string, string>>(this.info, this.settings.SaveSettings());
        if (this.Edited >= 0)
        {
            this.Feeds[this.Edited] = feed;
        }
        else
        {
            this.Feeds.Add(feed);
        }
        this.Response.Redirect("Rss.aspx");
    }

    // Writes a channel as RSS 2.0 and ends the response.
    private void Write(RssChannel channel)
    {
        this.Response.ContentType = "application/rss+xml";
        XmlWriter xml = XmlWriter.Create(this.Response.Output);
        xml.WriteStartElement("rss");
        xml.WriteAttributeString("version", "2.0");
        xml.WriteStartElement("channel");
        xml.WriteElementString("title", channel.Title ?? string.Empty);
        xml.WriteElementString("link", Convert.ToString(channel.Link));
        xml.WriteElementString("description", channel.Description ?? string.Empty);
        foreach (RssItem item in channel.Items)
        {
            xml.WriteStartElement("item");
            xml.WriteElementString("title", item.Title ?? string.Empty);
            if (item.Link != null)
            {
                xml.WriteElementString("link", item.Link.ToString());
            }
            xml.WriteElementString("description", item.Description ?? string.Empty);
            if (!string.IsNullOrEmpty(item.Author))
            {
                xml.WriteElementString("author", item.Author);
            }
            if (item.PubDate != DateTime.MinValue)
            {
                xml.WriteElementString("pubDate", item.PubDate.ToUniversalTime().ToString("r"));
            }
            xml.WriteEndElement();
        }
        xml.WriteEndElement();
        xml.WriteEndElement();
        xml.Flush();
        this.Response.End();
    }
</script>
<html>
<head><title>RSS feeds</title></head>
<body>
<form runat="server">
    <h1>RSS feeds</h1>
    <ul><asp:PlaceHolder ID="FeedList" runat="server" /></ul>
    <h2><asp:Literal ID="FeedTitle" runat="server" /></h2>
    <asp:PlaceHolder ID="Settings" runat="server" />
    <asp:Button ID="SaveButton" Text="Save" OnClick="Save" runat="server" />
    <h2>Older providers</h2>
    <ul><asp:PlaceHolder ID="Older" runat="server" /></ul>
</form>
</body>
</html>
