<%@ Control Language="C#" %>
<%@ Register TagPrefix="p" Namespace="Privibex.Util.UIUtilities" Assembly="Library" %>
<%@ Register TagPrefix="g" Namespace="BRASAFEN.GADN.Util.UIUtilities" Assembly="Library" %>
<%@ Register TagPrefix="o" Namespace="OBDAVIO.MSFramework.Util.UIUtilities" Assembly="Library" %>
<script runat="server">
    // Runs on each text box's and drop-down's PreRender event.
    void Hint(object sender, EventArgs e)
    {
        ((WebControl)sender).ToolTip = "Required";
    }
</script>
<p><p:PrivibexTextBox ID="pText" runat="server" Mandatory="true" OnPreRender="Hint" />
   <p:PrivibexDropDown ID="pColour" runat="server" Category="colour" OnPreRender="Hint" />
   <p:PrivibexCheckbox ID="pCheck" runat="server" Text="Subscribe" />
   <p:PrivibexRadioButton ID="pRadio" runat="server" Text="One" /></p>
<p><g:GADNtextbox ID="gText" runat="server" Mandatory="true" OnPreRender="Hint" />
   <g:GADNDropDown ID="gColour" runat="server" Category="colour" OnPreRender="Hint" />
   <g:GADNCheckbox ID="gCheck" runat="server" Text="Subscribe" />
   <g:GADNRadioButton ID="gRadio" runat="server" Text="One" /></p>
<p><o:TCSMSFrameworkTextBox ID="oText" runat="server" Mandatory="true" OnPreRender="Hint" />
   <o:TCSMSFrameworkDropDown ID="oColour" runat="server" Category="colour" OnPreRender="Hint" />
   <o:TCSMSFrameworkCheckbox ID="oCheck" runat="server" Text="Subscribe" />
   <o:TCSMSFrameworkRadioButton ID="oRadio" runat="server" Text="One" /></p>
