using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using CertificateGenerator;
using Xunit;

public class EncryptedButtonTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own keys in a fresh folder,
    /// and Dispose removes them.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly string merchantKey;
    private readonly string payPalKey;

    /// <summary>Creates the merchant's key and PayPal's key as the certificate page does.</summary>
    public EncryptedButtonTests()
    {
        Directory.CreateDirectory(folder);
        merchantKey = Path.Combine(folder, "merchant.p12");
        payPalKey = Path.Combine(folder, "paypal.p12");
        // The constructor writes the .p12 file. Its alias also serves as the file's password, as
        // the later loads show.
        new CertificateGeneration("Shop", "shop-alias", 2, merchantKey, true, true);
        new CertificateGeneration("PayPal", "paypal-alias", 2, payPalKey, true, true);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>Opens an encrypted value as PayPal does: decrypts it, checks the signature and returns the signed text.</summary>
    private string OpenAsPayPal(string encrypted)
    {
        Assert.StartsWith("-----BEGIN PKCS7-----\n", encrypted);
        Assert.EndsWith("\n-----END PKCS7-----", encrypted);
        // The base64 sits between "\n" line ends. Trim drops them before decoding.
        string base64 = encrypted.Replace("-----BEGIN PKCS7-----", string.Empty).Replace("-----END PKCS7-----", string.Empty).Trim();
        EnvelopedCms envelope = new EnvelopedCms();
        envelope.Decode(Convert.FromBase64String(base64));
        // Only PayPal's private key can open the envelope, so this proves the value was encrypted
        // for PayPal.
        envelope.Decrypt(new X509Certificate2Collection(new X509Certificate2(payPalKey, "paypal-alias")));
        SignedCms signed = new SignedCms();
        signed.Decode(envelope.ContentInfo.Content);
        // This checks the signature only and does not validate the certificate chain.
        signed.CheckSignature(true);
        // The signer must be the merchant's certificate, not PayPal's.
        Assert.Equal("CN=Shop", signed.SignerInfos[0].Certificate.Subject);
        return Encoding.UTF8.GetString(signed.ContentInfo.Content);
    }

    [Fact]
    public void EncryptedButtonOpensToTheSignedQueryWithTheCertificateId()
    {
        ProjectDocument document = ButtonCodeTests.NewProject();

        string html = document.BuildHtmlText("HTML", merchantKey, "shop-alias", "CERT42", Path.Combine(folder, "paypal.pem"));

        // The visible form holds only _s-xclick and the image. Every other field travels inside
        // the encrypted value.
        Assert.StartsWith("<form action=\"https://www.paypal.com/cgi-bin/webscr\" method=\"post\">\n"
            + "<input type=\"hidden\" name=\"cmd\" value=\"_s-xclick\">\n"
            + "<input type=\"image\" src=\"https://www.paypalobjects.com/en_US/i/btn/btn_buynow_LG.gif\"", html);
        string prefix = "<input type=\"hidden\" name=\"encrypted\" value=\"";
        int start = html.IndexOf(prefix) + prefix.Length;
        string value = html.Substring(start, html.IndexOf("\">\n</form>\n", start) - start);
        // Inside the envelope, each field is a "name=value" line ending in "\n", and cert_id
        // follows bn.
        Assert.Equal(
            "cmd=_xclick\nitem_name=Book\nitem_number=B-1\ncurrency_code=EUR\namount=12.50\nbusiness=shop@example.com\n"
            + "bn=PayPalButtonCreator_WPS\ncert_id=CERT42\n",
            OpenAsPayPal(value));
    }

    [Fact]
    public void CartEncryptedQueryEndsWithTheBuyersZip()
    {
        ProjectDocument document = ButtonCodeTests.NewProject();
        document.SetFlags(new FlagSet(true, false, false, false));
        document.SetCaptions(new SwfSettingsRecord(string.Empty, string.Empty, false, string.Empty, string.Empty, "00100", string.Empty));

        string link = document.BuildHtmlText("Link", merchantKey, "shop-alias", "CERT42", Path.Combine(folder, "paypal.pem"));

        // The link ends in "&\n". Trimming those leaves only the PKCS7 text.
        string value = link.Substring(link.IndexOf("encrypted=") + "encrypted=".Length).TrimEnd('&', '\n');
        // For a cart, zip comes after cert_id with no final newline, and its leading zeros are
        // kept.
        Assert.EndsWith("cert_id=CERT42\nzip=00100", OpenAsPayPal(value));
    }

    [Fact]
    public void AWrongKeyPasswordIsRefused()
    {
        ProjectDocument document = ButtonCodeTests.NewProject();

        // A password that cannot open the merchant's .p12 makes the build throw rather than emit a
        // button.
        Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(
            () => document.BuildHtmlText("HTML", merchantKey, "wrong", "CERT42", Path.Combine(folder, "paypal.pem")));
    }

    /// <summary>The bytes of an ActionPush of one short string, as Latin-1 text.</summary>
    private static string Push(string value)
    {
        // Tag 0x96 is followed by a two-byte length: the string plus a type byte and a terminator.
        // For example, "cmd" gives 05 00, then type 00, then "cmd" and 00. This only holds for
        // strings shorter than 254 characters.
        return "\u0096" + (char)(value.Length + 2) + "\0\0" + value + "\0";
    }

    [Fact]
    public void FlashButtonHoldsTheVariablesPlainOrEncrypted()
    {
        ProjectDocument document = ButtonCodeTests.NewProject();
        string plain = Path.Combine(folder, "plain.swf");
        string encrypted = Path.Combine(folder, "encrypted.swf");

        document.ExportMovie(plain, true, Color.White, false, null, null, null, null);
        document.ExportMovie(encrypted, false, Color.White, true, merchantKey, "shop-alias", Path.Combine(folder, "paypal.pem"), "CERT42");

        byte[] bytes = File.ReadAllBytes(plain);
        // Latin-1 maps each byte to one char, so byte patterns can be searched for as text.
        string text = Encoding.GetEncoding("iso-8859-1").GetString(bytes);
        // "FWS" marks an uncompressed movie. Bytes 4 to 7 hold the whole file length,
        // little-endian.
        Assert.StartsWith("FWS", text);
        Assert.Equal(bytes.Length, BitConverter.ToInt32(bytes, 4));
        // 0x1D sets a variable from the name and value pushed before it.
        Assert.Contains(Push("cmd") + Push("_xclick") + "\u001d", text);
        Assert.Contains(Push("business") + Push("shop@example.com") + "\u001d", text);
        // 0x3C defines a local and 0x1C reads a variable back.
        Assert.Contains(Push("url") + Push("https://www.paypal.com/cgi-bin/webscr?") + "\u003c" + Push("url") + "\u001c", text);

        text = Encoding.GetEncoding("iso-8859-1").GetString(File.ReadAllBytes(encrypted));
        Assert.Contains(Push("https://www.paypal.com/cgi-bin/webscr") + Push("_blank") + Push("cmd") + Push("_s-xclick") + "\u001d", text);
        // In the encrypted movie, the merchant's address may appear only inside the PKCS7 value.
        Assert.DoesNotContain("business", text);
        int start = text.IndexOf("-----BEGIN PKCS7-----");
        string value = text.Substring(start, text.IndexOf("-----END PKCS7-----") + "-----END PKCS7-----".Length - start);
        Assert.Contains("business=shop@example.com\nbn=PayPalButtonCreator_WPS\ncert_id=CERT42\n", OpenAsPayPal(value));
    }
}
