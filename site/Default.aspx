<%@ Page Title="Menu" Language="C#" MasterPageFile="~/Takeaway.master" Inherits="_Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><asp:Label ID="lblMsg" runat="server" /></p>
    <asp:GridView ID="gvMenus" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="5"
        OnRowCommand="gvMenus_RowCommand" OnPageIndexChanging="gvMenus_PageIndexChanging" OnSelectedIndexChanging="gvMenus_SelectedIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="Menu">
                <ItemTemplate>
                    <asp:HiddenField ID="hfMenuID" runat="server" Value='<%# Eval("MenuID") %>' />
                    <asp:Label ID="lblMenuName" runat="server" Text='<%# Eval("MenuName") %>' />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Price">
                <ItemTemplate><asp:Label ID="lblPrice" runat="server" Text='<%# Eval("Price") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Quantity">
                <ItemTemplate><asp:TextBox ID="txtQuantity" runat="server" Text="1" /></ItemTemplate>
            </asp:TemplateField>
            <asp:ButtonField CommandName="Submit" Text="order" />
        </Columns>
    </asp:GridView>
</asp:Content>
