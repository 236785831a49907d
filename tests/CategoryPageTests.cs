/*
 * Drives the app through the App test host and checks the category list: row rendering,
 * subcategory chips, pull-to-refresh, paging on scroll, sharing, the single-post screen, and how
 * failed fetches show up as a toast. Each test builds a fresh App in a using block and calls
 * Start. It then sends text commands through Do and asserts on the screen dumps that come back.
 * Write replaces the served JSON between steps, so a later fetch sees the new data.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Xunit;

public class CategoryPageTests
{
    [Fact]
    public void RowsShowTimeCategoryIconAndImage()
    {
        // Posts are 30 minutes, 5 hours, 30 hours and 3 days old. The asserts expect three
        // relative texts and one absolute yyyy-MM-dd HH:mm stamp, so 30 hours reads as 1 day and
        // only the 3-day post gets a date.
        using var app = new App(new[] { App.Post(4, "राजनीति", "-30m", true), App.Post(3, "खेल", "-5h", true), App.Post(2, "अन्य", "-30h", true, image: false), App.Post(1, "राजनीति", "-3d", true) });
        string output = App.Last(app.Start());
        Assert.Contains("TextView time \"30 मिनट्स पहले\"", output);
        Assert.Contains("TextView time \"5 घंटे पहले\"", output);
        Assert.Contains("TextView time \"1 दिन पहले\"", output);
        Assert.Matches("TextView time \"\\d{4}-\\d\\d-\\d\\d \\d\\d:\\d\\d\"", output);
        // The post made with image: false gets the logo as its category icon, while the other
        // three get a 32x32 bitmap. For the post image, the banner appears once and a 120x80
        // bitmap appears three times.
        Assert.Contains("ImageView catimg [logo]\n                TextView postcat \"अन्य\"", output);
        Assert.Equal(3, Regex.Matches(output, "catimg \\[bitmap 32x32\\]").Count);
        Assert.Contains("ImageView myimage [bann]", output);
        Assert.Equal(3, Regex.Matches(output, "myimage \\[bitmap 120x80\\]").Count);
    }

    [Fact]
    public void SubcategoryChipsFilterTheList()
    {
        using var app = new App();
        // hscroll, the chip strip, is missing on start and after tapping खेल, so the chip checks
        // below use राजनीति.
        Assert.DoesNotContain("hscroll", App.Last(app.Start()));
        Assert.DoesNotContain("hscroll", app.Do("tap \"खेल\""));
        string output = app.Do("tap \"राजनीति\"");
        Assert.Contains("TextView txt \"खबर 1\"", output);
        output = app.Do("tap \"चुनाव\"");
        // The selected chip is drawn in #EC407A and the others in #757575. Choosing चुनाव narrows
        // the list to खबर 3 and drops खबर 1.
        Assert.Contains("TextView \"चुनाव\" #EC407A", output);
        Assert.Contains("TextView \"संसद\" #757575", output);
        Assert.Contains("TextView txt \"खबर 3\"", output);
        Assert.DoesNotContain("TextView txt \"खबर 1\"", output);
    }

    [Fact]
    public void PullReloadsTheList()
    {
        using var app = new App();
        app.Start();
        // The served posts are rewritten after startup, so the pull has to refetch: खबर 4 appears
        // and खबर 2, which is not in the new data, is gone.
        app.Write("posts.json", new[] { App.Post(4, "खेल", "-1h", true), App.Post(3, "राजनीति", "-2h", true) });
        string output = app.Do("pull pullToRefresh");
        Assert.Contains("TextView txt \"खबर 4\"", output);
        Assert.DoesNotContain("TextView txt \"खबर 2\"", output);
    }

    [Fact]
    public void ServerErrorsShowAToastAndKeepThePages()
    {
        using var app = new App();
        // Here subcategories is a number and posts.json is not a list. Both must end in a toast
        // rather than a stopped app, and the category page then has no chip strip.
        app.Write("categories.json", new[] { new { catid = "1", posttitle = "राजनीति", subcategories = 5 } });
        app.Write("posts.json", "not a list");
        string output = app.Start();
        Assert.Contains("* toast: Oops,An Error Occured", output);
        Assert.DoesNotContain("the app stopped", output);
        Assert.DoesNotContain("hscroll", App.Last(app.Do("tap \"राजनीति\"")));
        output = app.Do("pull pullToRefresh");
        Assert.Contains("* toast: Oops,An Error Occured", output);
        // A failed refresh leaves the list empty instead of keeping the old rows.
        Assert.Contains("RecyclerView recyclerView (no rows)", output);
    }

    [Fact]
    public void ListViewFetchesFillTheirOwnAdapterAndToastOnFailure()
    {
        using var app = new App();
        app.Start();
        // fetchdata is built directly with a list and adapter owned by the caller. After the
        // screen command, exactly that adapter holds the one sports post, and the unrelated
        // adapter created next receives nothing.
        var rows = new List<PriteRo.MainActivity.Listpostroot>();
        var adapter = new PriteRo.MainActivity.itemadapter(Host.Top, rows);
        new PriteRo.MainActivity.fetchdata(Host.Top, "खेल", rows, adapter).Execute("1111111");
        new PriteRo.MainActivity.itemadapter(Host.Top, new List<PriteRo.MainActivity.Listpostroot>());
        app.Do("screen");
        Assert.Equal("खबर 2", adapter[0].posttitle);
        Assert.Equal(1, adapter.Count);
        // Broken data for the second fetch must toast and leave MainActivity showing. topfrag's
        // static adapter is set before its own fetch, so that fetch's failure path toasts too.
        app.Write("posts.json", "not a list");
        new PriteRo.MainActivity.fetchdata(Host.Top, "खेल", rows, adapter).Execute("1111111");
        string output = app.Do("screen");
        Assert.Contains("* toast: Oops,An Error Occured", output);
        Assert.Contains("== MainActivity ==", output);
        PriteRo.topfrag.adapter = new PriteRo.topfrag.itemadapter(Host.Top, PriteRo.MainActivity.LISTMAIN);
        new PriteRo.topfrag.fetchdata(Host.Top).Execute("1111111");
        Assert.Contains("* toast: Oops,An Error Occured", app.Do("screen"));
    }

    [Fact]
    public void ScrollingToTheEndLoadsMoreUntilAllAreLoaded()
    {
        // 23 posts load ten at a time while the view shows 8 rows. Scrolling to the end grows the
        // loaded set from 10 to 20 to 23, and a third scroll adds nothing and only shifts the
        // window to rows 16-23.
        using var app = new App(Enumerable.Range(1, 23).Select(i => App.Post(i, "खेल", "-1h", true)));
        Assert.Contains("RecyclerView recyclerView (rows 1-8 of 10)", App.Last(app.Start()));
        Assert.Contains("(rows 3-10 of 20)", app.Do("scroll recyclerView"));
        Assert.Contains("(rows 13-20 of 23)", app.Do("scroll recyclerView"));
        string output = app.Do("scroll recyclerView");
        Assert.Contains("(rows 16-23 of 23)", output);
        // खबर 1 is the last row, so rows run from the highest id down.
        Assert.Contains("TextView txt \"खबर 1\"", output);
    }

    [Fact]
    public void ShareIconsSendThePost()
    {
        using var app = new App();
        app.Start();
        string output = app.Do("tap whatsappshare");
        // The WhatsApp share attaches a PNG through the file provider. Its text holds the title in
        // asterisks, the post link and the store link, and the PNG is read back from storage to
        // confirm it is the 120x80 post image.
        var sent = Regex.Match(output, "android.intent.action.SEND type=image/\\* package=com.whatsapp STREAM=content://pritero.pritero.provider/external_files/(\\S+\\.png) TEXT=\\*खबर 3\\*\\\\nhttps://www.newsportal.example/blogpost/postid=3\\\\n\\\\nडाउनलोड करें :\\\\nhttps://play.google.com/store/apps/details\\?id=pritero.pritero");
        Assert.True(sent.Success, output);
        var saved = Android.Graphics.BitmapFactory.DecodeStream(File.OpenRead(Path.Combine(app.Storage, sent.Groups[1].Value)));
        Assert.Equal("bitmap 120x80", saved.ToString());
        // shareall goes through a chooser with plain text only and the chooser title भेजों !.
        output = app.Do("tap shareall");
        Assert.Contains("* sent to another app: android.intent.action.CHOOSER INTENT={android.intent.action.SEND type=text/plain TEXT=*खबर 3*", output);
        Assert.Contains("TITLE=भेजों !", output);
    }

    [Fact]
    public void PostScreenShowsThePostAndSwipesToTheNext()
    {
        using var app = new App();
        app.Start();
        // txt 1 is the second row, खबर 2. A left swipe only toasts, a right swipe moves to खबर 3,
        // and one more right swipe toasts the error and returns to MainActivity.
        string output = App.Last(app.Do("tap txt 1"));
        Assert.Contains("== singlepost ==\nLinearLayout postroot\n  ImageView postimage [bitmap 120x80]\n  TextView posttitle \"खबर 2\"\n  TextView postcategory \"खेल\"\n  TextView postdata \"पूरी खबर 2\"", output);
        Assert.Contains("* toast: RightToLeftSwipe", app.Do("swipe left"));
        Assert.Contains("TextView posttitle \"खबर 3\"", app.Do("swipe right"));
        output = app.Do("swipe right");
        Assert.Contains("* toast: Oops,An Error Occured", output);
        Assert.Contains("== MainActivity ==", output);
    }
}
