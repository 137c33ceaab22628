<%@ Page Language="C#" %>
<%@ Register TagPrefix="p" Namespace="Privibex.Util.UIUtilities" Assembly="Library" %>
<%@ Register TagPrefix="g" Namespace="BRASAFEN.GADN.Util.UIUtilities" Assembly="Library" %>
<%@ Register TagPrefix="o" Namespace="OBDAVIO.MSFramework.Util.UIUtilities" Assembly="Library" %>
<%@ Register TagPrefix="x" TagName="Nested" Src="Nested.ascx" %>
<script runat="server">
    // The grids turn AutoGenerateColumns off in their OnLoad, so they are bound after it.
    void Page_PreRender(object sender, EventArgs e)
    {
        var rows = new[] { new { Name = "Ann", City = "Oslo" }, new { Name = "Ben", City = "Lima" }, new { Name = "Cy", City = "Rome" } };
        foreach (GridView grid in new GridView[] { pGrid, gGrid, oGrid })
        {
            grid.DataSource = rows;
            grid.DataBind();
        }
    }
</script>
<html>
<head><title>Server controls</title></head>
<body>
<form id="form1" runat="server">

<h2 id="privibex">Privibex.Util.UIUtilities</h2>
<p:PrivibexMenu ID="pMenu" runat="server" />
<p>Text: <p:PrivibexTextBox ID="pText" runat="server" Text="a<b>c" />
   Mandatory: <p:PrivibexTextBox ID="pMandatory" runat="server" Mandatory="true" />
   Read only: <p:PrivibexTextBox ID="pReadOnly" runat="server" Text="fixed" ReadOnly="true" /></p>
<p><p:PrivibexDropDown ID="pColour" runat="server" Category="colour">
     <asp:ListItem>Red</asp:ListItem><asp:ListItem>Blue</asp:ListItem></p:PrivibexDropDown>
   <p:PrivibexDropDown ID="pPlain" runat="server" /></p>
<p><p:PrivibexCheckbox ID="pCheck" runat="server" Text="Subscribe" Checked="true" />
   <p:PrivibexRadioButton ID="pRadio1" runat="server" GroupName="pGroup" Text="One" Checked="true" />
   <p:PrivibexRadioButton ID="pRadio2" runat="server" GroupName="pGroup" Text="Two" /></p>
<p:PrivibexDataGrid ID="pGrid" runat="server">
  <Columns><asp:BoundField HeaderText="Name" DataField="Name" /><asp:BoundField HeaderText="City" DataField="City" /></Columns>
</p:PrivibexDataGrid>
<p><p:PrivibexLinkButton ID="pLink" runat="server" Text="Open" NavigateUrl="Default.aspx" Target="_blank"
     MouseOverImage="over.png" MouseOutImage="out.png" />
   <p:PrivibexLinkButton ID="pSelf" runat="server" Text="Reload" NavigateUrl="Default.aspx"
     MouseOverImage="over.png" MouseOutImage="out.png" /></p>

<h2 id="gadn">BRASAFEN.GADN.Util.UIUtilities</h2>
<g:GADNMenu ID="gMenu" runat="server" />
<p>Text: <g:GADNtextbox ID="gText" runat="server" Text="a<b>c" />
   Mandatory: <g:GADNtextbox ID="gMandatory" runat="server" Mandatory="true" />
   Read only: <g:GADNtextbox ID="gReadOnly" runat="server" Text="fixed" ReadOnly="true" /></p>
<p><g:GADNDropDown ID="gColour" runat="server" Category="colour">
     <asp:ListItem>Red</asp:ListItem><asp:ListItem>Blue</asp:ListItem></g:GADNDropDown>
   <g:GADNDropDown ID="gPlain" runat="server" /></p>
<p><g:GADNCheckbox ID="gCheck" runat="server" Text="Subscribe" Checked="true" />
   <g:GADNRadioButton ID="gRadio1" runat="server" GroupName="gGroup" Text="One" Checked="true" />
   <g:GADNRadioButton ID="gRadio2" runat="server" GroupName="gGroup" Text="Two" /></p>
<g:GADNGridView ID="gGrid" runat="server">
  <Columns><asp:BoundField HeaderText="Name" DataField="Name" /><asp:BoundField HeaderText="City" DataField="City" /></Columns>
</g:GADNGridView>
<p><g:GADNLinkButton ID="gLink" runat="server" Text="Open" NavigateUrl="Default.aspx" Target="_blank"
     MouseOverImage="over.png" MouseOutImage="out.png" />
   <g:GADNLinkButton ID="gSelf" runat="server" Text="Reload" NavigateUrl="Default.aspx"
     MouseOverImage="over.png" MouseOutImage="out.png" /></p>

<h2 id="obdavio">OBDAVIO.MSFramework.Util.UIUtilities</h2>
<o:TCSMSFrameworkMenu ID="oMenu" runat="server" />
<p>Text: <o:TCSMSFrameworkTextBox ID="oText" runat="server" Text="a<b>c" />
   Mandatory: <o:TCSMSFrameworkTextBox ID="oMandatory" runat="server" Mandatory="true" />
   Read only: <o:TCSMSFrameworkTextBox ID="oReadOnly" runat="server" Text="fixed" ReadOnly="true" /></p>
<p><o:TCSMSFrameworkDropDown ID="oColour" runat="server" Category="colour">
     <asp:ListItem>Red</asp:ListItem><asp:ListItem>Blue</asp:ListItem></o:TCSMSFrameworkDropDown>
   <o:TCSMSFrameworkDropDown ID="oPlain" runat="server" /></p>
<p><o:TCSMSFrameworkCheckbox ID="oCheck" runat="server" Text="Subscribe" Checked="true" />
   <o:TCSMSFrameworkRadioButton ID="oRadio1" runat="server" GroupName="oGroup" Text="One" Checked="true" />
   <o:TCSMSFrameworkRadioButton ID="oRadio2" runat="server" GroupName="oGroup" Text="Two" /></p>
<o:TCSMSFrameworkDataGrid ID="oGrid" runat="server">
  <Columns><asp:BoundField HeaderText="Name" DataField="Name" /><asp:BoundField HeaderText="City" DataField="City" /></Columns>
</o:TCSMSFrameworkDataGrid>
<p><o:TCSMSFrameworkLinkButton ID="oLink" runat="server" Text="Open" NavigateUrl="Default.aspx" Target="_blank"
     MouseOverImage="over.png" MouseOutImage="out.png" />
   <o:TCSMSFrameworkLinkButton ID="oSelf" runat="server" Text="Reload" NavigateUrl="Default.aspx"
     MouseOverImage="over.png" MouseOutImage="out.png" /></p>

<h2 id="nested">Inside a user control</h2>
<x:Nested ID="nested" runat="server" />

<p><asp:Button ID="Post" runat="server" Text="Post" /></p>
</form>
</body>
</html>
