using System;
using System.IO;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

/// <summary>Encrypts a button for PayPal: signed with the merchant's key, enveloped for PayPal's certificate.</summary>
public sealed class ImageHasher
{
    /// <summary>The merchant's certificate with its private key.</summary>
    private X509Certificate2 signer;

    /// <summary>PayPal's public certificate.</summary>
    private X509Certificate2 recipient;

    /// <summary>Loads the merchant's PKCS#12 key file.</summary>
    /// <param name="keyFile">The path of the key file.</param>
    /// <param name="password">The password of the key file.</param>
    public void LoadKey(string keyFile, string password)
    {
        // The password must match the file. Exportable leaves the private key exportable. LoadKey
        // and LoadCertificate must both run before Encrypt.
        signer = new X509Certificate2(keyFile, password, X509KeyStorageFlags.Exportable);
    }

    /// <summary>Loads PayPal's public certificate from a PEM file.</summary>
    /// <param name="certificateFile">The path of the certificate file.</param>
    public void LoadCertificate(string certificateFile)
    {
        StringBuilder base64 = new StringBuilder();
        foreach (string line in File.ReadAllLines(certificateFile))
        {
            // Drops the PEM armor lines and joins the trimmed base64 body into one string.
            if (!line.StartsWith("-----"))
            {
                base64.Append(line.Trim());
            }
        }
        recipient = new X509Certificate2(Convert.FromBase64String(base64.ToString()));
    }

    /// <summary>Signs the text and encrypts it for PayPal.</summary>
    /// <param name="text">The button's variables.</param>
    /// <returns>The encrypted value as a PKCS#7 block.</returns>
    public string Encrypt(string text)
    {
        // false keeps the text inside the signed message, so the recipient gets the content and
        // not a detached signature.
        SignedCms signedCms = new SignedCms(new ContentInfo(Encoding.UTF8.GetBytes(text)), false);
        CmsSigner cmsSigner = new CmsSigner(signer);
        // Only the merchant's own certificate goes with the signature, not its chain.
        cmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;
        signedCms.ComputeSignature(cmsSigner);
        // Signs first, then encrypts the whole signed message for the recipient.
        EnvelopedCms envelopedCms = new EnvelopedCms(new ContentInfo(signedCms.Encode()));
        envelopedCms.Encrypt(new CmsRecipient(recipient));
        // The base64 stays on one line between the armor lines, which are joined with "\n".
        return "-----BEGIN PKCS7-----\n" + Convert.ToBase64String(envelopedCms.Encode()) + "\n-----END PKCS7-----";
    }
}
