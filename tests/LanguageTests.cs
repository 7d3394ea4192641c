/*
 * Checks that labels under "Labels/" follow the selected language file. Chinese is expected on
 * launch, and a language with no file shows the English text.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LanguageTests : GameTest
{
    static string Label(string key) => Find("Labels/" + key).GetComponent<Text>().text;

    [Fact]
    public void LabelsShowChineseAndAMissingLanguageFallsBackToEnglish()
    {
        Assert.Equal("商店", Label("Shop"));
        Assert.Equal("加速睡眠", Label("Speed Up"));

        TextManager.GetInstance().SetLanguage("local_fr");
        Assert.Equal("Coin Shop", Label("Shop"));
        Assert.Equal("Speed Up Sleep", Label("Speed Up"));
        Assert.Equal("Drink a Sleep Potion", TextManager.GetText("Sleep Potion"));
        Assert.Equal("Decorate", TextManager.GetText("Decorate"));

        TextManager.GetInstance().SetLanguage("local_zh");
        Assert.Equal("商店", Label("Shop"));
    }

    [Fact]
    public void ALanguageFileMayBeginWithAComment()
    {
        // A .po file may open with a "#" comment line and blank lines before its first entry.
        File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Languages", "local_test.po"),
            "# Test\n\nmsgid \"Shop\"\nmsgstr \"Boutique\"\n\n");
        TextManager.GetInstance().SetLanguage("local_test");
        Assert.Equal("Boutique", Label("Shop"));
    }
}
