/*
 * Checks the menu scene: car choice persisting across reloads, buying a locked car with money and
 * keys, language switching and the music object that survives scene changes. Results are read
 * through GameObject.Find, which only returns active objects, so a null result means hidden or
 * absent.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void PickedCarIsShownAndSaved()
    {
        Load(Scenes.Menu);
        // Choosing car 1 must survive a reload, with only that car's model active.
        Get<CarSelected>("CarSelected").Number(1);
        Engine.Play();
        Load(Scenes.Menu);
        Assert.Equal(1, Get<CarSelected>("CarSelected").num);
        Assert.NotNull(GameObject.Find("Car1"));
        Assert.Null(GameObject.Find("Car0"));
    }

    [Fact]
    public void BuyingALockedCarPaysAndUnlocksIt()
    {
        // The car costs 1000 money and 2 keys: 1500 money with 3 keys leaves 500 and 1.
        PlayerPrefs.SetInt("Money", 1500);
        PlayerPrefs.SetInt("Key", 3);
        Load(Scenes.Menu);
        var toggle = Get<Toggle>("CarToggle2");
        Assert.False(toggle.interactable);
        Get<Button>("Car2Lock").onClick.Invoke();
        Get<Button>("BuyCar").onClick.Invoke();
        Engine.Play();
        Assert.Equal(500, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Key"));
        Assert.True(toggle.interactable);
        Assert.Null(GameObject.Find("Car2Lock"));
        Assert.Null(GameObject.Find("BuyCarPanel"));
    }

    [Theory]
    [InlineData(999, 2)]
    [InlineData(1000, 1)]
    public void BuyPanelStaysShutWhileMoneyOrKeysAreShort(int money, int keys)
    {
        PlayerPrefs.SetInt("Money", money);
        PlayerPrefs.SetInt("Key", keys);
        Load(Scenes.Menu);
        Get<Button>("Car2Lock").onClick.Invoke();
        Engine.Play();
        Assert.Null(GameObject.Find("BuyCarPanel"));
        Assert.False(Get<Toggle>("CarToggle2").interactable);
    }

    [Fact]
    public void LanguageToggleSwitchesTexts()
    {
        Load(Scenes.Menu);
        Get<Toggle>("LangEN").isOn = true;
        Engine.Play();
        Assert.Equal("Choose a car", Get<Text>("Title").text);
        Load(Scenes.Menu);
        Assert.True(Get<Toggle>("LangEN").isOn);
    }

    [Fact]
    public void LanguageOrderIsENThenRUThenAZ()
    {
        Load(Scenes.Menu);
        var title = Get<Text>("Title");
        // Until a language is chosen the title shows its raw placeholder "Title".
        Assert.Equal("Title", title.text);
        Get<Toggle>("LangAZ").isOn = true;
        Engine.Play();
        Assert.Equal("Masin sec", title.text);
        Get<Toggle>("LangRU").isOn = true;
        Engine.Play();
        Assert.Equal("Vybor mashiny", title.text);
        Get<Toggle>("LangEN").isOn = true;
        Engine.Play();
        Assert.Equal("Choose a car", title.text);
    }

    [Fact]
    public void MusicLivesOnAcrossScenesOnce()
    {
        Load(Scenes.Menu);
        var music = GameObject.Find("Music");
        Load(Scenes.Garage);
        Load(Scenes.Menu);
        // The same Music object must survive both scene changes. Deactivating it then leaves no
        // active Music at all, which shows that no second copy was created.
        Assert.Same(music, GameObject.Find("Music"));
        music.SetActive(false);
        Assert.Null(GameObject.Find("Music"));
    }
}
