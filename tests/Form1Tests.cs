using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PKISignRandomClient.Tests
{
    // Drives the real Form1 through its buttons, as a user does, with the stand-ins of stubs/.
    public class Form1Tests : MarshalByRefObject, IDisposable
    {
        const string Pin = "123456";
        /// <summary>
        /// Used to reach nonpublic instance fields: a message box's text, Form1's file dialog and
        /// that dialog's own controls.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The same keys folder beside the program that the AxKTSOF stub scans for inserted keys.
        /// </summary>
        static readonly string Keys = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keys");

        readonly Form1 form;

        /// <summary>
        /// Show makes the buttons visible and so selectable, which PerformClick requires before it
        /// raises Click.
        /// </summary>
        public Form1Tests()
        {
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested containers too; an unknown name throws on [0], and a control of
            // another type throws on the cast.
            return (T)form.Controls.Find(name, true)[0];
        }

        void Type(string box, string text)
        {
            Find<TextBox>(box).Text = text;
        }

        string Text(string box)
        {
            return Find<TextBox>(box).Text;
        }

        // Clicks a button and returns the texts of the message boxes it shows, each closed in turn,
        // or "" when it shows none. Any other dialog it opens is handed to answer.
        string Click(string button, Action<Form> answer = null)
        {
            // A WinForms timer ticks on the UI thread, so it still fires while PerformClick is
            // stuck inside a modal dialog's message loop; that is how the dialog gets closed and
            // the click returns.
            var shown = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Any open form whose type has a private field named msgbox_text counts as a
                    // message box: its text is recorded and the form is closed.
                    FieldInfo text = open.GetType().GetField("msgbox_text", Private);
                    if (text != null)
                    {
                        shown.Add((string)text.GetValue(open));
                        open.Close();
                    }
                    else if (open != form)
                        answer?.Invoke(open);
                }
            };
            timer.Start();
            try
            {
                Find<Button>(button).PerformClick();
            }
            finally
            {
                // Disposing in finally stops the ticks even when the handler throws, so a later
                // test can't have its dialogs closed by a stale timer.
                timer.Dispose();
            }
            // One box gives its text, two are joined by a newline, and none gives "".
            return string.Join("\n", shown);
        }

        static string TempFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Any message counts as an error if it is not empty and lacks the phrase that starts the
        /// passing verification text.
        /// </summary>
        static void AssertError(string message)
        {
            Assert.NotEqual("", message);
            Assert.DoesNotContain("认证通过", message);
        }

        [Fact]
        public void LoginTakesThePinCountsWrongOnesAndLocksAfterSix()
        {
            // Trace against the stub's six tries: right PIN gives no box, and a wrong one leaves
            // 5. The right PIN then resets the count to 6, and five wrong ones count 5 down to 1.
            // The sixth wrong one reaches 0 and locks the key, after which even the right PIN is
            // refused before it is checked.
            Type("txtKeyPassword", Pin);
            Assert.Equal("", Click("btnLogin"));
            Type("txtKeyPassword", "000000");
            Assert.Equal("key登陆失败,你还有5次机会!", Click("btnLogin"));
            Type("txtKeyPassword", Pin);
            Assert.Equal("", Click("btnLogin"));
            Type("txtKeyPassword", "000000");
            for (int left = 5; left > 0; left--)
                Assert.Equal(string.Format("key登陆失败,你还有{0}次机会!", left), Click("btnLogin"));
            Assert.Equal("key已被锁死!", Click("btnLogin"));
            Type("txtKeyPassword", Pin);
            Assert.Equal("key已被锁死!", Click("btnLogin"));
        }

        [Fact]
        public void LoginWithNoKeyAsksForOne()
        {
            // With the folder moved away the stub sees no keys; the finally block moves it back so
            // later tests still find test.pfx.
            Directory.Move(Keys, Keys + ".out");
            try
            {
                Type("txtKeyPassword", Pin);
                Assert.Equal("请插入key!", Click("btnLogin"));
            }
            finally
            {
                Directory.Move(Keys + ".out", Keys);
            }
        }

        [Fact]
        public void SigningTheRandomNumberSendsSignatureAndCertificateToTheServer()
        {
            Type("txtKeyPassword", Pin);
            Click("btnGetRandom");
            Assert.Equal("", Click("btnSignData"));
            string signature = Text("txtSignData");
            Assert.NotEqual("", signature);
            Assert.NotEqual("", Text("txtCertData"));
            // The signature, the random number and the certificate must each be copied into the
            // fields the server side reads.
            Assert.Equal(signature, Text("txtSignDataServer"));
            Assert.Equal(Text("txtRandom"), Text("txtSrcData"));
            Assert.Equal(Text("txtCertData"), Text("txtServerCertData"));

            Click("btnGetRandom");
            Click("btnSignData");
            // PKCS#1 v1.5 signing is deterministic, so a different signature shows that a new
            // random number was signed.
            Assert.NotEqual(signature, Text("txtSignData"));
        }

        [Fact]
        public void SigningAFileSendsSignatureAndCertificateToTheServer()
        {
            string path = TempFile("file to sign");
            Type("txtKeyPassword", Pin);
            Type("txtFilePath", path);
            Assert.Equal("", Click("btnSignFile"));
            Assert.NotEqual("", Text("txtSignFile"));
            Assert.NotEqual("", Text("txtCertData"));
            Assert.Equal(Text("txtSignFile"), Text("txtSignFileServer"));
            Assert.Equal(path, Text("txtFileData"));
            Assert.Equal(Text("txtCertData"), Text("txtServerCertData"));
        }

        [Fact]
        public void ChangingTheKeyPasswordNeedsBothFieldsAndTheOldPin()
        {
            string pfx = Path.Combine(Keys, "test.pfx");
            // The stub rewrites the pfx with the new PIN, so the original bytes are restored in
            // finally, or every later login with Pin would fail.
            byte[] key = File.ReadAllBytes(pfx);
            try
            {
                Type("txtOldPassword", Pin);
                // Only the old password is filled in, so the required-fields message is expected
                // before any key is touched.
                Assert.Equal("新旧密码为必填项!", Click("btnModifyPasswords"));
                Type("txtOldPassword", "000000");
                Type("txtNewPassword", "654321");
                Assert.Equal("证书密码修改失败!", Click("btnModifyPasswords"));
                Type("txtOldPassword", Pin);
                Assert.Equal("证书密码修改成功!", Click("btnModifyPasswords"));
                Type("txtKeyPassword", "654321");
                // Logging in with the new PIN proves the key file was really re-exported.
                Assert.Equal("", Click("btnLogin"));
            }
            finally
            {
                File.WriteAllBytes(pfx, key);
            }
        }

        [Fact]
        public void GettingARandomNumberClearsTheFileFields()
        {
            Type("txtFilePath", "some file");
            Click("btnGetRandom");
            string random = Text("txtRandom");
            // Six random bytes encode to exactly eight base64 characters with no padding (6 / 3 ×
            // 4 = 8).
            Assert.Equal(8, random.Length);
            Assert.Equal(6, Convert.FromBase64String(random).Length);
            Assert.Equal("", Text("txtFilePath"));
            Click("btnGetRandom");
            Assert.NotEqual(random, Text("txtRandom"));
        }

        /// <summary>
        /// Public so that it can be called through the cross-domain proxy; MarshalByRefObject on
        /// the class makes that proxy possible.
        /// </summary>
        public string ClickConnect()
        {
            return Click("btnConnectPKI");
        }

        [Fact]
        public void ConnectingTakesTheSettingsAndShowsTheErrorWithoutAPort()
        {
            Assert.Equal("", Click("btnConnectPKI"));

            // The settings are read once a run: a form without a port opens in a domain of its own.
            string config = Path.GetTempFileName();
            // The pattern runs from <add key="Port" to the first >, which removes a self-closing
            // element whole.
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "<add key=\"Port\"[^>]*>", ""));
            // The same base directory lets the new domain load these assemblies and find the keys
            // folder, while only the configuration file differs.
            AppDomain domain = AppDomain.CreateDomain("no port", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // The constructor runs inside the new domain, so the Form1 built there reads the
                // settings without a port.
                var other = (Form1Tests)domain.CreateInstanceAndUnwrap(typeof(Form1Tests).Assembly.FullName, typeof(Form1Tests).FullName);
                Assert.NotEqual("", other.ClickConnect());
                // Closes the other domain's form before the domain is unloaded.
                other.Dispose();
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void VerifyingTheDataSignatureNamesTheSigner()
        {
            Assert.Equal("请先对数据进行签名,再进行验证!", Click("btnVerifySignData"));
            Type("txtKeyPassword", Pin);
            Click("btnGetRandom");
            Click("btnSignData");
            // Before connecting, the stub refuses to verify, so an error is expected even though
            // the signature is good.
            AssertError(Click("btnVerifySignData"));

            Click("btnConnectPKI");
            Assert.Equal("认证通过!用户名为测试用户", Click("btnVerifySignData"));
            // Changing the source text after signing must make the same signature fail.
            Type("txtSrcData", "changed");
            AssertError(Click("btnVerifySignData"));
        }

        [Fact]
        public void VerifyingTheFileSignatureNamesTheSignerUntilTheFileChanges()
        {
            string path = TempFile("file to sign");
            Click("btnConnectPKI");
            Type("txtKeyPassword", Pin);
            Type("txtFilePath", path);
            Click("btnSignFile");
            Assert.Equal("认证通过!用户名为测试用户", Click("btnVerifySignFile"));
            // The stub rereads the file when verifying, so rewriting it after signing gives a
            // mismatch.
            File.WriteAllText(path, "changed");
            AssertError(Click("btnVerifySignFile"));
        }

        [Fact]
        public void ChoosingAFilePutsItsPathInPlaceOfTheRandomNumber()
        {
            string path = TempFile("chosen");
            Click("btnGetRandom");
            var dialog = (FileDialog)typeof(Form1).GetField("openFileDialog1", Private).GetValue(form);
            Click("btnGetFile", open =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
            });
            Assert.Equal(path, Text("txtFilePath"));
            // Choosing a file must also clear the random number that was drawn before.
            Assert.Equal("", Text("txtRandom"));
        }
    }
}
