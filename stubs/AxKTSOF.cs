// Stand-in for the USB key's ActiveX control (AxKTSOFLib.AxKTSOF), which can't be had here.
// The inserted keys are the *.pfx files in keys/ beside the program, each with its certificate
// in a .cer file of the same name (a key's public part, readable without the PIN); a key's PIN is
// its PFX password. Signing is done with .NET's own cryptography.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace AxKTSOFLib
{
    public class AxKTSOF : Control, ISupportInitialize
    {
        const int MaxTries = 6;

        readonly Dictionary<string, int> triesLeft = new Dictionary<string, int>();
        readonly Dictionary<string, X509Certificate2> loggedIn = new Dictionary<string, X509Certificate2>();

        /// <summary>
        /// OcxState is only stored here and never applied, unlike AxHost, whose OcxState setter
        /// hands the saved state to the hosted ActiveX control.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        static Dictionary<string, string> Keys()
        {
            var keys = new Dictionary<string, string>();
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keys");
            if (Directory.Exists(folder))
                foreach (string pfx in Directory.GetFiles(folder, "*.pfx"))
                    keys[Certificate(pfx).SerialNumber] = pfx;
            return keys;
        }

        static X509Certificate2 Certificate(string pfx)
        {
            return new X509Certificate2(Path.ChangeExtension(pfx, ".cer"));
        }

        public string SOF_GetUserList()
        {
            var entries = new List<string>();
            foreach (var key in Keys())
                entries.Add(Certificate(key.Value).GetNameInfo(X509NameType.SimpleName, false) + "||" + key.Key);
            return string.Join("&&&", entries);
        }

        public int SOF_Login(string id, string pin)
        {
            string pfx;
            if (!Keys().TryGetValue(id, out pfx))
                return 1;
            int tries;
            if (!triesLeft.TryGetValue(id, out tries))
                tries = MaxTries;
            if (tries == 0)
                return -1;
            try
            {
                loggedIn[id] = new X509Certificate2(pfx, pin);
                triesLeft[id] = MaxTries;
                return 0;
            }
            catch (CryptographicException)
            {
                triesLeft[id] = --tries;
                return tries == 0 ? -1 : tries;
            }
        }

        string Sign(string id, byte[] data)
        {
            X509Certificate2 cert;
            if (!loggedIn.TryGetValue(id, out cert))
                return "";
            return Convert.ToBase64String(cert.GetRSAPrivateKey().SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }

        public string SOF_SignData(string id, string text)
        {
            return Sign(id, Encoding.UTF8.GetBytes(text));
        }

        public string SOF_SignFile(string id, string path)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                return "";
            }
            return Sign(id, data);
        }

        public string SOF_ExportUserCert(string id)
        {
            return Convert.ToBase64String(Certificate(Keys()[id]).RawData);
        }

        public bool SOF_ChangePassWd(string id, string oldPin, string newPin)
        {
            string pfx = Keys()[id];
            try
            {
                var cert = new X509Certificate2(pfx, oldPin, X509KeyStorageFlags.Exportable);
                File.WriteAllBytes(pfx, cert.Export(X509ContentType.Pfx, newPin));
                return true;
            }
            catch (CryptographicException)
            {
                return false;
            }
        }
    }
}
