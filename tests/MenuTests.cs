using SA.Analytics.Google;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    static void AssertLevel(int n, bool open)
    {
        GameObject button = Menu.level[n];
        Assert.Equal(open ? Color.green : Color.red, button.GetComponent<Image>().color);
        Assert.Equal(open, button.GetComponent<Button>().enabled);
        Assert.Equal(open ? n.ToString() : "LOCK", button.GetComponentInChildren<Text>().text);
    }

    static int Turning()
    {
        int turning = 0;
        for (int n = 1; n <= 24; n++)
        {
            if (Menu.level[n].GetComponentInChildren<UIRotate>().enabled)
            {
                Assert.Equal(0, turning);
                turning = n;
            }
        }
        return turning;
    }

    static int AllClones()
    {
        int count = 0;
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
        {
            count += go.name.EndsWith("(Clone)") ? 1 : 0;
        }
        return count;
    }

    [Fact]
    public void MenuOpensWithFirstLaunchDefaultsAndKeepsLaterChoices()
    {
        PlayerPrefs.SetInt("free", 1);
        Load("Menu");
        Assert.Equal(1, PlayerPrefs.GetInt("secilen"));
        Assert.Equal(1, PlayerPrefs.GetInt("tilt"));
        Assert.Equal(0, PlayerPrefs.GetInt("free"));
        Assert.False(Menu.market.activeSelf);
        Assert.True(AdmobMIRETRA.bannerShown);
        Assert.True(Manager.trackingStarted);
        Assert.True(MenuAnim.GetBool("TopToPlay"));

        PlayerPrefs.SetInt("tilt", 0);
        PlayerPrefs.SetInt("secilen", 3);
        Load("Menu");
        Assert.Equal(0, PlayerPrefs.GetInt("tilt"));
        Assert.Equal(3, PlayerPrefs.GetInt("secilen"));
    }

    [Fact]
    public void LevelListOpensTheLevelAfterEachClearedOneAndTurnsTheNext()
    {
        Load("Menu");
        AssertLevel(1, true);
        AssertLevel(2, false);
        Assert.Equal(1, Turning());

        PlayerPrefs.SetInt("1", 1);
        PlayerPrefs.SetInt("2", 1);
        Load("Menu");
        AssertLevel(2, true);
        AssertLevel(3, true);
        AssertLevel(4, false);
        AssertLevel(24, false);
        Assert.Equal(3, Turning());
    }

    [Fact]
    public void GapInProgressStillTurnsTheButtonAfterTheHighest()
    {
        PlayerPrefs.SetInt("5", 1);
        PlayerPrefs.SetInt("23", 1);
        Load("Menu");
        AssertLevel(5, false);
        AssertLevel(6, true);
        AssertLevel(24, true);
        Assert.Equal(24, Turning());
    }

    [Fact]
    public void NavigationGoesOneStepBackAndShowsTheBanner()
    {
        Load("Menu");
        Menu.TapToPlay_But();
        Assert.False(MenuAnim.GetBool("TopToPlay"));
        Assert.True(MenuAnim.GetBool("Menu"));

        Menu.LevelSec_But();
        Assert.True(MenuAnim.GetBool("Level"));
        Assert.False(AdmobMIRETRA.bannerShown);
        Menu.backButton();
        Assert.False(MenuAnim.GetBool("Level"));
        Assert.True(MenuAnim.GetBool("Menu"));
        Assert.True(AdmobMIRETRA.bannerShown);

        Menu.Settings_But();
        Assert.True(MenuAnim.GetBool("Settings"));
        Assert.False(AdmobMIRETRA.bannerShown);
        Menu.backButton();
        Assert.False(MenuAnim.GetBool("Settings"));
        Assert.True(MenuAnim.GetBool("Menu"));

        Menu.backButton();
        Assert.False(MenuAnim.GetBool("Menu"));
        Assert.True(MenuAnim.GetBool("TopToPlay"));
    }

    [Fact]
    public void ControlSettingIsSavedAndTheRideSteersByIt()
    {
        Load("Menu");
        Menu.Settings_But();
        Menu.buttonkontrol();
        Assert.Equal(0, PlayerPrefs.GetInt("tilt"));
        Assert.False(MenuAnim.GetBool("Settings"));
        Load("1");
        Assert.True(Bike.butonkontrol.activeSelf);
        Assert.False(Bike.tiltkontrol.activeSelf);
        Input.SetAxis("Horizontal", -1f);
        Input.acceleration = new Vector3(0.25f, 0f, 0f);
        Play(Frame);
        Assert.Equal(-1f, Bike.steerInput);

        Load("Menu");
        Menu.tiltkontrol();
        Assert.Equal(1, PlayerPrefs.GetInt("tilt"));
        Load("1");
        Assert.True(Bike.tiltkontrol.activeSelf);
        Assert.False(Bike.butonkontrol.activeSelf);
        Play(Frame);
        Assert.Equal(0.5f, Bike.steerInput);
    }

    [Fact]
    public void StartingALevelShowsLoadingThenLoadsItAfterFourSeconds()
    {
        Load("Menu");
        Menu.LevelSec_But();
        Menu.levelgonder("3");
        Assert.True(MenuAnim.GetBool("Loading"));
        Assert.False(MenuAnim.GetBool("Level"));
        Play(3.9f);
        Assert.Equal("Menu", Application.loadedLevelName);
        Play(0.2f);
        Assert.Equal("3", Application.loadedLevelName);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal("menu/levelac/buton", Manager.Client.hits[Manager.Client.hits.Count - 1]);
    }

    [Fact]
    public void FreeRideSetsFreeAtOnceAndLoadsFreeAfterFourSeconds()
    {
        Load("Menu");
        Menu.FreeModeButon();
        Assert.Equal(1, PlayerPrefs.GetInt("free"));
        Assert.True(MenuAnim.GetBool("Loading"));
        Play(4.1f);
        Assert.Equal("Free", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("free"));
    }

    [Fact]
    public void ShopBuysABikeWithEnoughMoneyAndSelectsOwnedOnes()
    {
        PlayerPrefs.SetInt("para", 700);
        Load("Menu");
        Menu.SkorTablosu();
        Play(Frame);
        Assert.True(Menu.market.activeSelf);
        Assert.True(Menu.market1.activeSelf);
        Assert.True(Menu.sec.activeSelf);
        Assert.False(Menu.al.activeSelf);
        Assert.Equal("$ 700", Menu.genelpara.text);

        Menu.marketIleri();
        Play(Frame);
        Assert.True(Menu.market2.activeSelf);
        Assert.False(Menu.market1.activeSelf);
        Assert.True(Menu.al.activeSelf);
        Menu.MarketBuy();
        Play(Frame);
        Assert.Equal(200, PlayerPrefs.GetInt("para"));
        Assert.Equal(1, PlayerPrefs.GetInt("market2"));
        Assert.Equal(2, PlayerPrefs.GetInt("secilen"));
        Assert.True(Menu.sec.activeSelf);
        Assert.False(Menu.al.activeSelf);
        Assert.Equal("$ 200", Menu.genelpara.text);

        Menu.marketGeri();
        Menu.MarketSec();
        Assert.Equal(1, PlayerPrefs.GetInt("secilen"));
    }

    [Fact]
    public void ShopRefusesABuyWithoutMoneyAndKeepsItsPagesBetweenOneAndFour()
    {
        PlayerPrefs.SetInt("para", 4499);
        Load("Menu");
        Menu.SkorTablosu();
        for (int i = 0; i < 6; i++)
        {
            Menu.marketIleri();
        }
        Play(Frame);
        Assert.True(Menu.market4.activeSelf);
        Menu.MarketBuy();
        Assert.Equal(4499, PlayerPrefs.GetInt("para"));
        Assert.Equal(0, PlayerPrefs.GetInt("market4"));
        Assert.Equal(1, PlayerPrefs.GetInt("secilen"));

        for (int i = 0; i < 6; i++)
        {
            Menu.marketGeri();
        }
        Play(Frame);
        Assert.True(Menu.market1.activeSelf);
        Assert.False(Menu.market2.activeSelf);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Load("Menu");
        Menu.RedHero();
        string hero = Application.openedURL;
        Assert.StartsWith("market://details?id=", hero);
        Menu.Darkness();
        Assert.StartsWith("market://details?id=", Application.openedURL);
        Assert.NotEqual(hero, Application.openedURL);
        Assert.Equal("menu/hero/buton", Manager.Client.hits[Manager.Client.hits.Count - 1]);
        Menu.ReklamB();
        Assert.StartsWith("https://", Application.openedURL);
    }

    [Fact]
    public void TopSceneManagerMakesNineHiddenCopiesAfterOneSecondThenAgain()
    {
        Load("Menu");
        Play(0.9f);
        Assert.Empty(Clones("counter"));
        Play(0.2f);
        Assert.Single(Clones("counter"));
        Assert.Equal(2, Clones("zombieV").Length);
        GameObject[] first = Clones("track");
        Assert.Equal(new Vector3(0f, 0f, 0f), first[0].transform.localScale);
        Assert.Equal(-5000f, first[0].transform.position.y);
        Assert.Equal(9, AllClones());
        for (int i = 0; i < 18 * 60 && AllClones() == 9; i++)
        {
            Play(Frame);
        }
        Assert.Equal(18, AllClones());

        // Only Kapat's own repeating Show runs: each batch comes at least eight seconds after the last.
        float last = Time.time;
        for (int batch = 3; batch <= 10; batch++)
        {
            for (int i = 0; i < 400 && AllClones() < 9 * batch; i++)
            {
                Application.Step(0.05f);
            }
            Assert.Equal(9 * batch, AllClones());
            Assert.True(Time.time - last > 7.9f);
            last = Time.time;
        }
    }
}
