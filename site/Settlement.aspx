<%@ Page Title="Settlement" Language="C#" MasterPageFile="~/Takeaway.master" Inherits="Settlement" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:GridView ID="gvSettlement" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="5"
                OnPageIndexChanging="gvSettlement_PageIndexChanging" OnSelectedIndexChanging="gvSettlement_SelectedIndexChanging">
                <Columns>
                    <asp:BoundField DataField="OrderID" HeaderText="Order" />
                    <asp:BoundField DataField="AliasID" HeaderText="Alias" />
                    <asp:BoundField DataField="MenuName" HeaderText="Menu" />
                    <asp:BoundField DataField="Price" HeaderText="Price" />
                    <asp:BoundField DataField="Quantity" HeaderText="Quantity" />
                    <asp:BoundField DataField="Cost" HeaderText="Cost" />
                    <asp:CommandField ShowSelectButton="True" SelectText="settle" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
