<%@ Application Language="C#" %>
<script runat="server">
    void Session_Start(object sender, EventArgs e)
    {
        // the signed-in colleague's alias: IIS fills REMOTE_USER from Windows sign-in, nginx from its Basic sign-in.
        Session["AliasID"] = Request.ServerVariables["REMOTE_USER"];
    }
</script>
