using System;
using System.Globalization;
using System.IO;
using Xunit;

/// <summary>The licence check, with its state folder in a temporary folder.</summary>
public class LicenceTests : IDisposable
{
    private readonly string configHome = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    /// <summary>
    /// The previous value is kept so Dispose can restore it. A null value unsets the variable
    /// again.
    /// </summary>
    private readonly string previousConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

    public LicenceTests()
    {
        // On this platform ApplicationData follows XDG_CONFIG_HOME, so the state folder lands in
        // the temporary folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previousConfigHome);
        Directory.Delete(configHome, true);
    }

    private string StateFolder()
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PayPalButtonCreator");
    }

    [Fact]
    public void FreshStartIsInItsThirtyDayTrial()
    {
        Assert.True(AppConfig.hj().startup());
        Assert.True(AppConfig.GetInstance().startuptrial());
        Assert.False(AppConfig.GetInstance().startupregistered());
        Assert.Equal(30d, AppConfig.GetInstance().DaysLeft());
        Assert.StartsWith(configHome, StateFolder());
        Assert.True(Directory.Exists(StateFolder()));
    }

    [Fact]
    public void TrialEndsAfterThirtyDays()
    {
        Directory.CreateDirectory(StateFolder());
        // The first start date is written as yyyy-MM-dd. Twenty-nine days ago leaves 30 - 29 = 1
        // day.
        File.WriteAllText(Path.Combine(StateFolder(), "firststart"), DateTime.Today.AddDays(-29).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        Assert.True(AppConfig.hj().startup());
        Assert.Equal(1d, AppConfig.GetInstance().DaysLeft());

        // Thirty-one days ago is past the thirty-day trial, so startup refuses.
        File.WriteAllText(Path.Combine(StateFolder(), "firststart"), DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        Assert.False(AppConfig.hj().startup());
        Assert.False(AppConfig.GetInstance().startuptrial());
    }

    [Fact]
    public void KeyFileThatDoesNotVerifyIsRefused()
    {
        string key = Path.Combine(configHome, "forged.key");
        Directory.CreateDirectory(configHome);
        File.WriteAllText(key, "Ann\nann@example.com\n42\n2026-01-01\n2099-12-31\n" + Convert.ToBase64String(new byte[256]) + "\n");

        // A refused key must leave no registration, no name and no copied licence.key behind.
        Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(() => AppConfig.GetInstance().installkey(key));
        Assert.False(AppConfig.GetInstance().startupregistered());
        Assert.Equal(string.Empty, AppConfig.GetInstance().getregisteredname());
        Assert.False(File.Exists(Path.Combine(StateFolder(), "licence.key")));
    }
}
