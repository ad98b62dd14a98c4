<%@ Control Language="C#" CodeFile="NewsList.ascx.cs" Inherits="NewsList" %>
<p>News list: provider <%: ProviderName %>, categories <%: string.Join(", ", SelectedCategories ?? new string[0]) %>, count <%: NewsCount %>, single news page <%: SingleNewsPage %></p>
