/*
 * Checks startup and the main screen. The splash plays its clip, asks for storage permissions,
 * subscribes to topic abc, fills splash.heading2 and MainActivity.listDataHeader, and then leaves
 * only MainActivity running. If the category list can't be had, the splash shows an error panel
 * instead, and when offline it offers the Wi-Fi settings. The last test walks the tabs and the
 * drawer to each page, then backs out to the home screen.
 */
using System.Linq;
using Android.App;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashPlaysTheClipLoadsTheCategoriesAndOpensTheMainScreen()
    {
        using var app = new App();
        string output = app.Start();
        // Only the output before MainActivity first appears belongs to the splash.
        string splash = output.Substring(0, output.IndexOf("== MainActivity"));
        Assert.Contains("== splash ==", splash);
        Assert.Contains("VideoView videoView [playing finalvideo.mp4, 1500 ms]", splash);
        Assert.Contains("* permission request: READ_EXTERNAL_STORAGE, WRITE_EXTERNAL_STORAGE (allowed)", splash);
        Assert.Contains("abc", Host.Topics);
        // A top-news entry comes before the two served categories, and the entry at index 1
        // carries a 32x32 icon.
        Assert.Equal(new[] { "टॉप ख़बरे", "राजनीति", "खेल" }, PriteRo.splash.heading2.Select(h => h.Name));
        Assert.Equal("bitmap 32x32", PriteRo.splash.heading2[1].Image.ToString());
        Assert.Equal(new[] { "कैटेगरिज़", "हमारे बारे में", "डेवलपर" }, PriteRo.MainActivity.listDataHeader.Select(h => h.Name));
        // The splash has finished by now, so MainActivity is the only activity.
        Assert.Equal(new[] { "MainActivity" }, Host.Activities.Select(a => a.GetType().Name));
    }

    [Theory]
    [InlineData(false, null)]
    [InlineData(true, "not a list")]
    public void SplashShowsTheErrorPanelWhenTheListCannotBeHad(bool serverUp, string answer)
    {
        using var app = new App(serverUp: serverUp);
        if (answer != null)
            System.IO.File.WriteAllText(System.IO.Path.Combine(app.Data, "categories.json"), answer);
        string output = App.Last(app.Start());
        Assert.Contains("== splash ==", output);
        Assert.Contains("LinearLayout layerror", output);
        Assert.DoesNotContain("videoView", output);
        Assert.DoesNotContain("progressBar", output);
        Assert.Contains("splash", App.Last(app.Do("screen")));
    }

    [Fact]
    public void SplashOfflineOffersTheWifiSettings()
    {
        using var app = new App(offline: true);
        string output = app.Start();
        Assert.Contains("TextView \"Check Internet Connection\"", output);
        output = app.Do("tap \"SETTINGS\"");
        Assert.Contains("* sent to another app: android.settings.WIFI_SETTINGS", output);
        // After handing off to the Wi-Fi settings, no activity of the app remains.
        Assert.Empty(Host.Activities);
    }

    [Fact]
    public void MainScreenHasATabForEachCategoryAndADrawerThatLeadsToThePages()
    {
        using var app = new App();
        string output = App.Last(app.Start());
        // The tabs follow heading2, with the first one selected.
        Assert.Contains("Tab \"टॉप ख़बरे\" (selected)\n      Tab \"राजनीति\"\n      Tab \"खेल\"", output);
        output = app.Do("drawer");
        Assert.Contains("ImageView arrow_iv [minus_blue]", output);
        Assert.Contains("TextView lblListItem \"खेल\"", output);
        // A drawer category selects its tab, shows its posts and closes the drawer.
        output = app.Do("tap \"खेल\"");
        Assert.Contains("Tab \"खेल\" (selected)", output);
        Assert.Contains("TextView txt \"खबर 2\"", output);
        Assert.DoesNotContain("nav_view", output);
        Assert.Contains("== ourteam ==", app.Do("drawer", "tap \"हमारे बारे में\""));
        Assert.DoesNotContain("nav_view", app.Do("back"));
        Assert.Contains("== actdeveloper ==", app.Do("drawer", "tap \"डेवलपर\""));
        app.Do("back", "drawer");
        Assert.DoesNotContain("nav_view", app.Do("tap \"Contact\""));
        Assert.Contains("TextView \"Settings\"", app.Do("menu"));
        app.Do("back", "drawer");
        // The first back closes the drawer and shows the tabs again, and the next back leaves to
        // the home screen.
        Assert.Contains("TabLayout", app.Do("back"));
        Assert.Contains("home screen", app.Do("back"));
    }
}
