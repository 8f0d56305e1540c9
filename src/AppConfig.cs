using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The licence and trial check: a 30-day trial from the first start, or a licence key file
/// that verifies against the vendor's public key and has not expired.
/// </summary>
public sealed class AppConfig
{
    /// <summary>The modulus of the vendor's RSA public key (exponent 65537) that signs licence key files.</summary>
    private const string VendorKeyModulus = "yNaX3EhSdIgQ/hSAebJypAqq6xGqjM+/qFxATbQs+d9CPFFHpKuAteCYs/nxQWr7QO6n2vqs/oI2FueG/vbvp/xxcARDYZiVAFqwl85BxpLmaEVU8V38x4NRwqd4KriAzEM0Oe/U73vzacnT9UCJMQRlKwjRUYhld5qGevyOyxBR99w/hj4DLGuc9gEts8TOKutRWGwBhfGjZMxKkIA2ND50oHgdpXe+VSp4zusRmrQ6TZNxOkY3QoVAP99Hp1dQ/NthqUcGa14T7GKAnrl/dX+cKYD8ubP7xyKEZx4z3t+z5GyyZCPl/e2VWgLqEGd37uhLyIPMXcecK7zU13f/7w==";

    /// <summary>How many days the trial lasts.</summary>
    private const int TrialDays = 30;

    private static readonly AppConfig instance = new AppConfig();

    private AppConfig()
    {
    }

    public static AppConfig GetInstance()
    {
        return instance;
    }

    public static AppConfig hj()
    {
        return instance;
    }

    /// <summary>Returns the folder that holds the first start's date and the licence key file.</summary>
    private static string StateFolder()
    {
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PayPalButtonCreator");
        Directory.CreateDirectory(folder);
        return folder;
    }

    private static string FirstStartFile()
    {
        return Path.Combine(StateFolder(), "firststart");
    }

    private static string KeyFile()
    {
        return Path.Combine(StateFolder(), "licence.key");
    }

    /// <summary>True when the program is registered or still in its trial.</summary>
    public bool startup()
    {
        return startupregistered() || startuptrial();
    }

    /// <summary>True when trial days are left; the first call records the first start.</summary>
    public bool startuptrial()
    {
        return TrialDaysLeft() > 0;
    }

    /// <summary>True when an installed key file verifies and has not expired.</summary>
    public bool startupregistered()
    {
        string[] fields = InstalledKey();
        return fields != null && Expiry(fields) >= DateTime.Today;
    }

    /// <summary>Whole days to the key's expiry when registered, else the trial days left.</summary>
    public double DaysLeft()
    {
        if (startupregistered())
        {
            return (Expiry(InstalledKey()) - DateTime.Today).TotalDays;
        }
        return TrialDaysLeft();
    }

    /// <summary>Verifies a licence key file and keeps it; a file that does not verify throws.</summary>
    /// <param name="file">The licence key file.</param>
    public void installkey(string file)
    {
        if (ReadKey(file) == null)
        {
            throw new CryptographicException("The licence key file does not verify.");
        }
        File.Copy(file, KeyFile(), true);
    }

    public string getregisteredname()
    {
        return KeyField(0);
    }

    public string getregisteredemail()
    {
        return KeyField(1);
    }

    public string getorderid()
    {
        return KeyField(2);
    }

    public string getorderdate()
    {
        return KeyField(3);
    }

    private double TrialDaysLeft()
    {
        string file = FirstStartFile();
        if (!File.Exists(file))
        {
            File.WriteAllText(file, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }
        DateTime firstStart = DateTime.ParseExact(File.ReadAllText(file).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
        return TrialDays - (DateTime.Today - firstStart).TotalDays;
    }

    private string KeyField(int index)
    {
        string[] fields = InstalledKey();
        return fields == null ? string.Empty : fields[index];
    }

    private static DateTime Expiry(string[] fields)
    {
        return DateTime.ParseExact(fields[4], "yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    private static string[] InstalledKey()
    {
        return File.Exists(KeyFile()) ? ReadKey(KeyFile()) : null;
    }

    /// <summary>
    /// Reads a key file: name, e-mail, order id, order date, expiry date (yyyy-MM-dd) and a Base64
    /// RSA-SHA256 signature of those five lines joined by line breaks.
    /// </summary>
    /// <returns>The five fields, or null when the file does not verify.</returns>
    /// <exception cref="FormatException">The signature is not Base64.</exception>
    private static string[] ReadKey(string file)
    {
        string[] lines = File.ReadAllLines(file);
        if (lines.Length < 6)
        {
            return null;
        }
        string[] fields = new string[5];
        Array.Copy(lines, fields, 5);
        byte[] signature = Convert.FromBase64String(lines[5].Trim());
        using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
        {
            RSAParameters parameters = new RSAParameters();
            parameters.Modulus = Convert.FromBase64String(VendorKeyModulus);
            parameters.Exponent = new byte[] { 1, 0, 1 };
            rsa.ImportParameters(parameters);
            byte[] data = Encoding.UTF8.GetBytes(string.Join("\n", fields));
            return rsa.VerifyData(data, "SHA256", signature) ? fields : null;
        }
    }
}
