/*
 * Locates the repository by walking up from the test output folder until example/serve exists,
 * then loads example/web.config. It starts the site with that script on a loopback port, polls
 * Default.aspx until it answers, then posts the form back once with set values for each control
 * set. Page and Posted keep both responses for the tests; the static helpers pick tags, attributes
 * and sections out of them with regular expressions.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Xunit;

/// <summary>
/// Starts the example site with its start command on a free loopback port, reads Default.aspx,
/// posts it back once, and stops the site at the end.
/// </summary>
public class Site : IDisposable
{
    /// <summary>
    /// All four are set only in the constructor; Page is the first rendering and Posted the reply
    /// to the postback.
    /// </summary>
    public readonly string Root, Url, Page, Posted;
    readonly Process serve;
    readonly XDocument config;

    public Site()
    {
        Root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(Root, "example", "serve")))
            Root = Path.GetDirectoryName(Root.TrimEnd('/'));
        config = XDocument.Load(Path.Combine(Root, "example", "web.config"));
        // Port 0 lets the system pick a free port; the listener is stopped so the site can bind
        // it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        serve = Process.Start(new ProcessStartInfo("bash", "example/serve " + port) { WorkingDirectory = Root, UseShellExecute = false });
        Url = "http://127.0.0.1:" + port + "/";
        // Retries once a second while the request fails with a WebException, and rethrows once
        // three minutes have passed or the server process has exited.
        for (var deadline = DateTime.Now.AddMinutes(3); Page == null; Thread.Sleep(1000))
        {
            try { Page = Get("Default.aspx"); }
            catch (WebException) { if (DateTime.Now > deadline || serve.HasExited) throw; }
        }
        var form = new NameValueCollection();
        // Copies every hidden field, decoded, so the postback carries the page's state; the
        // pattern needs the attributes in the order type, name, id, value.
        foreach (Match hidden in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            form[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
        foreach (string set in new[] { "p", "g", "o" })
        {
            // "x+y" tests the text filter, the Plain list posts its prompt text, the group picks
            // Radio2, and no check box field is sent so it ends unchecked.
            form[set + "Text"] = "x+y";
            form[set + "Mandatory"] = "m";
            form[set + "Colour"] = "Blue";
            form[set + "Plain"] = "Please select your [Empty]";
            form[set + "Group"] = set + "Radio2";
        }
        // Names the submit button so the server treats the post as its click.
        form["Post"] = "Post";
        using (var client = new WebClient())
            Posted = client.Encoding.GetString(client.UploadValues(Url + "Default.aspx", form));
    }

    public string Get(string path)
    {
        using (var client = new WebClient())
            return client.DownloadString(Url + path);
    }

    /// <summary>The colour of an appSetting of example/web.config, as the controls write it in a style.</summary>
    public string Colour(string key)
    {
        // Parsing and rewriting the setting gives it the same form the controls write in their
        // styles.
        return ColorTranslator.ToHtml(ColorTranslator.FromHtml(Setting(key)));
    }

    public string Setting(string key)
    {
        // Single throws when the key is missing or appears more than once.
        return config.Descendants("add")
            .Single(add => (string)add.Attribute("key") == key).Attribute("value").Value;
    }

    /// <summary>The start tag of the element with this name and id.</summary>
    public static string Tag(string html, string name, string id)
    {
        // Returns the first match, or an empty string when none matches, for which Attr then
        // returns null.
        return Regex.Match(html, "<" + name + "\\b[^>]*\\bid=\"" + id + "\"[^>]*>").Value;
    }

    public static string Attr(string tag, string name)
    {
        // The leading whitespace keeps the name from matching the end of a longer attribute name;
        // case is ignored, so "onChange" also finds onchange.
        Match value = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
        return value.Success ? WebUtility.HtmlDecode(value.Groups[1].Value) : null;
    }

    /// <summary>The part of the page that shows one set of controls, from its heading to the next.</summary>
    public static string Section(string html, string set)
    {
        // Any set other than "p" or "g" maps to the obdavio heading.
        string id = set == "p" ? "privibex" : set == "g" ? "gadn" : "obdavio";
        // The lookahead ends the section before the next heading or the submit paragraph, without
        // including it.
        return Regex.Match(html, "<h2 id=\"" + id + "\">.*?(?=<h2|<p><input type=\"submit\")", RegexOptions.Singleline).Value;
    }

    public void Dispose()
    {
        // Sends SIGTERM to the server process, then waits up to ten seconds for it to exit.
        Process.Start("kill", "-TERM " + serve.Id).WaitForExit();
        serve.WaitForExit(10000);
    }
}

/// <summary>
/// Binds the Site fixture to the "Site" collection named by the test classes.
/// </summary>
[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<Site>
{
}
