/*
 * Integration tests that start the site through the repository's run script, fetch pages over HTTP
 * and check their markup. Site is a class fixture, so the host starts once for all tests in Pages
 * and is killed when they finish. Several tests first set the write times of files in the source
 * folder, then check the "Content Last Modified" date each page reports.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// Starts the site with ./run, as a user would, and ends nginx with the FastCGI server when done.
public sealed class Site : IDisposable {
    /// <summary>
    /// Four directories above the test output folder; run and 001_Layouts must sit there.
    /// </summary>
    static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
    public static readonly string Src = Path.Combine(Root, "001_Layouts", "src");
    readonly HttpClient http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8686/") };
    readonly Process host;

    public Site() {
        host = Process.Start(Path.Combine(Root, "run"));
        // nginx answers 502 until the FastCGI server listens.
        for (var until = DateTime.Now.AddMinutes(3); ; Thread.Sleep(500)) {
            try { if (http.GetAsync("BasePage.aspx").Result.IsSuccessStatusCode) return; }
            catch (AggregateException) { }
            // A throwing constructor leaves no object for anyone to dispose later, so the host is
            // killed here.
            if (host.HasExited || DateTime.Now > until) { Dispose(); throw new TimeoutException("the site did not answer"); }
        }
    }

    public string Page(string path) => http.GetStringAsync(path).Result;

    public void Dispose() {
        // Kill(true) ends the whole process tree, including whatever run started.
        host.Kill(true);
        host.WaitForExit();
    }
}

// One class, so the tests that set write times run one after another.
public class Pages : IClassFixture<Site> {
    static readonly DateTime Older = new DateTime(2020, 10, 12), Middle = new DateTime(2021, 10, 15), Newest = new DateTime(2021, 11, 25);
    readonly Site site;
    public Pages(Site site) { this.site = site; }

    static void Date(string pattern, DateTime when) {
        foreach (string file in Directory.GetFiles(Site.Src, pattern))
            File.SetLastWriteTime(file, when);
    }

    [Theory]
    [InlineData("BasePage.aspx", "Base Page")]
    [InlineData("DerivedPage.aspx", "Derived Page")]
    public void PageShowsItsHeadingOnceAndTheNewestAspxDate(string page, string heading) {
        // Only Layout1.aspx is newest, yet both pages must show its date, so each page reports the
        // newest .aspx file, not itself.
        Date("*.aspx", Older);
        Date("Layout1.aspx", Newest);
        string html = site.Page(page);
        Assert.Single(Regex.Matches(html, "<h1>"));
        Assert.Contains("<h1>" + heading + "</h1>", html);
        Assert.Contains("Content Last Modified: 11/25/2021", html);
    }

    [Fact]
    public void Layout1ShowsTheNavBarLinksAndTheFooter() {
        string html = site.Page("Layout1.aspx");
        // The pattern has no Singleline option, so the nav between the first two <hr /> tags must
        // be on one line.
        string nav = Regex.Match(html, "<hr />(.*?)<hr />").Groups[1].Value;
        foreach (string link in new[] { "InstructorHome", "CSE686", "Layout1.aspx", "BasePage.aspx", "DerivedPage.aspx", "Layout1.css" })
            Assert.Contains(">" + link + "</a>", nav);
        Assert.Contains("<div id=\"footer\">", html);
    }

    [Fact]
    public void Layout1CountsEveryFileWhileTheBasePageCountsOnlyAspx() {
        // Footer.ascx is newest but is not .aspx, so Layout1 shows 11/25/2021 while BasePage shows
        // its own 10/15/2021.
        Date("*", Older);
        Date("BasePage.aspx", Middle);
        Date("Footer.ascx", Newest);
        Assert.Contains("Content Last Modified: 11/25/2021", site.Page("Layout1.aspx"));
        Assert.Contains("Content Last Modified: 10/15/2021", site.Page("BasePage.aspx"));
    }

    [Fact]
    public void StylesheetLinkedByTheBasePageAnswersWithBothClasses() {
        // Matches only this attribute order; with no match, href is empty.
        string href = Regex.Match(site.Page("BasePage.aspx"), "<link href=\"([^\"]*)\" rel=\"stylesheet\"").Groups[1].Value;
        string text = site.Page(href); // throws unless the answer is 200
        Assert.Contains(".block", text);
        Assert.Contains(".noFloatBlock", text);
    }
}
