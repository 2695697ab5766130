<%@ Page Title="Orders" Language="C#" MasterPageFile="~/Takeaway.master" Inherits="Orders" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:GridView ID="gvOrderList" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="5"
                OnPageIndexChanging="gvOrderList_PageIndexChanging" OnSelectedIndexChanging="gvOrderList_SelectedIndexChanging">
                <Columns>
                    <asp:CommandField ShowSelectButton="True" SelectText="cancel" />
                    <asp:BoundField DataField="OrderID" HeaderText="Order" />
                    <asp:BoundField DataField="MenuName" HeaderText="Menu" />
                    <asp:BoundField DataField="Price" HeaderText="Price" />
                    <asp:BoundField DataField="Quantity" HeaderText="Quantity" />
                    <asp:BoundField DataField="Cost" HeaderText="Cost" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
