<%@ Page Title="Configuration" Language="C#" MasterPageFile="~/Takeaway.master" Inherits="SysConfig" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>Restaurant: <asp:TextBox ID="txtRestaurants" runat="server" />
        <asp:Button ID="btnRestaurants" runat="server" Text="Add restaurant" OnClick="btnRestaurants_Click" /></p>
    <p>Menu item of restaurant 1: <asp:TextBox ID="txtMenusName" runat="server" />
        price <asp:TextBox ID="txtMenusPrice" runat="server" />
        <asp:Button ID="btnMenus" runat="server" Text="Add menu item" OnClick="btnMenus_Click" /></p>
</asp:Content>
