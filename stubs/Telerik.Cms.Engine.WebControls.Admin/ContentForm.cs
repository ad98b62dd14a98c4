// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Cms.Web.UI;
using Telerik.Web.UI;

namespace Telerik.Cms.Engine.WebControls.Admin
{
    /// <summary>
    /// What the item views share: an item's fields to and from the layout template's controls, and item tables.
    /// </summary>
    /// <remarks>
    /// The fields are the meta keys of the item's provider and "Content"; a field's control is the template control
    /// with that ID, a <see cref="RadDatePicker"/> or an <see cref="ITextControl"/>. Missing ones are skipped.
    /// A "Tags" text control holds the item's tags, separated by commas.
    /// </remarks>
    internal static class ContentForm
    {
        /// <summary>
        /// Gets the content manager of the nearest ancestor that is an <see cref="IGenericContentHost"/>.
        /// </summary>
        internal static ContentManager ManagerOf(Control control)
        {
            Control parent = control.Parent;
            while (parent != null && !(parent is IGenericContentHost))
            {
                parent = parent.Parent;
            }

            if (parent == null)
            {
                throw new InvalidOperationException(control.GetType().Name + " must be inside an IGenericContentHost.");
            }

            return ((IGenericContentHost)parent).Manager;
        }

        /// <summary>
        /// Gets the item whose id a view's argument holds, or fails with 404.
        /// </summary>
        internal static ContentItem Requested(Control view, string param)
        {
            Guid id;
            ContentItem item = Guid.TryParse(param, out id) ? ContentForm.ManagerOf(view).Provider.GetContent(id) as ContentItem : null;
            if (item == null)
            {
                throw new HttpException(404, "There is no content item \"" + param + "\".");
            }

            return item;
        }

        /// <summary>
        /// Puts an item's fields into the template's controls.
        /// </summary>
        internal static void Show(GenericContainer container, ContentItem item)
        {
            foreach (string field in ContentForm.Fields(item))
            {
                object value = field == "Content" ? item.Content : item.GetMetaData(field);
                Control control = container.GetControl<Control>(field, false);
                if (control is RadDatePicker picker)
                {
                    picker.SelectedDate = value as DateTime?;
                }
                else if (control is ITextControl text)
                {
                    text.Text = ContentForm.Text(value);
                }
            }

            ITextControl tags = container.GetControl<ITextControl>("Tags", false);
            if (tags != null)
            {
                tags.Text = string.Join(", ", item.Tags);
            }
        }

        /// <summary>
        /// Sets an item's fields from the template's controls.
        /// </summary>
        internal static void Read(GenericContainer container, ContentItem item)
        {
            foreach (string field in ContentForm.Fields(item))
            {
                Control control = container.GetControl<Control>(field, false);
                object value;
                if (control is RadDatePicker picker)
                {
                    value = picker.SelectedDate;
                }
                else if (control is ITextControl text)
                {
                    value = text.Text;
                }
                else
                {
                    continue;
                }

                if (field == "Content")
                {
                    item.Content = value;
                }
                else
                {
                    item.SetMetaData(field, value);
                }
            }

            ITextControl tags = container.GetControl<ITextControl>("Tags", false);
            if (tags != null)
            {
                item.Tags.Clear();
                foreach (string tag in tags.Text.Split(','))
                {
                    if (tag.Trim().Length > 0)
                    {
                        item.Tags.Add(tag.Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Builds a table of items: a column per meta key of the provider, then the given columns.
        /// </summary>
        /// <param name="provider">The provider of the items.</param>
        /// <param name="items">The items, of type <see cref="ContentItem"/>.</param>
        /// <param name="headers">The headers of the given columns.</param>
        /// <param name="cells">Gets an item's cells of the given columns: texts, values or controls.</param>
        internal static Table Table(ContentProviderBase provider, IEnumerable items, string[] headers, Func<ContentItem, object[]> cells)
        {
            Table table = new Table();
            table.Rows.Add(ContentForm.Row(provider.MetaKeys.Keys.Concat(headers)));
            foreach (ContentItem item in items)
            {
                table.Rows.Add(ContentForm.Row(provider.MetaKeys.Keys.Select(item.GetMetaData).Concat(cells(item))));
            }

            return table;
        }

        /// <summary>
        /// Creates a link.
        /// </summary>
        internal static HyperLink Link(string text, string url)
        {
            return new HyperLink { Text = text, NavigateUrl = url };
        }

        /// <summary>
        /// Creates a list of links to a view's own command, one per name, with the name as the argument.
        /// </summary>
        internal static BulletedList Links(Control view, IEnumerable<string> names)
        {
            BulletedList list = new BulletedList { DisplayMode = BulletedListDisplayMode.HyperLink };
            foreach (string name in names)
            {
                list.Items.Add(new ListItem(name, ViewCommand.Build(ViewCommand.PathOf(view), name)));
            }

            return list;
        }

        /// <summary>
        /// Gets the fields of an item's provider.
        /// </summary>
        private static IEnumerable<string> Fields(ContentItem item)
        {
            return ContentManager.Providers[item.ProviderName].MetaKeys.Keys.Concat(new string[] { "Content" });
        }

        /// <summary>
        /// Gets the text of a value; dates as "yyyy-MM-dd HH:mm".
        /// </summary>
        private static string Text(object value)
        {
            return value is DateTime date ? date.ToString(RadDatePicker.DateFormat, CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates a table row of cells: controls, or values shown as encoded text.
        /// </summary>
        internal static TableRow Row(IEnumerable<object> cells)
        {
            TableRow row = new TableRow();
            foreach (object value in cells)
            {
                TableCell cell = new TableCell();
                if (value is Control control)
                {
                    cell.Controls.Add(control);
                }
                else
                {
                    cell.Text = HttpUtility.HtmlEncode(ContentForm.Text(value));
                }

                row.Cells.Add(cell);
            }

            return row;
        }
    }
}
