<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="SYVIVO.Login" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Logga in</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Login ID="Login1" runat="server" OnLoggedIn="Login1_LoggedIn" />
    </form>
</body>
</html>
