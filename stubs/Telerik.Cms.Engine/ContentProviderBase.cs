// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Globalization;
using System.Security.Principal;
using System.Threading;
using System.Web;
using Telerik.Cms.Engine.Security;
using Telerik.Security.Permissions;

namespace Telerik.Cms.Engine
{
    /// <summary>
    /// A content provider: a named in-memory store of content items, with its settings from the
    /// host's configuration and its permissions root.
    /// </summary>
    public class ContentProviderBase : ProviderBase
    {
        private readonly GlobalPermissions permissions = new GlobalPermissions();
        private readonly Dictionary<string, IMetaInfo> metaKeys = new Dictionary<string, IMetaInfo>();
        private readonly List<ContentItem> items = new List<ContentItem>();
        private readonly Dictionary<Guid, List<ContentItem>> versions = new Dictionary<Guid, List<ContentItem>>();
        private readonly List<ICategory> categories = new List<ICategory>();
        private readonly List<Comment> comments = new List<Comment>();

        /// <summary>Gets or sets a value indicating whether items of this provider take comments.</summary>
        public bool AllowComments { get; set; }

        /// <summary>Gets or sets a value indicating whether items of this provider go through a workflow.</summary>
        public bool AllowWorkflow { get; set; }

        /// <summary>Gets or sets the application-relative path of the command panel template.</summary>
        public string CommandPanelTemplate { get; set; }

        /// <summary>Gets or sets the format of an item's URL: {0} the id, {1} the provider name.</summary>
        public string ItemUrl { get; set; }

        /// <summary>Gets the permissions root of this provider, which holds the rights granted on it.</summary>
        public GlobalPermissions Permissions
        {
            get { return this.permissions; }
        }

        /// <summary>Gets the meta data fields of this provider's items, by field name.</summary>
        public virtual IDictionary<string, IMetaInfo> MetaKeys
        {
            get { return this.metaKeys; }
        }

        /// <summary>
        /// Reads the settings: allowComments, allowWorkflow, rights (names of <see cref="CrudRights"/>
        /// separated by ','), commandPanelTemplate, itemUrl and metaFields ("Name:ValueType;...").
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            this.AllowComments = config["allowComments"] == "true";
            this.AllowWorkflow = config["allowWorkflow"] == "true";
            this.CommandPanelTemplate = config["commandPanelTemplate"];
            this.ItemUrl = config["itemUrl"] ?? "~/Default.aspx?id={0}";
            foreach (string right in (config["rights"] ?? string.Empty).Split(','))
            {
                if (right.Trim().Length > 0)
                {
                    this.permissions.GrantedRights |= (int)typeof(CrudRights).GetField(right.Trim()).GetValue(null);
                }
            }
            foreach (string field in (config["metaFields"] ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = field.Split(':');
                this.metaKeys.Add(parts[0].Trim(), new MetaInfo(parts[0].Trim(), (MetaValueTypes)Enum.Parse(typeof(MetaValueTypes), parts[1].Trim())));
            }
        }

        /// <summary>
        /// Creates a new item of this provider, not yet saved.
        /// </summary>
        public ContentItem CreateContent()
        {
            return new ContentItem(this, Guid.NewGuid());
        }

        /// <summary>
        /// Saves an item: adds it when new, else replaces the stored one. The first save stamps the
        /// signed-in user as owner; every save stamps the time and keeps a version.
        /// </summary>
        public void SaveContent(ContentItem item)
        {
            lock (this.items)
            {
                int index = this.items.FindIndex(delegate(ContentItem i) { return i.ID == item.ID; });
                item.DateModified = DateTime.Now;
                if (index < 0)
                {
                    item.DateCreated = item.DateModified;
                    IPrincipal user = HttpContext.Current != null ? HttpContext.Current.User : Thread.CurrentPrincipal;
                    item.Owner = user != null ? user.Identity.Name : string.Empty;
                    this.items.Add(item);
                    this.versions[item.ID] = new List<ContentItem>();
                }
                else
                {
                    this.items[index] = item;
                }
                item.Version = this.versions[item.ID].Count + 1;
                this.versions[item.ID].Add(item.Copy());
            }
        }

        /// <summary>
        /// Gets the saved versions of an item, oldest first.
        /// </summary>
        public IList<ContentItem> GetVersions(Guid id)
        {
            List<ContentItem> list;
            return this.versions.TryGetValue(id, out list) ? list : new List<ContentItem>();
        }

        /// <summary>
        /// Gets a copy of one item, to read or to change and save.
        /// </summary>
        /// <returns>The item, or null when there is none with that identifier.</returns>
        public virtual IContent GetContent(Guid id)
        {
            ContentItem item = this.items.Find(delegate(ContentItem i) { return i.ID == id; });
            return item == null ? null : item.Copy();
        }

        /// <summary>
        /// Gets items that meet the filter, sorted and paged.
        /// </summary>
        /// <param name="from">The index of the first item to return.</param>
        /// <param name="max">The largest number of items to return; 0 or less returns all.</param>
        /// <param name="sortExpression">Such as "Publication_Date DESC"; null or empty keeps the stored order.</param>
        /// <param name="filter">Conditions taken in order, each joined to those before it by its JoinType; "#now" is the time of the query.</param>
        public virtual IList GetContent(int from, int max, string sortExpression, IMetaSearchInfo[] filter)
        {
            DateTime now = DateTime.Now;
            List<ContentItem> found = new List<ContentItem>();
            foreach (ContentItem item in this.items)
            {
                bool match = true;
                for (int i = 0; filter != null && i < filter.Length; i++)
                {
                    bool condition = ContentProviderBase.Matches(item.GetMetaData(filter[i].Key), filter[i], now);
                    match = i > 0 && filter[i].Join == JoinType.Or ? match || condition : match && condition;
                }
                if (match)
                {
                    found.Add(item.Copy());
                }
            }
            if (!string.IsNullOrEmpty(sortExpression))
            {
                string[] sort = sortExpression.Trim().Split(' ');
                int direction = sort.Length > 1 && sort[1].Equals("DESC", StringComparison.OrdinalIgnoreCase) ? -1 : 1;
                found.Sort(delegate(ContentItem a, ContentItem b)
                {
                    return direction * Comparer.Default.Compare(ContentProviderBase.SortValue(a, sort[0]), ContentProviderBase.SortValue(b, sort[0]));
                });
            }
            int count = max > 0 ? Math.Min(max, found.Count - from) : found.Count - from;
            return new ArrayList(count > 0 ? found.GetRange(from, count) : new List<ContentItem>());
        }

        /// <summary>
        /// Gets the categories of this provider.
        /// </summary>
        public virtual IList GetCategories()
        {
            return new ArrayList(this.categories);
        }

        /// <summary>
        /// Adds a category.
        /// </summary>
        public ICategory AddCategory(string name)
        {
            Category category = new Category(Guid.NewGuid(), name);
            this.categories.Add(category);
            return category;
        }

        /// <summary>
        /// Adds a visitor's comment on an item, dated now.
        /// </summary>
        public Comment AddComment(Guid itemId, string author, string text)
        {
            Comment comment = new Comment(Guid.NewGuid(), itemId, DateTime.Now) { Author = author, Text = text };
            lock (this.comments)
            {
                this.comments.Add(comment);
            }
            return comment.Copy();
        }

        /// <summary>
        /// Gets copies of the comments on an item, oldest first; with <see cref="Guid.Empty"/>, of every comment.
        /// </summary>
        public IList<Comment> GetComments(Guid itemId)
        {
            lock (this.comments)
            {
                return this.comments.FindAll(c => itemId == Guid.Empty || c.ParentID == itemId).ConvertAll(c => c.Copy());
            }
        }

        /// <summary>
        /// Gets a copy of a comment, to read or to change and save; null when there is none with that identifier.
        /// </summary>
        public Comment GetComment(Guid id)
        {
            lock (this.comments)
            {
                Comment comment = this.comments.Find(c => c.ID == id);
                return comment == null ? null : comment.Copy();
            }
        }

        /// <summary>
        /// Saves the author and text of a comment got through <see cref="GetComment"/>.
        /// </summary>
        public void SaveComment(Comment comment)
        {
            lock (this.comments)
            {
                int index = this.comments.FindIndex(c => c.ID == comment.ID);
                if (index < 0)
                {
                    throw new ArgumentException("There is no comment \"" + comment.ID + "\".", "comment");
                }
                this.comments[index] = comment.Copy();
            }
        }

        /// <summary>
        /// Gets the value an item is sorted by: a meta field, or DateModified / DateCreated.
        /// </summary>
        private static object SortValue(ContentItem item, string field)
        {
            if (field == "DateModified")
            {
                return item.DateModified;
            }
            return field == "DateCreated" ? item.DateCreated : item.GetMetaData(field);
        }

        /// <summary>
        /// Tells whether a value meets one condition; a missing value meets none.
        /// </summary>
        private static bool Matches(object value, IMetaSearchInfo info, DateTime now)
        {
            object wanted = "#now".Equals(info.Value) ? now : info.Value;
            if (value == null || wanted == null)
            {
                return false;
            }
            if (info.ValueType == MetaValueTypes.DateTime)
            {
                value = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                wanted = Convert.ToDateTime(wanted, CultureInfo.InvariantCulture);
            }
            else if (info.Condition == SearchCondition.Equal)
            {
                return string.Equals(value.ToString(), wanted.ToString(), StringComparison.OrdinalIgnoreCase);
            }
            int compared = Comparer.Default.Compare(value, wanted);
            switch (info.Condition)
            {
                case SearchCondition.LessThan: return compared < 0;
                case SearchCondition.LessOrEqual: return compared <= 0;
                case SearchCondition.GreaterThan: return compared > 0;
                case SearchCondition.MoreOrEqualsThan: return compared >= 0;
                default: return compared == 0;
            }
        }

        /// <summary>A meta field of the provider's items.</summary>
        private sealed class MetaInfo : IMetaInfo
        {
            public MetaInfo(string key, MetaValueTypes valueType)
            {
                this.Key = key;
                this.ValueType = valueType;
            }

            public string Key { get; private set; }

            public MetaValueTypes ValueType { get; private set; }
        }

        /// <summary>A category of the provider.</summary>
        private sealed class Category : ICategory
        {
            public Category(Guid id, string name)
            {
                this.ID = id;
                this.CategoryName = name;
            }

            public Guid ID { get; private set; }

            public string CategoryName { get; private set; }
        }
    }
}
