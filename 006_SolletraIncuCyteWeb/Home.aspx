<%@ Page Language="C#" AutoEventWireup="true" Inherits="Solletra.IncuCyte.Web.Home" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblDeviceName" runat="server" /></h1>
        <p>Status: <span id="divStatusColoredSquare" runat="server" style="display:inline-block;width:1em;height:1em;"></span>
            <asp:Label ID="lblDeviceStatus" runat="server" /></p>
        <p><asp:HyperLink ID="lnkDownloadGui" runat="server">Download the desktop program</asp:HyperLink></p>
        <table>
            <tr><td>Controller version</td><td><asp:Label ID="lblIncuCyteControllerVersion" runat="server" /></td></tr>
            <tr><td>Firmware version</td><td><asp:Label ID="lblFirmwareVersion" runat="server" /></td></tr>
            <tr><td>Web service version</td><td><asp:Label ID="lblWebserviceVersion" runat="server" /></td></tr>
            <tr><td>Motion controller version</td><td><asp:Label ID="lblMotionControllerVersion" runat="server" /></td></tr>
            <tr><td>Disk capacity</td><td><asp:Label ID="lblCapacity" runat="server" /></td></tr>
            <tr><td>Used</td><td><asp:Label ID="lblUsedSpace" runat="server" /></td></tr>
            <tr><td>Free</td><td><asp:Label ID="lblFreeSpace" runat="server" /></td></tr>
        </table>
        <p>Support: <asp:Label ID="lblAmericaSupport" runat="server" /> | <asp:Label ID="lblEuropeSupport" runat="server" /> | <asp:Label ID="lblAsiaSupport" runat="server" /></p>
        <p><asp:HyperLink ID="lnkWebpage" runat="server" /></p>
        <p><asp:Label ID="lblCopyright" runat="server" /></p>
    </form>
</body>
</html>
