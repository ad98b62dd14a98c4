/*
 * Builds the design-time editing surface for the news list control. It loads a template into a
 * container and binds a radio list, a category grid, a count box, a page box and a picker to the
 * designed control's properties through property descriptors. CreateChildControls does all the
 * wiring: it resolves the provider name to pick a NewsManager, copies SelectedCategories into a
 * working list, and then binds the grid. User actions come back through the handlers, which update
 * the working list or the descriptors. The second radio item is what turns on category filtering.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Telerik.Cms.Engine;
using Telerik.Cms.Web.UI;
using Telerik.News.Resources;
using Telerik.Framework.Web;
using Telerik.Framework.Web.UI;
using Telerik.Framework.Web.UI.WebControls;
using Telerik.Framework.Web.Design;
using Telerik.Rss;
using Telerik.Data;
using Telerik.Security.Permissions;

namespace Telerik.News.Design
{
    /// <summary>
    /// Represents the designer for the News list control.
    /// </summary>
    public class NewsListControlDesigner : ControlDesigner
    {
        #region Fields

        /// <summary>
        /// Embedded template resource name, used both as LayoutTemplateName and in the
        /// WebSysTemplate attribute, and passed to ControlUtils.GetTemplate together with
        /// ItemTemplatePath.
        /// </summary>
        private const string NewsListControlDesignerTemplateName = "Telerik.News.Resources.ControlTemplates.Backend.NewsListControlDesigner.ascx";

        /// <summary>
        /// Loaded lazily by ItemTemplate, so a template assigned through the setter before the
        /// first read replaces the loaded one.
        /// </summary>
        private ITemplate itemTemplate = null;
		private string itemTemplatePath;

		private GenericContainer container = null;
		private PropertyEditorDialog editorDialog = null;
		private object component = null;
		private PropertyDescriptorCollection properties = null;
        private string providerName;
        private NewsManager manager = null;
        /// <summary>
        /// Working list of category names. CreateChildControls fills it from SelectedCategories,
        /// UpdateSelectedCategories changes it, and UpdateProperty writes it back only while the
        /// second radio item is selected.
        /// </summary>
        private List<string> selectedCategories = null;

        #endregion		
		
        #region Properties
        
        /// <summary>
        /// Path to the ascx control used to define the way newslist will be displayed.
        /// </summary>
		[WebSysTemplate(NewsListControlDesignerTemplateName, "NewsListControlDesigner_Desc", "/News", false, "2009-01-31")]
        public string ItemTemplatePath
        {
            get { return itemTemplatePath; }
            set { itemTemplatePath = value; }
        }

		/// <summary>
		/// Gets the name of the control template for the designer.
		/// </summary>
		protected override string LayoutTemplateName
	    {
            get { return NewsListControlDesignerTemplateName; }
	    }

		/// <summary>
		/// Loads the layout template for the item representations.
		/// </summary>
		public ITemplate ItemTemplate
        {
            get
            {
                if (this.itemTemplate == null)
                {
					// Loaded once and cached. Container is first read at DisplayedNews in
					// CreateChildControls, after providerName has been resolved, so the template
					// receives the resolved provider name.
					this.itemTemplate = ControlUtils.GetTemplate(this.ItemTemplatePath, this.LayoutTemplateName, this.GetType(), this.GetType(), this.GetType(), this.providerName);
                }

                return this.itemTemplate;
            }
            set
            {
                itemTemplate = value;
            }
        }
        
        /// <summary>
        /// Loads and gets the container of the designer.
        /// </summary>
        protected override GenericContainer Container
        {
			get
			{
				if (this.container == null)
				{
					// Built and instantiated only once, so every control lookup below finds the
					// same instances.
					this.container = new GenericContainer();
					this.ItemTemplate.InstantiateIn(this.container);
				}

				return this.container;
			}
        }

        #region Controls

        protected virtual ListControl DisplayedNews
        {
            get { return this.Container.GetControl<ListControl>("DisplayedNews", true); }
        }

        protected virtual GridView CategoriesList
        {
            get { return this.Container.GetControl<GridView>("categoriesList", true); }
        }

        protected virtual IButtonControl Edit
        {
            get { return this.Container.GetControl<IButtonControl>("edit", true); }
        }

        protected virtual IEditableTextControl NewsCount
        {
            get { return this.Container.GetControl<IEditableTextControl>("NewsCount", true); }
        }

        protected virtual IEditableTextControl SingleNewsPage
        {
            get { return this.Container.GetControl<IEditableTextControl>("SingleNewsPage", true); }
        }

        protected virtual IButtonControl Picker
        {
            get { return this.Container.GetControl<IButtonControl>("picker", true); }
        }

        protected virtual HtmlGenericControl SelectedNewsCategories
        {
            get { return this.Container.GetControl<HtmlGenericControl>("selectedNewsCategories", true); }
        }
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Left empty so that no enclosing tag is written; only the child controls render.
        /// </summary>
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            //Overridden
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
            //Overridden
        }

        protected override void CreateChildControls()
        {
            // Without a designed control nothing is wired, but the container is still added and
            // the grid is still data-bound below.
            if (this.DesignedControl != null)
            {
                this.component = this.DesignedControl;
                this.editorDialog = new PropertyEditorDialog();

                this.editorDialog.TypeContainer = this.component;
                this.editorDialog.PropertyChanged += this.EditorDialog_PropertyChanged;

                this.Controls.Add(this.editorDialog);

                this.properties = TypeDescriptor.GetProperties(this.component);
                PropertyDescriptor propertyDescriptor = properties.Find("ProviderName", false);
                // The value is read as an invariant string, and an empty result falls back to the
                // configured default provider.
                this.providerName = propertyDescriptor.Converter.ConvertToInvariantString(propertyDescriptor.GetValue(this.component));

                if (string.IsNullOrEmpty(providerName))
                {
                    providerName = NewsManager.DefaultContentProvider;
                }

                // The existing manager is reused only when its content provider already matches,
                // so a rebuild after RecreateChildControls doesn't create another one.
                if (manager == null || manager.Content.Provider.Name != providerName)
                {
                    manager = new NewsManager(providerName);
                }


                propertyDescriptor = properties.Find("SelectedCategories", false);

                // The stored string array is copied, and null or empty names are dropped. For
                // example, {"", "Sports"} becomes ["Sports"], so SetSelectedListItem then selects
                // the second item.
                if (propertyDescriptor.GetValue(this.component) != null)
                {
                    this.selectedCategories = new List<string>((string[])propertyDescriptor.GetValue(this.component));
                    this.selectedCategories.RemoveAll(IsEmptyString);
                }
                else
                {
                    this.selectedCategories = new List<string>();
                }

                // With AutoPostBack on, a radio change posts back at once and
                // DisplayedNews_SelectedIndexChanged runs.
                DisplayedNews.AutoPostBack = true;
                DisplayedNews.SelectedIndexChanged += this.DisplayedNews_SelectedIndexChanged;
                // Must run before AddDivAttribute and the CategoriesList.Enabled line, because
                // both read Items[1].Selected.
                this.SetSelectedListItem();

                this.AddDivAttribute();

                // The "ID" data key lets CategoriesList_RowCommand recover the category Guid by
                // row index.
                CategoriesList.DataKeyNames = new string[] { "ID" };
                CategoriesList.DataSource = manager.Content.GetCategories();
                CategoriesList.RowCommand += this.CategoriesList_RowCommand;
                CategoriesList.RowDataBound += this.CategoriesList_RowDataBound;
                CategoriesList.Enabled = DisplayedNews.Items[1].Selected;

                this.Edit.Command += this.Edit_Command;
                WebControl editButton = (WebControl)this.Edit;
                // Without View rights the button is hidden. Otherwise a client confirm either
                // posts back to Edit_Command, which redirects, or refreshes the parent and
                // navigates there directly; both paths leave the designer.
                if (!this.manager.GetPermission(CrudRights.View).CheckDemand())
                {
                    editButton.Visible = false;
                }
                else
                {
                    editButton.Attributes.Add("onclick", "if(confirm('" + Messages.SavePropertyChanges + "')){return true;}else{parent.controlManager.Refresh(); parent.location='Modules.aspx?module=News'; return false;}");
                }

                propertyDescriptor = properties.Find("NewsCount", false);
                NewsCount.TextChanged += this.Text_TextChanged;
                NewsCount.Text = propertyDescriptor.Converter.ConvertToInvariantString(propertyDescriptor.GetValue(this.component));

                propertyDescriptor = properties.Find("SingleNewsPage", false);
                SingleNewsPage.TextChanged += this.Text_TextChanged;
                SingleNewsPage.Text = propertyDescriptor.Converter.ConvertToInvariantString(propertyDescriptor.GetValue(this.component));


                // propertyDescriptor now refers to SingleNewsPage, so the picker edits that
                // property.
                Picker.CommandName = base.GetEditorType(propertyDescriptor);
                // CommandName carries the editor type and CommandArgument the property name;
                // Picker_Command reads both.
                Picker.CommandArgument = propertyDescriptor.Name;
                Picker.Command += Picker_Command;
            }

            // The container is added after the editor dialog. DataBind runs last so that
            // CategoriesList_RowDataBound can read the working list filled above.
            this.Controls.Add(this.Container);
            CategoriesList.DataBind();
        }

		/// <summary>
		/// Writes SelectedCategories: the working list when the second radio item is selected,
		/// otherwise an empty array. For example, the first item selected with ["Sports"] in the
		/// list still writes {}. Then raises the property-changed event.
		/// </summary>
		public override void UpdateProperty(object ctrl, object component)
		{
		    List<String> selectedCategories = new List<string>();
			PropertyDescriptor prop = this.properties.Find("SelectedCategories", false);

		    if (DisplayedNews.Items[1].Selected)
		    {
		        selectedCategories = this.selectedCategories;
		    }

		    prop.SetValue(this.component, selectedCategories.ToArray());

			base.OnPropertyChanged(EventArgs.Empty);
		}

        /// <summary>
        /// Selects index 1 only when at least one non-empty category name is present; otherwise
        /// selects index 0.
        /// </summary>
        private void SetSelectedListItem()
        {
            this.DisplayedNews.ClearSelection();
            int selectedIndex = 0;
            if (this.selectedCategories != null && this.selectedCategories.Count > 0)
            {
                selectedIndex = 1;
            }
            DisplayedNews.Items[selectedIndex].Selected = true;
        }

        /// <summary>
        /// Closes the designer window first, then registers a script block that navigates the
        /// parent frame to the URL exactly as given.
        /// </summary>
        private void Redirect(string url)
        {
            base.OnCloseWindow(EventArgs.Empty);

            // redirect
            string script = "parent.location='" + url + "';";
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "redirect", script, true);
        }

        /// <summary>
        /// Syncs the working list with every data-row checkbox through the CategoryName attribute
        /// set in CategoriesList_RowDataBound. Names not shown in the grid are kept. For example,
        /// [A,B] with row A unchecked and row C checked becomes [B,C].
        /// </summary>
        private void UpdateSelectedCategories()
        {
            foreach (GridViewRow row in this.CategoriesList.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    CheckBox checker = (CheckBox)row.FindControl("categorySelectedCheckbox");
                    if (checker == null)
                    {
                        throw new Exception(string.Format(Messages.CannotFindControl, "categorySelectedCheckbox", "categoriesList ItemTemplate"));
                    }

                    if (checker.Checked)
                    {
                        // The Contains check keeps names unique, so the later Remove deletes the
                        // only occurrence.
                        if (!this.selectedCategories.Contains(checker.Attributes["CategoryName"]))
                        {
                            this.selectedCategories.Add(checker.Attributes["CategoryName"]);
                        }
                    }
                    else
                    {
                        if (this.selectedCategories.Contains(checker.Attributes["CategoryName"]))
                        {
                            this.selectedCategories.Remove(checker.Attributes["CategoryName"]);
                        }
                    }
                }
            }
            this.selectedCategories.RemoveAll(IsEmptyString);
        }

        private bool IsEmptyString(String s)
        {
            return String.IsNullOrEmpty(s);
        }
        /// <summary>
        /// Only unchecks the boxes and leaves the working list as it is. UpdateProperty still
        /// writes an empty array while the first item is selected.
        /// </summary>
        private void ClearSelectedCategories()
        {
            foreach (GridViewRow row in this.CategoriesList.Rows)
            {
                if (row.RowType == DataControlRowType.DataRow)
                {
                    CheckBox checker = (CheckBox)row.FindControl("categorySelectedCheckbox");
                    if (checker == null)
                    {
                        throw new Exception(string.Format(Messages.CannotFindControl, "categorySelectedCheckbox", "categoriesList ItemTemplate"));
                    }

                    if (checker.Checked)
                    {
                        checker.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// The CSS class becomes "selectedItems selectedItemsDisabled" whenever the second radio
        /// item is not selected.
        /// </summary>
        private void AddDivAttribute()
        {
            string attributeValue = "selectedItems";
            if (!DisplayedNews.Items[1].Selected)
            {
                attributeValue += " selectedItemsDisabled";
            }
            this.SelectedNewsCategories.Attributes.Add("class", attributeValue);
        }
        #endregion

        #region Event handlers
        private void Text_TextChanged(object sender, EventArgs e)
        {
            base.UpdateProperty(sender, component);
        }

        /// <summary>
        /// Grid editing follows the second item. When it is turned off, the checkboxes are cleared,
        /// the div class is recomputed, and the change is pushed through base.UpdateProperty.
        /// </summary>
        private void DisplayedNews_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CategoriesList.Enabled = (((RadioButtonList)sender).Items[1].Selected);
            if (!this.CategoriesList.Enabled)
            {
                ClearSelectedCategories();
            }
            this.AddDivAttribute();
            base.UpdateProperty(sender, component);
        }

        /// <summary>
        /// Opens the editor dialog for the property named in CommandArgument, which
        /// CreateChildControls set to SingleNewsPage, with its current value.
        /// </summary>
        private void Picker_Command(object sender, CommandEventArgs e)
        {
            string propertyName = (string)e.CommandArgument;
            PropertyDescriptor property = this.properties.Find(propertyName, false);
            object currentValue = property.GetValue(this.component);

            this.editorDialog.Show(propertyName, e.CommandName, currentValue, this.component);
        }

        /// <summary>
        /// After the value is applied and the change is raised, the children are rebuilt so the
        /// text boxes show the new value.
        /// </summary>
        private void EditorDialog_PropertyChanged(object source, PropertyValueChangedEventArgs e)
        {
            PropertyDescriptor property;
            this.SetProperty(this.component, this.properties, e.PropertyName, e.PropertyValue, out property);

            this.OnPropertyChanged(EventArgs.Empty);

            this.RecreateChildControls();
        }

        /// <summary>
        /// CommandArgument is the row index into DataKeys. Only "View" is handled, and any other
        /// command is ignored.
        /// </summary>
        private void CategoriesList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int rowIndex = System.Convert.ToInt32(e.CommandArgument);
            GridView source = (GridView)sender;
            Guid category = new Guid(source.DataKeys[rowIndex].Values["ID"].ToString());

            switch (e.CommandName)
            {
                case "View":
                    {
						Redirect("Modules.aspx?module=News&CategoryID=" + category);
                        break;
                    }
            }
        }

        private void CategoriesList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The template must supply this checkbox in every data row, otherwise binding
                // stops with an exception.
                CheckBox checker = (CheckBox)e.Row.FindControl("categorySelectedCheckbox");
                if (checker == null)
                {
                    throw new Exception(string.Format(Messages.CannotFindControl, "categorySelectedCheckbox", "categoriesList ItemTemplate"));
                }
                ICategory category = (ICategory)e.Row.DataItem;

                checker.CheckedChanged += this.categorySelectedCheckbox_CheckedChanged;
                // The attribute ties each checkbox to its category name for
                // UpdateSelectedCategories, and the check state is seeded from the working list.
                checker.Attributes.Add("CategoryName", category.CategoryName);
                checker.Checked = this.selectedCategories.Contains(category.CategoryName);

                // The third cell is treated as the view column: it is hidden without View rights,
                // and otherwise its first control gets the same confirm-or-navigate script as the
                // edit button, pointing at that category.
                if (e.Row.Cells[2] != null)
                {
                    if (!this.manager.GetPermission(CrudRights.View).CheckDemand())
                    {
                        e.Row.Cells[2].Visible = false;
                    }
                    else
                    {
                        WebControl viewButton = (WebControl)(e.Row.Cells[2]).Controls[0];

                        if (viewButton != null)
                        {
                            viewButton.Attributes.Add("onclick", "if(confirm('" + Messages.SavePropertyChanges + "')){return true;}else{parent.controlManager.Refresh(); parent.location='Modules.aspx?module=News&CategoryID=" + category.ID + "'; return false;}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The working list is recomputed from all checkboxes before the change is pushed, so one
        /// toggle reflects the whole grid.
        /// </summary>
        private void categorySelectedCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateSelectedCategories();
            base.UpdateProperty(sender, component);
        }

        /// <summary>
        /// Leaves the designer for the news module page by way of Redirect.
        /// </summary>
        private void Edit_Command(object sender, CommandEventArgs e)
        {
			this.Redirect("Modules.aspx?module=News");
        }
        #endregion
	}
}
