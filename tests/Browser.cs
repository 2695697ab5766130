using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// The site as start.sh runs it, on a copy of the site folder whose database is made anew
/// </summary>
public sealed class SiteFixture : IDisposable
{
    /// <summary>
    /// Must match the PORT handed to start.sh below.
    /// </summary>
    public const string Address = "http://127.0.0.1:18080/";

    private readonly string copy = Path.Combine(Path.GetTempPath(), "takeorder-" + Guid.NewGuid());
    private readonly Process site;

    public SiteFixture()
    {
        // The site runs on a throwaway copy. Deleting Takeaway.sdf makes its database new for each
        // fixture.
        Process.Start("cp", "-r " + Path.Combine(BusinessTests.Root, "site") + " " + this.copy).WaitForExit();
        File.Delete(Path.Combine(this.DataDirectory, "Takeaway.sdf"));
        ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(BusinessTests.Root, "start.sh")) { UseShellExecute = false };
        start.EnvironmentVariables["SITE"] = this.copy;
        start.EnvironmentVariables["PORT"] = "18080";
        start.EnvironmentVariables["FASTCGI_PORT"] = "18081";
        this.site = Process.Start(start);
        // Polls once a second. After 120 failures the filter no longer matches, and the exception
        // fails the fixture.
        for (int second = 0; ; second++)
        {
            try
            {
                // Any failure here, refused connection or error status, counts as not ready yet.
                new Browser("bob").Get("SysConfig.aspx");
                return;
            }
            catch (Exception) when (second < 120)
            {
                Thread.Sleep(1000);
            }
        }
    }

    public string DataDirectory
    {
        get { return Path.Combine(this.copy, "App_Data"); }
    }

    public void Dispose()
    {
        // Only the started bash process is signalled before the copy is removed.
        Process.Start("kill", this.site.Id.ToString()).WaitForExit();
        this.site.WaitForExit();
        Directory.Delete(this.copy, true);
    }
}

/// <summary>
/// A colleague's browser: signed in through nginx, keeping its session, posting a page's form back
/// </summary>
public sealed class Browser
{
    /// <summary>
    /// Prefix the master page puts on control names inside the content placeholder.
    /// </summary>
    public const string Content = "ctl00$ContentPlaceHolder1$";

    private readonly HttpClient client;

    public Browser(string alias)
    {
        // Redirects are handled by Read. The cookie container keeps the session between requests.
        this.client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { BaseAddress = new Uri(SiteFixture.Address), Timeout = TimeSpan.FromMinutes(5) };
        // Each alias signs in as alias:alias-pass, for example bob:bob-pass.
        this.client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(alias + ":" + alias + "-pass")));
    }

    /// <summary>
    /// The last page, and where it was read from (after redirects)
    /// </summary>
    public string Page { get; private set; }

    public Uri Address { get; private set; }

    public string Get(string page)
    {
        return this.Read(this.client.GetAsync(page));
    }

    /// <summary>
    /// Posts the last page back with its hidden fields, the event and the named fields' values (name, value, name, value…)
    /// </summary>
    public string PostBack(string target, string argument, params string[] fields)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        // Carries over the "__" hidden fields of the last page. The pattern relies on the exact
        // order name, id, value.
        foreach (Match hidden in Regex.Matches(this.Page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"__\\w+\" value=\"([^\"]*)\""))
        {
            form[hidden.Groups[1].Value] = hidden.Groups[2].Value;
        }
        form["__EVENTTARGET"] = target;
        form["__EVENTARGUMENT"] = argument;
        // Fields come in name/value pairs. An odd count throws on the last name.
        for (int i = 0; i < fields.Length; i += 2)
        {
            form[fields[i]] = fields[i + 1];
        }
        // Posts to the address the last page was actually read from.
        return this.Read(this.client.PostAsync(this.Address, new FormUrlEncodedContent(form)));
    }

    private string Read(Task<HttpResponseMessage> request)
    {
        HttpResponseMessage response = request.Result;
        // Only 302 is followed. Any other non-2xx status throws below.
        if (response.StatusCode == HttpStatusCode.Found)
        {
            // followed here, since a redirect would drop the sign-in
            return this.Get(response.Headers.Location.OriginalString);
        }
        response.EnsureSuccessStatusCode();
        this.Address = response.RequestMessage.RequestUri;
        return this.Page = response.Content.ReadAsStringAsync().Result;
    }
}
