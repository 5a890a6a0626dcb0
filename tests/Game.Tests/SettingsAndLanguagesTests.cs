/*
 * Checks the language table and the settings kept in PlayerPrefs: texts follow the chosen
 * language, and each setting is stored under its m_ key, read back from there and given a default
 * when unset.
 */
using UnityEngine;
using Xunit;

public class SettingsAndLanguagesTests : GameTest
{
    [Fact]
    public void Languages_GiveTheChosenLanguagesText_AndNothingForALanguageWithoutACase()
    {
        // NONE, before a language is chosen, has no case: the upper-cased texts fall back to empty, LoadingText to null.
        Assert.Equal(string.Empty, Languages.SettingsText_Return());
        Assert.Null(Languages.LoadingText_Return());

        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.PORTUGUESE;
        Assert.Equal("AJUSTES", Languages.SettingsText_Return());
        Assert.Equal("Carregando", Languages.LoadingText_Return());

        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.ENGLISH;
        Assert.Equal("SETTINGS", Languages.SettingsText_Return());
        Assert.Equal("FAILED TO CONNECT WITH SERVER", Languages.FailedToConnectWithServerText_Return());
    }

    [Fact]
    public void Settings_AreKeptInPlayerPrefs_AndUnsetOnesGiveTheirDefaults()
    {
        // With nothing stored yet, each getter returns its default (ULTRA graphics, sound on, NONE
        // for language), and reading the language does not write its key.
        Assert.Equal(GameSettings.GraphicsSettingsTypes.ULTRA, GameSettings.GraphicsSettingsType);
        Assert.Equal(GameSettings.EnableSoundSettingsTypes.USE_SOUND, GameSettings.EnableSoundSettingsType);
        Assert.Equal(GameSettings.LanguageSettingTypes.NONE, GameSettings.LanguageSettingType);
        Assert.False(PlayerPrefs.HasKey("m_LanguageSettingType"));

        // Each setter stores the enum name as a string and applies it at once: LOW gives quality
        // level 0, and NOT_USE_SOUND sets the listener volume to 0.
        GameSettings.GraphicsSettingsType = GameSettings.GraphicsSettingsTypes.LOW;
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.FRENCH;
        GameSettings.EnableSoundSettingsType = GameSettings.EnableSoundSettingsTypes.NOT_USE_SOUND;
        Assert.Equal("LOW", PlayerPrefs.GetString("m_GraphicsSettingsType"));
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.Equal(0f, AudioListener.volume);

        // A value kept in PlayerPrefs wins over the one in memory, as on the next start of the game.
        PlayerPrefs.SetString("m_LanguageSettingType", "SPAINISH");
        Assert.Equal(GameSettings.LanguageSettingTypes.SPAINISH, GameSettings.LanguageSettingType);
        // Graphics is read back from its stored LOW string, so the edit to the language key leaves
        // it unchanged.
        Assert.Equal(GameSettings.GraphicsSettingsTypes.LOW, GameSettings.GraphicsSettingsType);
    }
}
