// Stand-in for the PKI client COM library (KTPKIAPPCOMCLNTLib.SOFInterfaceClass), which can't be
// had here. It does the PKI server's work in-process with .NET's own cryptography and contacts no
// server. A failure sets the error code nonzero and keeps its text for SOF_GetLastErrorString.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace KTPKIAPPCOMCLNTLib
{
    public class SOFInterfaceClass
    {
        const int SGD_GET_CERT_SUBJECT_CN = 0x17;

        bool opened;
        string webAppName;
        string lastError = "";

        void Fail(ref int error, string text)
        {
            lastError = text;
            error = 1;
        }

        public void SOF_GenRandom(int length, ref string random)
        {
            var bytes = new byte[length];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            random = Convert.ToBase64String(bytes);
        }

        public void SOF_PKIOpen(string address, ref int error)
        {
            int colon = address.LastIndexOf(':');
            int port;
            opened = colon > 0 && int.TryParse(address.Substring(colon + 1), out port) && port >= 1 && port <= 65535;
            error = 0;
            if (!opened)
                Fail(ref error, "PKI服务器地址无效: " + address);
        }

        public void SOF_SetWebAppName(string name, ref int error)
        {
            webAppName = name;
            error = 0;
            if (string.IsNullOrEmpty(name))
                Fail(ref error, "Web应用名称为空");
        }

        public void SOF_VerifySignedData(string certificate, string text, string signature, ref int error)
        {
            Verify(certificate, () => Encoding.UTF8.GetBytes(text), signature, ref error);
        }

        public void SOF_VerifySignedFile(string certificate, string path, string signature, ref int error)
        {
            Verify(certificate, () => File.ReadAllBytes(path), signature, ref error);
        }

        void Verify(string certificate, Func<byte[]> data, string signature, ref int error)
        {
            error = 0;
            if (!opened)
            {
                Fail(ref error, "未连接PKI服务器");
                return;
            }
            bool valid;
            try
            {
                var cert = new X509Certificate2(Convert.FromBase64String(certificate));
                valid = cert.GetRSAPublicKey().VerifyData(data(), Convert.FromBase64String(signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException || e is IOException || e is ArgumentException || e is UnauthorizedAccessException || e is NotSupportedException)
            {
                Fail(ref error, "签名验证失败: " + e.Message);
                return;
            }
            if (!valid)
                Fail(ref error, "签名验证失败: 签名与原文不符");
        }

        public void SOF_GetLastErrorString(ref string text)
        {
            text = lastError;
        }

        public void SOF_GetCertInfo(string certificate, int item, ref string value)
        {
            if (item == SGD_GET_CERT_SUBJECT_CN)
                value = new X509Certificate2(Convert.FromBase64String(certificate)).GetNameInfo(X509NameType.SimpleName, false);
        }
    }
}
