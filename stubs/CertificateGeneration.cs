// Stand-in for the CertificateGenerator library, which no package registry serves.
// It hands the work to the BouncyCastle package: an RSA key, a self-signed certificate,
// a PKCS#12 file protected by the alias, and the certificate as PEM beside it.
using System;
using System.IO;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace CertificateGenerator
{
    /// <summary>Creates a merchant's signing key and certificate.</summary>
    public class CertificateGeneration
    {
        /// <summary>Creates the key and certificate and writes both files.</summary>
        /// <param name="subject">The certificate's common name.</param>
        /// <param name="alias">The friendly name of the key, and the PKCS#12 file's password.</param>
        /// <param name="keyOption">1 to 5: an RSA key of 512, 1024, 2048, 3072 or 4096 bits.</param>
        /// <param name="fileName">The PKCS#12 file; the PEM file gets its name with .pem.</param>
        public CertificateGeneration(string subject, string alias, int keyOption, string fileName, bool overwrite, bool exportPem)
        {
            int[] sizes = new int[] { 512, 1024, 2048, 3072, 4096 };
            SecureRandom random = new SecureRandom();
            RsaKeyPairGenerator keyGenerator = new RsaKeyPairGenerator();
            keyGenerator.Init(new KeyGenerationParameters(random, sizes[keyOption - 1]));
            AsymmetricCipherKeyPair keys = keyGenerator.GenerateKeyPair();

            X509Name name = new X509Name("CN=" + subject);
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ProbablePrime(120, random));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(DateTime.UtcNow.Date.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.Date.AddYears(10));
            generator.SetPublicKey(keys.Public);
            X509Certificate certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, random));

            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            X509CertificateEntry entry = new X509CertificateEntry(certificate);
            store.SetCertificateEntry(alias, entry);
            store.SetKeyEntry(alias, new AsymmetricKeyEntry(keys.Private), new X509CertificateEntry[] { entry });
            using (FileStream stream = File.Create(fileName))
            {
                store.Save(stream, alias.ToCharArray(), random);
            }

            string pem = "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(certificate.GetEncoded(), Base64FormattingOptions.InsertLineBreaks).Replace("\r", string.Empty) + "\n-----END CERTIFICATE-----\n";
            File.WriteAllText(fileName.Replace(".p12", ".pem"), pem);
        }
    }
}
