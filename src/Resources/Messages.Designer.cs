namespace Telerik.News.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Telerik.News.Resources.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AboutGroup {
            get {
                return ResourceManager.GetString("AboutGroup", resourceCulture);
            }
        }

        internal static string ACommentOn {
            get {
                return ResourceManager.GetString("ACommentOn", resourceCulture);
            }
        }

        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        internal static string AddACategory {
            get {
                return ResourceManager.GetString("AddACategory", resourceCulture);
            }
        }

        internal static string AddATag {
            get {
                return ResourceManager.GetString("AddATag", resourceCulture);
            }
        }

        internal static string AdditionalInfo {
            get {
                return ResourceManager.GetString("AdditionalInfo", resourceCulture);
            }
        }

        internal static string AddSubcategory {
            get {
                return ResourceManager.GetString("AddSubcategory", resourceCulture);
            }
        }

        internal static string AllContentItems {
            get {
                return ResourceManager.GetString("AllContentItems", resourceCulture);
            }
        }

        internal static string AllNews {
            get {
                return ResourceManager.GetString("AllNews", resourceCulture);
            }
        }

        internal static string AllNewsItems {
            get {
                return ResourceManager.GetString("AllNewsItems", resourceCulture);
            }
        }

        internal static string Allow {
            get {
                return ResourceManager.GetString("Allow", resourceCulture);
            }
        }

        internal static string AllTags {
            get {
                return ResourceManager.GetString("AllTags", resourceCulture);
            }
        }

        internal static string AlphabeticalList {
            get {
                return ResourceManager.GetString("AlphabeticalList", resourceCulture);
            }
        }
        
        internal static string Approve {
            get {
                return ResourceManager.GetString("Approve", resourceCulture);
            }
        }

        internal static string AreYouSure {
            get {
                return ResourceManager.GetString("AreYouSure", resourceCulture);
            }
        }

        internal static string AreYouSure_Delete {
            get {
                return ResourceManager.GetString("AreYouSure_Delete", resourceCulture);
            }
        }

        internal static string ArticleNotFound {
            get {
                return ResourceManager.GetString("ArticleNotFound", resourceCulture);
            }
        }

        internal static string ArticlePageEmpty {
            get {
                return ResourceManager.GetString("ArticlePageEmpty", resourceCulture);
            }
        }

        internal static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }
        
        internal static string AuthorInput {
            get {
                return ResourceManager.GetString("AuthorInput", resourceCulture);
            }
        }
        
        internal static string AuthorNote {
            get {
                return ResourceManager.GetString("AuthorNote", resourceCulture);
            }
        }

        internal static string BackToAllComments {
            get {
                return ResourceManager.GetString("BackToAllComments", resourceCulture);
            }
        }

        internal static string BackToAllNewsItems {
            get {
                return ResourceManager.GetString("BackToAllNewsItems", resourceCulture);
            }
        }

        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        internal static string CannotCreateAbsoluteUri {
            get {
                return ResourceManager.GetString("CannotCreateAbsoluteUri", resourceCulture);
            }
        }

        internal static string CannotFindControl {
            get {
                return ResourceManager.GetString("CannotFindControl", resourceCulture);
            }
        }

        internal static string Categories {
            get {
                return ResourceManager.GetString("Categories", resourceCulture);
            }
        }

        internal static string CategoriesDescription {
            get {
                return ResourceManager.GetString("CategoriesDescription", resourceCulture);
            }
        }

        internal static string CategoriesView_Template_Desc {
            get {
                return ResourceManager.GetString("CategoriesView_Template_Desc", resourceCulture);
            }
        }

        internal static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }

        internal static string CategoryExists {
            get {
                return ResourceManager.GetString("CategoryExists", resourceCulture);
            }
        }
        
        internal static string CategoryName {
            get {
                return ResourceManager.GetString("CategoryName", resourceCulture);
            }
        }
        
        internal static string CategoryNameEmpty {
            get {
                return ResourceManager.GetString("CategoryNameEmpty", resourceCulture);
            }
        }

        internal static string ChangeGroup {
            get {
                return ResourceManager.GetString("ChangeGroup", resourceCulture);
            }
        }

        internal static string ChangeLanguage {
            get {
                return ResourceManager.GetString("ChangeLanguage", resourceCulture);
            }
        }

        internal static string ChangePermissions {
            get {
                return ResourceManager.GetString("ChangePermissions", resourceCulture);
            }
        }

        internal static string CheckNewsFAQ {
            get {
                return ResourceManager.GetString("CheckNewsFAQ", resourceCulture);
            }
        }

        internal static string ChooseFromCategories {
            get {
                return ResourceManager.GetString("ChooseFromCategories", resourceCulture);
            }
        }

        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }

        internal static string CommandPanel_Categories_Desc {
            get {
                return ResourceManager.GetString("CommandPanel_Categories_Desc", resourceCulture);
            }
        }

        internal static string CommandPanel_NewsItems_Desc {
            get {
                return ResourceManager.GetString("CommandPanel_NewsItems_Desc", resourceCulture);
            }
        }

        internal static string CommandPanel_NewsItems_Title {
            get {
                return ResourceManager.GetString("CommandPanel_NewsItems_Title", resourceCulture);
            }
        }

        internal static string CommandPanel_Permissions_Desc {
            get {
                return ResourceManager.GetString("CommandPanel_Permissions_Desc", resourceCulture);
            }
        }

        internal static string CommandPanel_Tags_Desc {
            get {
                return ResourceManager.GetString("CommandPanel_Tags_Desc", resourceCulture);
            }
        }

        internal static string CommandPanel_Title {
            get {
                return ResourceManager.GetString("CommandPanel_Title", resourceCulture);
            }
        }

        internal static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }

        internal static string CommentEmpty {
            get {
                return ResourceManager.GetString("CommentEmpty", resourceCulture);
            }
        }

        internal static string CommentMessageModeration {
            get {
                return ResourceManager.GetString("CommentMessageModeration", resourceCulture);
            }
        }

        internal static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }

        internal static string CommentsDescription {
            get {
                return ResourceManager.GetString("CommentsDescription", resourceCulture);
            }
        }
        
        internal static string Content {
            get {
                return ResourceManager.GetString("Content", resourceCulture);
            }
        }

        internal static string ContentEmpty {
            get {
                return ResourceManager.GetString("ContentEmpty", resourceCulture);
            }
        }

        internal static string ContentItem {
            get {
                return ResourceManager.GetString("ContentItem", resourceCulture);
            }
        }

        internal static string ControlDescription {
            get {
                return ResourceManager.GetString("ControlDescription", resourceCulture);
            }
        }

        internal static string Create {
            get {
                return ResourceManager.GetString("Create", resourceCulture);
            }
        }

        internal static string Created {
            get {
                return ResourceManager.GetString("Created", resourceCulture);
            }
        }

        internal static string CreatedDateFormat {
            get {
                return ResourceManager.GetString("CreatedDateFormat", resourceCulture);
            }
        }

        internal static string CreateNews {
            get {
                return ResourceManager.GetString("CreateNews", resourceCulture);
            }
        }

        internal static string CreateThisNewsItem {
            get {
                return ResourceManager.GetString("CreateThisNewsItem", resourceCulture);
            }
        }

        internal static string CreateYourFirstNews {
            get {
                return ResourceManager.GetString("CreateYourFirstNews", resourceCulture);
            }
        }

        internal static string CreateYourFirstNewsTooltip {
            get {
                return ResourceManager.GetString("CreateYourFirstNewsTooltip", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }

        internal static string DefaultChannel {
            get {
                return ResourceManager.GetString("DefaultChannel", resourceCulture);
            }
        }

        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }

        internal static string DeleteBulk {
            get {
                return ResourceManager.GetString("DeleteBulk", resourceCulture);
            }
        }

        internal static string Deny {
            get {
                return ResourceManager.GetString("Deny", resourceCulture);
            }
        }

        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        internal static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }

        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }

        internal static string EditThisCategory {
            get {
                return ResourceManager.GetString("EditThisCategory", resourceCulture);
            }
        }

        internal static string EditThisNews {
            get {
                return ResourceManager.GetString("EditThisNews", resourceCulture);
            }
        }

        internal static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }

        internal static string ExpirationDate {
            get {
                return ResourceManager.GetString("ExpirationDate", resourceCulture);
            }
        }

        internal static string ExpirationDateFormat {
            get {
                return ResourceManager.GetString("ExpirationDateFormat", resourceCulture);
            }
        }

        internal static string ExploreNewsModule {
            get {
                return ResourceManager.GetString("ExploreNewsModule", resourceCulture);
            }
        }

        internal static string For {
            get {
                return ResourceManager.GetString("For", resourceCulture);
            }
        }
        
        internal static string FullDD {
            get {
                return ResourceManager.GetString("FullDD", resourceCulture);
            }
        }
        
        internal static string FullStory {
            get {
                return ResourceManager.GetString("FullStory", resourceCulture);
            }
        }
        
        internal static string GenericContentCategoriesFAQText {
            get {
                return ResourceManager.GetString("GenericContentCategoriesFAQText", resourceCulture);
            }
        }

        internal static string GoBack {
            get {
                return ResourceManager.GetString("GoBack", resourceCulture);
            }
        }

        internal static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }

        internal static string GroupOperations {
            get {
                return ResourceManager.GetString("GroupOperations", resourceCulture);
            }
        }

        internal static string Hidden {
            get {
                return ResourceManager.GetString("Hidden", resourceCulture);
            }
        }

        internal static string Hide {
            get {
                return ResourceManager.GetString("Hide", resourceCulture);
            }
        }

        internal static string HideBulk {
            get {
                return ResourceManager.GetString("HideBulk", resourceCulture);
            }
        }

        internal static string History {
            get {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }

        internal static string HowManyNews {
            get {
                return ResourceManager.GetString("HowManyNews", resourceCulture);
            }
        }

        internal static string HowToOrganizeNews {
            get {
                return ResourceManager.GetString("HowToOrganizeNews", resourceCulture);
            }
        }

        internal static string InvalidEmail {
            get {
                return ResourceManager.GetString("InvalidEmail", resourceCulture);
            }
        }

        internal static string IP {
            get {
                return ResourceManager.GetString("IP", resourceCulture);
            }
        }

        internal static string IsEditingContent {
            get {
                return ResourceManager.GetString("IsEditingContent", resourceCulture);
            }
        }

        internal static string ItemCount {
            get {
                return ResourceManager.GetString("ItemCount", resourceCulture);
            }
        }

        internal static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }

        internal static string ItemsCount {
            get {
                return ResourceManager.GetString("ItemsCount", resourceCulture);
            }
        }

        internal static string ItemsSelected {
            get {
                return ResourceManager.GetString("ItemsSelected", resourceCulture);
            }
        }

        internal static string ItemVersions {
            get {
                return ResourceManager.GetString("ItemVersions", resourceCulture);
            }
        }

        internal static string Less {
            get {
                return ResourceManager.GetString("Less", resourceCulture);
            }
        }

        internal static string MakeVisible {
            get {
                return ResourceManager.GetString("MakeVisible", resourceCulture);
            }
        }

        internal static string MakeVisibleBulk {
            get {
                return ResourceManager.GetString("MakeVisibleBulk", resourceCulture);
            }
        }

        internal static string Manage {
            get {
                return ResourceManager.GetString("Manage", resourceCulture);
            }
        }

        internal static string MandatoryFields {
            get {
                return ResourceManager.GetString("MandatoryFields", resourceCulture);
            }
        }

        internal static string MarkAsReadBulk {
            get {
                return ResourceManager.GetString("MarkAsReadBulk", resourceCulture);
            }
        }

        internal static string Modifier {
            get {
                return ResourceManager.GetString("Modifier", resourceCulture);
            }
        }

        internal static string Modify {
            get {
                return ResourceManager.GetString("Modify", resourceCulture);
            }
        }
        
        internal static string ModuleDescription {
            get {
                return ResourceManager.GetString("ModuleDescription", resourceCulture);
            }
        }
        
        internal static string ModuleTitle {
            get {
                return ResourceManager.GetString("ModuleTitle", resourceCulture);
            }
        }

        internal static string More {
            get {
                return ResourceManager.GetString("More", resourceCulture);
            }
        }

        internal static string MyTags {
            get {
                return ResourceManager.GetString("MyTags", resourceCulture);
            }
        }

        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        internal static string NameEmpty {
            get {
                return ResourceManager.GetString("NameEmpty", resourceCulture);
            }
        }

        internal static string NewCategoryEmpty {
            get {
                return ResourceManager.GetString("NewCategoryEmpty", resourceCulture);
            }
        }

        internal static string News {
            get {
                return ResourceManager.GetString("News", resourceCulture);
            }
        }

        internal static string NewsArchive_Desc {
            get {
                return ResourceManager.GetString("NewsArchive_Desc", resourceCulture);
            }
        }

        internal static string NewsArchive_Description {
            get {
                return ResourceManager.GetString("NewsArchive_Description", resourceCulture);
            }
        }

        internal static string NewsArchive_DisplayName {
            get {
                return ResourceManager.GetString("NewsArchive_DisplayName", resourceCulture);
            }
        }

        internal static string NewsCategoriesFAQText {
            get {
                return ResourceManager.GetString("NewsCategoriesFAQText", resourceCulture);
            }
        }

        internal static string NewsChannelDescription {
            get {
                return ResourceManager.GetString("NewsChannelDescription", resourceCulture);
            }
        }

        internal static string NewsChannels {
            get {
                return ResourceManager.GetString("NewsChannels", resourceCulture);
            }
        }

        internal static string NewsCommentsView_NewsCommentsEdit_Desc {
            get {
                return ResourceManager.GetString("NewsCommentsView_NewsCommentsEdit_Desc", resourceCulture);
            }
        }

        internal static string NewsCommentsView_NewsCommentsList_Desc {
            get {
                return ResourceManager.GetString("NewsCommentsView_NewsCommentsList_Desc", resourceCulture);
            }
        }

        internal static string NewsCommentsView_NewsCommentsPreview_Desc {
            get {
                return ResourceManager.GetString("NewsCommentsView_NewsCommentsPreview_Desc", resourceCulture);
            }
        }

        internal static string NewsFAQ {
            get {
                return ResourceManager.GetString("NewsFAQ", resourceCulture);
            }
        }

        internal static string NewsFAQText {
            get {
                return ResourceManager.GetString("NewsFAQText", resourceCulture);
            }
        }

        internal static string NewsInCategories {
            get {
                return ResourceManager.GetString("NewsInCategories", resourceCulture);
            }
        }

        internal static string NewsIndexSettingsControl_Desc {
            get {
                return ResourceManager.GetString("NewsIndexSettingsControl_Desc", resourceCulture);
            }
        }

        internal static string NewsIndexViewControl_Desc {
            get {
                return ResourceManager.GetString("NewsIndexViewControl_Desc", resourceCulture);
            }
        }

        internal static string NewsItemNew {
            get {
                return ResourceManager.GetString("NewsItemNew", resourceCulture);
            }
        }

        internal static string NewsItemNew_Desc {
            get {
                return ResourceManager.GetString("NewsItemNew_Desc", resourceCulture);
            }
        }

        internal static string NewsItems {
            get {
                return ResourceManager.GetString("NewsItems", resourceCulture);
            }
        }

        internal static string NewsItems_NewsItemHistory_Desc {
            get {
                return ResourceManager.GetString("NewsItems_NewsItemHistory_Desc", resourceCulture);
            }
        }

        internal static string NewsItemsView_EditTemplate_Desc {
            get {
                return ResourceManager.GetString("NewsItemsView_EditTemplate_Desc", resourceCulture);
            }
        }

        internal static string NewsItemsView_ListTemplate_Desc {
            get {
                return ResourceManager.GetString("NewsItemsView_ListTemplate_Desc", resourceCulture);
            }
        }

        internal static string NewsItemsView_NewsItemPreview_Desc {
            get {
                return ResourceManager.GetString("NewsItemsView_NewsItemPreview_Desc", resourceCulture);
            }
        }

        internal static string NewsItemsView_NewTemplate_Desc {
            get {
                return ResourceManager.GetString("NewsItemsView_NewTemplate_Desc", resourceCulture);
            }
        }

        internal static string NewsList {
            get {
                return ResourceManager.GetString("NewsList", resourceCulture);
            }
        }

        internal static string NewsList_Description {
            get {
                return ResourceManager.GetString("NewsList_Description", resourceCulture);
            }
        }

        internal static string NewsList_DisplayName {
            get {
                return ResourceManager.GetString("NewsList_DisplayName", resourceCulture);
            }
        }

        internal static string NewsList_SelectMode_Descr {
            get {
                return ResourceManager.GetString("NewsList_SelectMode_Descr", resourceCulture);
            }
        }

        internal static string NewsListSettings {
            get {
                return ResourceManager.GetString("NewsListSettings", resourceCulture);
            }
        }

        internal static string NewsProvider {
            get {
                return ResourceManager.GetString("NewsProvider", resourceCulture);
            }
        }

        internal static string NewsRssProviderName {
            get {
                return ResourceManager.GetString("NewsRssProviderName", resourceCulture);
            }
        }

        internal static string NewsSettingsSaved {
            get {
                return ResourceManager.GetString("NewsSettingsSaved", resourceCulture);
            }
        }

        internal static string NewsSettingsTitle {
            get {
                return ResourceManager.GetString("NewsSettingsTitle", resourceCulture);
            }
        }

        internal static string NewsTagsFAQText {
            get {
                return ResourceManager.GetString("NewsTagsFAQText", resourceCulture);
            }
        }

        internal static string NewsView_Description {
            get {
                return ResourceManager.GetString("NewsView_Description", resourceCulture);
            }
        }

        internal static string NewsView_DisplayName {
            get {
                return ResourceManager.GetString("NewsView_DisplayName", resourceCulture);
            }
        }

        internal static string NewsView_ItemListTemplate_Desc {
            get {
                return ResourceManager.GetString("NewsView_ItemListTemplate_Desc", resourceCulture);
            }
        }

        internal static string NewsView_SingleItemTemplate_Desc {
            get {
                return ResourceManager.GetString("NewsView_SingleItemTemplate_Desc", resourceCulture);
            }
        }

        internal static string NewsViewDesigner_Desc {
            get {
                return ResourceManager.GetString("NewsViewDesigner_Desc", resourceCulture);
            }
        }

        internal static string NewsViewPageNotSet {
            get {
                return ResourceManager.GetString("NewsViewPageNotSet", resourceCulture);
            }
        }

        internal static string NewTagEmpty {
            get {
                return ResourceManager.GetString("NewTagEmpty", resourceCulture);
            }
        }

        internal static string NextPage {
            get {
                return ResourceManager.GetString("NextPage", resourceCulture);
            }
        }

        internal static string NoCategories {
            get {
                return ResourceManager.GetString("NoCategories", resourceCulture);
            }
        }
        
        internal static string NoCategories1 {
            get {
                return ResourceManager.GetString("NoCategories1", resourceCulture);
            }
        }

        internal static string NoComments {
            get {
                return ResourceManager.GetString("NoComments", resourceCulture);
            }
        }

        internal static string NoNews {
            get {
                return ResourceManager.GetString("NoNews", resourceCulture);
            }
        }

        internal static string NoNewsSoFar {
            get {
                return ResourceManager.GetString("NoNewsSoFar", resourceCulture);
            }
        }

        internal static string NoNewsToDisplay {
            get {
                return ResourceManager.GetString("NoNewsToDisplay", resourceCulture);
            }
        }

        internal static string NoSelectedArticleID {
            get {
                return ResourceManager.GetString("NoSelectedArticleID", resourceCulture);
            }
        }

        internal static string NoTags {
            get {
                return ResourceManager.GetString("NoTags", resourceCulture);
            }
        }

        internal static string NotSet {
            get {
                return ResourceManager.GetString("NotSet", resourceCulture);
            }
        }

        internal static string Or {
            get {
                return ResourceManager.GetString("Or", resourceCulture);
            }
        }
        
        internal static string ParentContent {
            get {
                return ResourceManager.GetString("ParentContent", resourceCulture);
            }
        }

        internal static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }
        
        internal static string PermissionsDescription {
            get {
                return ResourceManager.GetString("PermissionsDescription", resourceCulture);
            }
        }
        
        internal static string PermissionsFAQ {
            get {
                return ResourceManager.GetString("PermissionsFAQ", resourceCulture);
            }
        }
        
        internal static string PermissionsFAQText {
            get {
                return ResourceManager.GetString("PermissionsFAQText", resourceCulture);
            }
        }
        
        internal static string PermissionsView_Template_Desc {
            get {
                return ResourceManager.GetString("PermissionsView_Template_Desc", resourceCulture);
            }
        }

        internal static string PopularityList {
            get {
                return ResourceManager.GetString("PopularityList", resourceCulture);
            }
        }

        internal static string Posted {
            get {
                return ResourceManager.GetString("Posted", resourceCulture);
            }
        }

        internal static string PostedDateFormat {
            get {
                return ResourceManager.GetString("PostedDateFormat", resourceCulture);
            }
        }

        internal static string PostThisComment {
            get {
                return ResourceManager.GetString("PostThisComment", resourceCulture);
            }
        }

        internal static string PreviousPage {
            get {
                return ResourceManager.GetString("PreviousPage", resourceCulture);
            }
        }

        internal static string PublicationDate {
            get {
                return ResourceManager.GetString("PublicationDate", resourceCulture);
            }
        }

        internal static string PublicationDateFormat {
            get {
                return ResourceManager.GetString("PublicationDateFormat", resourceCulture);
            }
        }

        internal static string Publish {
            get {
                return ResourceManager.GetString("Publish", resourceCulture);
            }
        }
        
        internal static string Read {
            get {
                return ResourceManager.GetString("Read", resourceCulture);
            }
        }

        internal static string Rename {
            get {
                return ResourceManager.GetString("Rename", resourceCulture);
            }
        }

        internal static string RenameTagEmpty {
            get {
                return ResourceManager.GetString("RenameTagEmpty", resourceCulture);
            }
        }

        internal static string RenameThisCategory {
            get {
                return ResourceManager.GetString("RenameThisCategory", resourceCulture);
            }
        }

        internal static string RenameThisTag {
            get {
                return ResourceManager.GetString("RenameThisTag", resourceCulture);
            }
        }

        internal static string ReportAsSpam {
            get {
                return ResourceManager.GetString("ReportAsSpam", resourceCulture);
            }
        }

        internal static string ResultsPageUrl {
            get {
                return ResourceManager.GetString("ResultsPageUrl", resourceCulture);
            }
        }

        internal static string Rollback {
            get {
                return ResourceManager.GetString("Rollback", resourceCulture);
            }
        }
        
        internal static string RssSettingsControl_Desc {
            get {
                return ResourceManager.GetString("RssSettingsControl_Desc", resourceCulture);
            }
        }
        
        internal static string RssViewControl_Desc {
            get {
                return ResourceManager.GetString("RssViewControl_Desc", resourceCulture);
            }
        }

        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }

        internal static string SaveBeforeSelectingAnotherRole {
            get {
                return ResourceManager.GetString("SaveBeforeSelectingAnotherRole", resourceCulture);
            }
        }

        internal static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }

        internal static string SavePermissions {
            get {
                return ResourceManager.GetString("SavePermissions", resourceCulture);
            }
        }

        internal static string SavePropertyChanges {
            get {
                return ResourceManager.GetString("SavePropertyChanges", resourceCulture);
            }
        }

        internal static string Schedule {
            get {
                return ResourceManager.GetString("Schedule", resourceCulture);
            }
        }

        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        internal static string SearchItemsBy {
            get {
                return ResourceManager.GetString("SearchItemsBy", resourceCulture);
            }
        }

        internal static string SearchNewsBy {
            get {
                return ResourceManager.GetString("SearchNewsBy", resourceCulture);
            }
        }

        internal static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        internal static string SelectAProvider {
            get {
                return ResourceManager.GetString("SelectAProvider", resourceCulture);
            }
        }

        internal static string SelectARole {
            get {
                return ResourceManager.GetString("SelectARole", resourceCulture);
            }
        }

        internal static string SelectCategories {
            get {
                return ResourceManager.GetString("SelectCategories", resourceCulture);
            }
        }

        internal static string SelectContentFrom {
            get {
                return ResourceManager.GetString("SelectContentFrom", resourceCulture);
            }
        }

        internal static string SelectContentInstructions {
            get {
                return ResourceManager.GetString("SelectContentInstructions", resourceCulture);
            }
        }

        internal static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }

        internal static string SelectedCategories {
            get {
                return ResourceManager.GetString("SelectedCategories", resourceCulture);
            }
        }
        
        internal static string SelectPage {
            get {
                return ResourceManager.GetString("SelectPage", resourceCulture);
            }
        }

        internal static string SetPermissionsForNewsModule {
            get {
                return ResourceManager.GetString("SetPermissionsForNewsModule", resourceCulture);
            }
        }

        internal static string SetPermissionsForThisRole {
            get {
                return ResourceManager.GetString("SetPermissionsForThisRole", resourceCulture);
            }
        }

        internal static string ShareInstructions {
            get {
                return ResourceManager.GetString("ShareInstructions", resourceCulture);
            }
        }

        internal static string ShareThisContent {
            get {
                return ResourceManager.GetString("ShareThisContent", resourceCulture);
            }
        }

        internal static string ShareThisItem {
            get {
                return ResourceManager.GetString("ShareThisItem", resourceCulture);
            }
        }
        
        internal static string ShowLastModifiedNews {
            get {
                return ResourceManager.GetString("ShowLastModifiedNews", resourceCulture);
            }
        }

        internal static string SingleNews_Description {
            get {
                return ResourceManager.GetString("SingleNews_Description", resourceCulture);
            }
        }

        internal static string SingleNews_DisplayName {
            get {
                return ResourceManager.GetString("SingleNews_DisplayName", resourceCulture);
            }
        }

        internal static string SingleNewsLocation {
            get {
                return ResourceManager.GetString("SingleNewsLocation", resourceCulture);
            }
        }

        internal static string SingleNewsUrl {
            get {
                return ResourceManager.GetString("SingleNewsUrl", resourceCulture);
            }
        }

        internal static string SingleNewsUrlDescriptionContent {
            get {
                return ResourceManager.GetString("SingleNewsUrlDescriptionContent", resourceCulture);
            }
        }

        internal static string SingleNewsUrlDescriptionTitle {
            get {
                return ResourceManager.GetString("SingleNewsUrlDescriptionTitle", resourceCulture);
            }
        }

        internal static string SingleNewsUrlTooltip {
            get {
                return ResourceManager.GetString("SingleNewsUrlTooltip", resourceCulture);
            }
        }

        internal static string SomeText {
            get {
                return ResourceManager.GetString("SomeText", resourceCulture);
            }
        }
        
        internal static string Source {
            get {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }
        
        internal static string SourceNote {
            get {
                return ResourceManager.GetString("SourceNote", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string SubcategoryName {
            get {
                return ResourceManager.GetString("SubcategoryName", resourceCulture);
            }
        }
        
        internal static string Summary {
            get {
                return ResourceManager.GetString("Summary", resourceCulture);
            }
        }
        
        internal static string SummaryDD {
            get {
                return ResourceManager.GetString("SummaryDD", resourceCulture);
            }
        }
        
        internal static string SummaryLength {
            get {
                return ResourceManager.GetString("SummaryLength", resourceCulture);
            }
        }
        
        internal static string SummaryNote {
            get {
                return ResourceManager.GetString("SummaryNote", resourceCulture);
            }
        }

        internal static string SyndicationType {
            get {
                return ResourceManager.GetString("SyndicationType", resourceCulture);
            }
        }
        
        internal static string TagCloud {
            get {
                return ResourceManager.GetString("TagCloud", resourceCulture);
            }
        }

        internal static string TaggedWith {
            get {
                return ResourceManager.GetString("TaggedWith", resourceCulture);
            }
        }

        internal static string Tags {
            get {
                return ResourceManager.GetString("Tags", resourceCulture);
            }
        }
        
        internal static string TagsDescription {
            get {
                return ResourceManager.GetString("TagsDescription", resourceCulture);
            }
        }
        
        internal static string TagsView_Template_Desc {
            get {
                return ResourceManager.GetString("TagsView_Template_Desc", resourceCulture);
            }
        }
        
        internal static string ThisCategoryIsSubcategoryOf {
            get {
                return ResourceManager.GetString("ThisCategoryIsSubcategoryOf", resourceCulture);
            }
        }

        internal static string ThisCommentIs {
            get {
                return ResourceManager.GetString("ThisCommentIs", resourceCulture);
            }
        }
        
        internal static string Thumbnail {
            get {
                return ResourceManager.GetString("Thumbnail", resourceCulture);
            }
        }
        
        internal static string ThumbnailNote {
            get {
                return ResourceManager.GetString("ThumbnailNote", resourceCulture);
            }
        }
        
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        internal static string TitleAndSummary {
            get {
                return ResourceManager.GetString("TitleAndSummary", resourceCulture);
            }
        }
        
        internal static string TitleEmpty {
            get {
                return ResourceManager.GetString("TitleEmpty", resourceCulture);
            }
        }
        
        internal static string TitleInput {
            get {
                return ResourceManager.GetString("TitleInput", resourceCulture);
            }
        }
        
        internal static string TitleNote {
            get {
                return ResourceManager.GetString("TitleNote", resourceCulture);
            }
        }

        internal static string TitleOnlyDD {
            get {
                return ResourceManager.GetString("TitleOnlyDD", resourceCulture);
            }
        }

        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }

        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }

        internal static string VersionDateFormat {
            get {
                return ResourceManager.GetString("VersionDateFormat", resourceCulture);
            }
        }

        internal static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }

        internal static string ViewNews {
            get {
                return ResourceManager.GetString("ViewNews", resourceCulture);
            }
        }

        internal static string ViewTagsAs {
            get {
                return ResourceManager.GetString("ViewTagsAs", resourceCulture);
            }
        }
        
        internal static string Visible {
            get {
                return ResourceManager.GetString("Visible", resourceCulture);
            }
        }

        internal static string WebSite {
            get {
                return ResourceManager.GetString("WebSite", resourceCulture);
            }
        }
        
        internal static string WhichNewsToDisplay {
            get {
                return ResourceManager.GetString("WhichNewsToDisplay", resourceCulture);
            }
        }
    }
}
