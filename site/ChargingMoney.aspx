<%@ Page Title="Top-up" Language="C#" MasterPageFile="~/Takeaway.master" Inherits="ChargingMoney" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:TextBox ID="txtCharging" runat="server" Text="0" />
            <ajaxToolkit:NumericUpDownExtender ID="txtCharging_NumericUpDownExtender" runat="server"
                TargetControlID="txtCharging" Minimum="0" Maximum="1000" Step="10" />
            <asp:Button ID="btnSubmit" runat="server" Text="Charging" OnClick="btnSubmit_Click" />
            <asp:GridView ID="gvChargingList" runat="server" AllowPaging="True" PageSize="5"
                OnPageIndexChanging="gvChargingList_PageIndexChanging" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
