/*
 * Checks the drawer's team and developer pages and the push path from a topic message to an opened
 * post. Each test starts a fresh App, may replace served JSON with Write, and asserts on the dumps
 * that Do returns.
 */
using System.Linq;
using Xunit;

public class ScreensTests
{
    [Fact]
    public void TeamShowsTheMembersInAGridOfThreeWithRoundPhotos()
    {
        using var app = new App();
        // Four members are served, and the one with catid 9 gets an empty -1x-1 circle instead of
        // a photo. The others are 64x48 bitmaps clipped to a circle at 32,24 with r24, half the
        // shorter side.
        app.Write("users.json", new[] { "1", "9", "1", "1" }.Select((id, i) => new { catid = id, posttitle = "सदस्य " + i, posturl = "पद " + i }));
        app.Start();
        string output = App.Last(app.Do("drawer", "tap \"हमारे बारे में\""));
        Assert.Contains("RecyclerView lvteam (rows 1-2 of 2)", output);
        Assert.Contains("      LinearLayout\n        ImageView listitemimg [CircleDrawable 64x48: circle at 32,24 r24 filled with bitmap 64x48]\n        TextView listitemtitle \"सदस्य 0\" (proximareg.ttf)\n        TextView imgdtl \"पद 0\"", output);
        Assert.Contains("ImageView listitemimg [CircleDrawable -1x-1]\n        TextView listitemtitle \"सदस्य 1\"", output);
        // The fourth member starts a new row, so each row holds three members and four members
        // take 2 rows.
        Assert.Contains("  LinearLayout\n      LinearLayout\n        ImageView listitemimg [CircleDrawable 64x48", output.Substring(output.IndexOf("सदस्य 2")));
        Assert.Contains("== MainActivity ==", app.Do("tap imgupbck"));
    }

    [Fact]
    public void DeveloperLinksOpenOtherApps()
    {
        using var app = new App();
        app.Start();
        app.Do("drawer", "tap \"डेवलपर\"");
        Assert.Contains("* sent to another app: android.intent.action.VIEW data=https://www.developer.example", app.Do("tap web"));
        Assert.Contains("* sent to another app: android.intent.action.CHOOSER INTENT={android.intent.action.SENDTO data=mailto:contact%40developer.example} TITLE=Send Mail...", app.Do("tap email"));
        Assert.Contains("* sent to another app: android.intent.action.VIEW data=tel:5550100000", app.Do("tap mobile"));
        Assert.Contains("== MainActivity ==", app.Do("tap close"));
    }

    [Fact]
    public void PushPostsANotificationThatOpensThePost()
    {
        using var app = new App();
        app.Start();
        app.Do("tap txt", "back");
        // The push goes to topic abc, which the splash subscribes to. A reachable image fills both
        // the large icon and the big picture, and tapping the notification opens the post with
        // that postid.
        string output = app.Do("push abc image=https://newsportal.example/blogimages/p.png;postid=2;title=ताज़ा;body=नई खबर");
        Assert.Contains("[notification 0] ताज़ा — नई खबर [small icon notificationjc, large icon bitmap 120x80, big picture bitmap 120x80, channel Your_channel_id]", output);
        Assert.Contains("TextView posttitle \"खबर 2\"", app.Do("notification 0"));
        // An unreachable image still posts the notification, with no icon or picture. It reuses
        // notification id 0.
        output = app.Do("push abc image=https://newsportal.example/none.png;postid=3;title=दूसरी;body=खबर");
        Assert.Contains("[notification 0] दूसरी — खबर [small icon notificationjc, large icon none, big picture none, channel Your_channel_id]", output);
        Assert.Contains("TextView posttitle \"खबर 3\"", app.Do("notification 0"));
        // Topic xyz has no subscriber, so no notification appears.
        output = app.Do("push xyz image=https://newsportal.example/blogimages/p.png;postid=1;title=a;body=b");
        Assert.Contains("* push for topic xyz reached no subscriber", output);
        Assert.DoesNotContain("[notification", output);
    }
}
