/*
 * Checks the HTML that the shared Site fixture fetched from Default.aspx, before and after its
 * postback. Each theory runs once per control set, "p", "g" and "o", whose element ids start with
 * that letter. Markup is read with regular expressions through Site.Tag, Site.Attr and Section, so
 * a check depends on the exact form of the rendered tags. Page holds the first rendering and
 * Posted the one returned after the fixture's form post.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

/// <summary>
/// The collection shares one Site instance, so the site is started and posted only once for all
/// these tests.
/// </summary>
[Collection("Site")]
public class PageTests
{
    readonly Site site;

    public PageTests(Site site)
    {
        this.site = site;
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void TextBoxFiltersItsTextAndCarriesItsScripts(string set)
    {
        string text = Site.Tag(site.Page, "input", set + "Text");
        Assert.Equal("abc", Site.Attr(text, "value"));
        Assert.Contains("background-color:" + site.Colour("TextBackColor"), Site.Attr(text, "style"));
        Assert.Equal("false", Site.Attr(text, "_Dirty"));
        Assert.Equal("return isNumberKey(event)", Site.Attr(text, "onkeypress"));
        Assert.Equal("return false", Site.Attr(text, "oncopy"));
        Assert.Equal("return false", Site.Attr(text, "onpaste"));
        Assert.Equal("Setting_Dirty('" + set + "Text')", Site.Attr(text, "onChange"));
        // Only the mandatory box gets an OnBlur check; the plain text box has none.
        Assert.Null(Site.Attr(text, "OnBlur"));
        string mandatory = Site.Tag(site.Page, "input", set + "Mandatory");
        Assert.Equal("ValidateText('" + set + "Mandatory')", Site.Attr(mandatory, "OnBlur"));
        // Accepts both a missing and an empty value attribute.
        Assert.Equal("", Site.Attr(mandatory, "value") ?? "");
        // The read-only control renders no input element; its text appears instead as a paragraph
        // in the set's section.
        Assert.Empty(Site.Tag(site.Page, "input", set + "ReadOnly"));
        Assert.Contains("Read only: fixed</p>", Site.Section(site.Page, set));
        // Each script appears exactly once on the whole page, although three sets and their nested
        // controls all use it.
        foreach (string script in new[] { "function ValidateText(", "function Setting_Dirty(", "function isNumberKey(" })
            Assert.Single(Regex.Matches(site.Page, Regex.Escape(script)).Cast<Match>());
        // The fixture posts "x+y", so the control drops the '+' before writing the value back.
        Assert.Equal("xy", Site.Attr(Site.Tag(site.Posted, "input", set + "Text"), "value"));
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void ControlsInAUserControlNameTheirOwnElementInTheirScripts(string set)
    {
        // Finds the input and select tags of the user control nested in this set; values are
        // decoded so the quoted arguments in the scripts can be matched.
        string[] tags = Regex.Matches(site.Page, "<(input|select)\\b[^>]*\\bid=\"nested_" + set + "[^>]*>").Cast<Match>()
            .Select(tag => WebUtility.HtmlDecode(tag.Value)).ToArray();
        Assert.Equal(4, tags.Length);
        var calls = tags.SelectMany(tag => Regex.Matches(tag, "(?:Setting_Dirty|ValidateText)\\('([^']*)'\\)").Cast<Match>()
            .Select(call => new { id = Site.Attr(tag, "id"), argument = call.Groups[1].Value })).ToArray();
        // Four tags carry five calls, so one of them holds two script calls.
        Assert.Equal(5, calls.Length);
        // Every script call must name the element's rendered id, with its "nested_" prefix, not
        // the id it has inside the user control.
        Assert.All(calls, call => Assert.Equal(call.id, call.argument));
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void TextBoxAndDropDownRaiseTheirPreRenderEvent(string set)
    {
        Assert.Equal("Required", Site.Attr(Site.Tag(site.Page, "input", "nested_" + set + "Text"), "title"));
        Assert.Equal("Required", Site.Attr(Site.Tag(site.Page, "select", "nested_" + set + "Colour"), "title"));
    }

    static string[] Options(string html, string id)
    {
        // Singleline lets the match span lines and the lazy .*? stops at the first closing
        // </select>.
        string select = Regex.Match(html, "<select[^>]*id=\"" + id + "\".*?</select>", RegexOptions.Singleline).Value;
        // A selected option is written with a leading "*", e.g. a selected Blue gives "*Blue";
        // selected must come right after "<option".
        return Regex.Matches(select, "<option( selected=\"selected\")?[^>]*>([^<]*)</option>").Cast<Match>()
            .Select(option => (option.Groups[1].Success ? "*" : "") + option.Groups[2].Value).ToArray();
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void DropDownPromptsForItsCategoryOnce(string set)
    {
        Assert.Equal(new[] { "Please select your colour", "Red", "Blue" }, Options(site.Page, set + "Colour"));
        // With no items, the list holds only the prompt, naming its category as [Empty].
        Assert.Equal(new[] { "Please select your [Empty]" }, Options(site.Page, set + "Plain"));
        // After the post that chose Blue the prompt still appears only once and Blue is selected.
        Assert.Equal(new[] { "Please select your colour", "Red", "*Blue" }, Options(site.Posted, set + "Colour"));
        Assert.Equal("Setting_Dirty('" + set + "Colour')", Site.Attr(Site.Tag(site.Page, "select", set + "Colour"), "onChange"));
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void CheckBoxAndRadioButtonMarkThemselvesDirty(string set)
    {
        foreach (string id in new[] { set + "Check", set + "Radio1", set + "Radio2" })
        {
            string input = Site.Tag(site.Page, "input", id);
            Assert.Equal("false", Site.Attr(input, "_Dirty"));
            Assert.Equal("Setting_Dirty('" + id + "')", Site.Attr(input, "onclick"));
        }
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void CheckBoxAndRadioButtonFollowThePostedChoice(string set)
    {
        // The fixture posts no field for the check box and posts Radio2 as the group's value, so
        // only Radio2 comes back checked.
        Assert.Null(Site.Attr(Site.Tag(site.Posted, "input", set + "Check"), "checked"));
        Assert.Null(Site.Attr(Site.Tag(site.Posted, "input", set + "Radio1"), "checked"));
        Assert.Equal("checked", Site.Attr(Site.Tag(site.Posted, "input", set + "Radio2"), "checked"));
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void GridTakesItsColoursFromTheSettings(string set)
    {
        string grid = Regex.Match(site.Page, "<table[^>]*id=\"" + set + "Grid\".*?</table>", RegexOptions.Singleline).Value;
        // The bordercolor attribute must equal the raw setting, while colours in styles are
        // compared in the form Site.Colour gives.
        Assert.Equal(site.Setting("GridItemBorderColor"), Site.Attr(grid, "bordercolor"));
        string[] rows = Regex.Matches(grid, "<tr style=\"([^\"]*)\"").Cast<Match>().Select(row => row.Groups[1].Value).ToArray();
        // One header row and three item rows: header, item, alternating item, then item again.
        Assert.Equal(4, rows.Length);
        Assert.Contains("background-color:" + site.Colour("GridHeaderBackColor") + ";border-color:" + site.Colour("GridHeaderBorderColor")
            + ";border-width:1px;border-style:Solid;", rows[0]);
        Assert.Contains("background-color:" + site.Colour("GridItemBackColor") + ";border-color:" + site.Colour("GridItemBorderColor")
            + ";border-width:1px;border-style:Solid;color:" + site.Colour("GridItemForeColor"), rows[1]);
        Assert.Contains("background-color:" + site.Colour("GridAltrItemBackColor") + ";border-color:" + site.Colour("GridAltrItemBorderColor")
            + ";border-width:1px;border-style:Solid;", rows[2]);
        Assert.Equal(rows[1], rows[3]);
        Assert.Equal(new[] { "Name", "City" }, Regex.Matches(grid, "<th[^>]*>([^<]*)</th>").Cast<Match>().Select(cell => cell.Groups[1].Value));
        Assert.Equal(new[] { "Ann", "Oslo", "Ben", "Lima", "Cy", "Rome" },
            Regex.Matches(grid, "<td>([^<]*)</td>").Cast<Match>().Select(cell => cell.Groups[1].Value));
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void LinkButtonShowsItsImageAndOpensItsUrl(string set)
    {
        // The anchor sits inside a span that carries the control's own id, so the anchor's id
        // joins the two.
        string link = Site.Tag(site.Page, "a", set + "Link_" + set + "Link"), self = Site.Tag(site.Page, "a", set + "Self_" + set + "Self");
        Assert.Matches("<span id=\"" + set + "Link\"><a\\b[^>]*id=\"" + set + "Link_" + set + "Link\"[^>]*>Open</a>", site.Page);
        // The control's id must appear only once, on the span and not also on the anchor.
        Assert.Single(Regex.Matches(site.Page, "id=\"" + set + "Link\"").Cast<Match>());
        Assert.Contains("height:20px;width:100px;", Site.Attr(link, "style"));
        Assert.Contains("background-image:url('out.png');", Site.Attr(link, "style"));
        Assert.Equal("window.open('Default.aspx', '_blank')", Site.Attr(link, "onclick"));
        Assert.Equal("window.open('Default.aspx', '_self')", Site.Attr(self, "onclick"));
        // The "_blank" link opens its URL only through onclick, while the "_self" link's href is a
        // javascript: call that also names the URL.
        Assert.DoesNotContain("Default.aspx", Site.Attr(link, "href"));
        Assert.Matches("^javascript:.*\"Default\\.aspx\"", Site.Attr(self, "href"));
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void LinkButtonSwapsItsOwnBackgroundOnHover(string set)
    {
        string link = Site.Tag(site.Page, "a", set + "Link_" + set + "Link");
        // The hover scripts change the anchor's own style, not another element.
        Assert.Equal("this.style.backgroundImage = 'url(over.png)';", Site.Attr(link, "onmouseover"));
        Assert.Equal("this.style.backgroundImage = 'url(out.png)';", Site.Attr(link, "onmouseout"));
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void MenuTransformsItsItemsAfterItsStylesheetAndScript(string set)
    {
        // The section limits the match to this set; the stylesheet link and script must come right
        // before the menu list.
        Match menu = Regex.Match(Site.Section(site.Page, set),
            "<link rel=\"stylesheet\" type=\"text/css\" href=\"[^\"]*menu\\.css\"><script language=\"javascript\" src=\"[^\"]*menu\\.js\"></script>\\s*<ul class=\"menu\">(.*?)</ul>",
            RegexOptions.Singleline);
        var items = XDocument.Load(Path.Combine(site.Root, "example", "menu.xml")).Root.Elements("item")
            .Select(item => (string)item.Attribute("href") + " " + item.Value);
        // The menu items must match example/menu.xml in order, each compared as its href and text.
        Assert.Equal(items, Regex.Matches(menu.Groups[1].Value, "<a href=\"([^\"]*)\">([^<]*)</a>").Cast<Match>()
            .Select(link => link.Groups[1].Value + " " + link.Groups[2].Value));
    }

    [Theory, InlineData("p"), InlineData("g"), InlineData("o")]
    public void MenuLinksItsStylesheetAndScriptByUrl(string set)
    {
        string section = Site.Section(site.Page, set);
        string css = Site.Attr(Regex.Match(section, "<link [^>]*>").Value, "href");
        string js = Site.Attr(Regex.Match(section, "<script [^>]*>").Value, "src");
        // The leading slash is trimmed because Url already ends with one; the served file must
        // match the one on disk exactly.
        Assert.Equal(File.ReadAllText(Path.Combine(site.Root, "example", "menu.css")), site.Get(css.TrimStart('/')));
        Assert.Equal(File.ReadAllText(Path.Combine(site.Root, "example", "menu.js")), site.Get(js.TrimStart('/')));
    }
}
