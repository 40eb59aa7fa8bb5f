/*
 * Runs a two-panel signing demo. On the client side, the axKTSOF1 ActiveX control lists the users
 * on the inserted key, logs in, signs a random string or a file and exports the user certificate;
 * the results are then copied into the server-side text boxes. On the server side, the
 * SOFInterfaceClass object generates the random string, connects to the PKI server using app
 * settings, verifies the copied signature and reads the subject common name from the certificate.
 * The sign handlers store the signature and certificate in fields that the verify handlers read
 * back, so a verify always checks whatever the latest sign action produced. iError and strError
 * are shared by every handler and overwritten on each call.
 */
using System;
using System.Windows.Forms;
using KTPKIAPPCOMCLNTLib;

namespace PKISignRandomClient
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds the last signature from either sign button; both sign handlers overwrite it, and
        /// both verify handlers read it instead of the text box.
        /// </summary>
        string _strSignData;    //签名数据
        /// <summary>
        /// Holds the certificate exported for the last signing user; the verify handlers use it
        /// both to check the signature and to look up the subject name.
        /// </summary>
        string _strCertData;    //签名证书

        /// <summary>
        /// Shared result code where 0 means success; the login paths also treat -1 as a locked key
        /// and show any other value as the number of attempts left.
        /// </summary>
        int iError;             //错误代码
        string strError;        //错误信息

        /// <summary>
        /// Server-side COM object used for random generation, the PKI connection, verification and
        /// certificate field lookup; every call that touches the key goes through axKTSOF1 instead.
        /// </summary>
        SOFInterfaceClass objSOF = new SOFInterfaceClass();

        /// <summary>
        /// These three settings are read from appSettings in the constructor and used only by
        /// btnConnectPKI_Click.
        /// </summary>
        string strIP;           //服务器IP地址
        string strAppweb;       //Web服务名称
        int nPort;              //服务端口

        /// <summary>
        /// Field selectors for SOF_GetCertInfo, passed as int; this form only asks for
        /// SGD_GET_CERT_SUBJECT_CN, to name the signer.
        /// </summary>
        private enum CertSign : byte
        {
            SGD_GET_CERT_VERSION = 0x01, /*证书版本*/
            SGD_GET_CERT_SERIAL = 0x02,/*证书序列号*/
            SGD_GET_CERT_SIGNALG = 0x03,/*证书使用的签名算法*/
            SGD_GET_CERT_ISSUER_C = 0x04,/*证书颁发者国家（或地区）*/
            SGD_GET_CERT_ISSUER_O = 0x05,/*颁发者组织或企业*/
            SGD_GET_CERT_ISSUER_OU = 0x06,/*颁发者单位*/
            SGD_GET_CERT_ISSUER_S = 0x07,/*证书颁发所在省*/
            SGD_GET_CERT_ISSUER_CN = 0x08,/*颁发者名称或颁发者CA名称*/
            SGD_GET_CERT_ISSUER_L = 0x09,/**证书颁发者城市*/
            SGD_GET_CERT_ISSUER_E = 0x10,/*颁发者EMAIL*/
            SGD_GET_CERT_NOTBEFORE = 0x11, /*起始时间*/
            SGD_GET_CERT_AFTER = 0x12,    /*终止时间*/
            SGD_GET_CERT_SUBJECT_C = 0x13, /*证书持有者国家（或地区）*/
            SGD_GET_CERT_SUBJECT_O = 0x14, /*证书持有者组织或企业*/
            SGD_GET_CERT_SUBJECT_OU = 0x15, /*证书持有者单位*/
            SGD_GET_CERT_SUBJECT_S = 0x16, /*证书持有者所在省*/
            SGD_GET_CERT_SUBJECT_CN = 0x17, /*持有者名称、机构名称、机构代码*/
            SGD_GET_CERT_SUBJECT_L = 0x18, /*证书持有者城市*/
            SGD_GET_CERT_SUBJECT_E = 0x19, /*持有者EMAIL*/
            SGD_GET_CERT_ISSUER_DN = 0x20, /*颁发者可识别名*/
            SGD_GET_CERT_SUBJECT_DN = 0x21, /*证书持有者可识别名*/
            SGD_GET_CERT_DER_PUBKEY = 0x22, /*证书公钥*/
            SGD_GET_CERT_DER_EXTENSIONS = 0x23, /*扩展项*/
            SGD_EXT_AUTHORITYKEYIDENTIFIER = 0x24, /*颁发者密钥标识符*/
            SGD_EXT_SUBJECTKEYIDENTIFIER = 0x25, /*持有者密钥标识符*/
            SGD_EXT_KEYUSAGE = 0x26, /*密钥用途*/
            SGD_EXT_PRIVATEKEYUSAGEPERIO = 0x27, /*私钥有效天*/
            SGD_EXT_CERTIFICATEPOLICIES = 0x28, /*证书策略*/
            SGD_EXT_POLICYMAPPINGS = 0x29, /*策略影射*/
            SGD_EXT_BASICCONSTRAINTS = 0x30, /*基本约束*/
            SGD_EXT_POLICYCONSTRAINTS = 0x31, /*策略约束*/
            SGD_EXT_EXTKEYUSAGE = 0x32, /*扩展密钥用法*/
            SGD_EXT_CRLDISTRIBUTIONPO = 0x33, /*CRL发布点*/
            SGD_EXT_NETSCAPE_CERT_TYPE = 0x34, /*netscape 证书属性*/
            SGD_EXT_CERT_UNIQUEID = 0x35, /*证书唯一性标识符*/
            SGD_EXT_IDENTIFYCARDNUMBER = 0x36, /*身份证*/
            SGD_EXT_INURANCENUMBER = 0x37, /*社保编号*/
            SGD_EXT_ICREGISTRATIONNUMBER = 0x38, /*工商注册编号*/
            SGD_EXT_ORGANIZATIONCODE = 0x39, /*组织结构代码*/
            SGD_EXT_TAXATIONNUMBER = 0x40, /*税号*/
        }

        public Form1()
        {
            InitializeComponent();
            // A missing ServerIP or AppWeb key leaves its field null; for Port, Convert.ToInt32
            // turns a missing value into 0 and throws FormatException on non-numeric text.
            strIP = System.Configuration.ConfigurationManager.AppSettings["ServerIP"];
            nPort = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["Port"]);
            strAppweb = System.Configuration.ConfigurationManager.AppSettings["AppWeb"];
        }
        //清空文件数据
        protected void CleanFileData()
        {
            // Called when a new random string is fetched, so the file panel is blank while the
            // random-string flow runs.
            txtFileData.Text = string.Empty;
            txtFilePath.Text = string.Empty;
            txtSignFile.Text = string.Empty;
            txtSignFileServer.Text = string.Empty;
        }

        //清空随机数签名数据
        protected void CleanDataInfo()
        {
            // Called after a file is picked; it blanks the random string, its signature and their
            // server-side copies.
            txtSignData.Text = string.Empty;
            txtSignDataServer.Text = string.Empty;
            txtSrcData.Text = string.Empty;
            txtRandom.Text = string.Empty;
        }
        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 取得随机数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetRandom_Click(object sender, EventArgs e)
        {
            string strRandom = string.Empty;
            // The random string comes back through the ref argument and becomes the text that
            // btnSignData_Click signs.
            objSOF.SOF_GenRandom(6, ref strRandom);
            txtRandom.Text = strRandom;
            CleanFileData();
        }

        /// <summary>
        /// 对随机数签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSignData_Click(object sender, EventArgs e)
        {
            // The user list is a single string: entries are separated by "&&&" and the fields
            // within an entry by "||". Field [1] of each entry is the identifier passed to login,
            // signing and certificate export, so every entry must split into at least two fields.
            string userList = axKTSOF1.SOF_GetUserList();

            string[] separatorUser = { "&&&" };
            string[] separatorItem = { "||" };

            string[] aryUser = userList.Split(separatorUser, StringSplitOptions.RemoveEmptyEntries);
            // An empty list and a list of bare separators both give zero entries because of
            // RemoveEmptyEntries, and both are reported as no key inserted.
            if (aryUser.Length == 0)
            {
                MessageBox.Show(@"请插入key!");
                return;
            }

            // Each entry is handled in turn, and every pass overwrites the fields and boxes, so
            // with several users only the last user's signature and certificate remain.
            foreach (string sUserItem in aryUser)
            {
                string[] aryUserItem = sUserItem.Split(separatorItem,StringSplitOptions.RemoveEmptyEntries);

                // With no password typed, a login with empty arguments is issued and its result
                // ignored; iError is forced to 0 so signing goes ahead.
                if (txtKeyPassword.Text == "")
                {
                    axKTSOF1.SOF_Login("", "");
                    iError = 0;
                }
                else
                {
                    iError = axKTSOF1.SOF_Login(aryUserItem[1], txtKeyPassword.Text);
                }
                // -1 is reported as a locked key; any other non-zero value is shown as the number
                // of attempts left. Either way the handler returns without signing.
                if (iError != 0)
                {
                    if (iError == -1)
                    {
                        MessageBox.Show(@"key已被锁死!");
                        return;
                    }
                    MessageBox.Show(string.Format("key登陆失败,你还有{0}次机会!", iError));
                    return;
                }

                // Signs the current random string, then exports the same user's certificate so the
                // verifier can check the signature against it.
                _strSignData = axKTSOF1.SOF_SignData(aryUserItem[1], txtRandom.Text);
                _strCertData = axKTSOF1.SOF_ExportUserCert(aryUserItem[1]);

                txtSignData.Text = _strSignData;
                txtCertData.Text = _strCertData;

                //模拟将数据签名从客户端发送到服务器
                txtSignDataServer.Text = txtSignData.Text;
                // The server-side boxes receive plain copies; verification later reads txtSrcData
                // but takes the signature and certificate from the fields, not from these boxes.
                txtSrcData.Text = txtRandom.Text;
                txtServerCertData.Text = txtCertData.Text;
            }
        }

        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetFile_Click(object sender, EventArgs e)
        {
            // The dialog opens at C:\ and restores the working directory afterwards; cancelling
            // clears the path rather than keeping the previous one.
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = openFileDialog1.FileName;
            }
            else
            {
                txtFilePath.Text = "";
            }
            // Runs whether or not a file was chosen.
            CleanDataInfo();
        }

        /// <summary>
        /// 对文件签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSignFile_Click(object sender, EventArgs e)
        {
            // Uses the same user-list parsing, login rules and last-user-wins loop as
            // btnSignData_Click; only the signing call differs.
            string userList = axKTSOF1.SOF_GetUserList();

            string[] separatorUser = { "&&&" };
            string[] separatorItem = { "||" };

            string[] aryUser = userList.Split(separatorUser, StringSplitOptions.RemoveEmptyEntries);
            if (aryUser.Length == 0)
            {
                MessageBox.Show(@"请插入key!");
                return;
            }

            foreach (string sUserItem in aryUser)
            {
                string[] aryUserItem = sUserItem.Split(separatorItem,StringSplitOptions.RemoveEmptyEntries);

                if (txtKeyPassword.Text == "")
                {
                    axKTSOF1.SOF_Login("", "");
                    iError = 0;
                }
                else
                {
                    iError = axKTSOF1.SOF_Login(aryUserItem[1], txtKeyPassword.Text);
                }
                if (iError != 0)
                {
                    if (iError == -1)
                    {
                        MessageBox.Show(@"key已被锁死!");
                        return;
                    }
                    MessageBox.Show(string.Format("key登陆失败,你还有{0}次机会!", iError));
                    return;
                }

                // Signs the file at the chosen path; the path, not the file contents, is what gets
                // copied to the server panel.
                _strSignData = axKTSOF1.SOF_SignFile(aryUserItem[1], txtFilePath.Text);
                _strCertData = axKTSOF1.SOF_ExportUserCert(aryUserItem[1]);

                txtSignFile.Text = _strSignData;
                txtCertData.Text = _strCertData;

                //模拟将数据签名从客户端发送到服务器
                txtSignFileServer.Text = txtSignFile.Text;
                txtFileData.Text = txtFilePath.Text;
                txtServerCertData.Text = txtCertData.Text;
            }
        }

        /// <summary>
        /// 到PKI服务器上验证数据签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVerifySignData_Click(object sender, EventArgs e)
        {
            // This guard checks only the server-side box; the signature actually verified is
            // _strSignData, which a later file signing may have replaced.
            if (txtSignDataServer.Text.Equals(string.Empty))
            {
                MessageBox.Show(@"请先对数据进行签名,再进行验证!");
                return;
            }

            // The result code comes back through ref; on any non-zero value, the SOF object's last
            // error text is shown instead of a result.
            objSOF.SOF_VerifySignedData(_strCertData, txtSrcData.Text, _strSignData, ref iError);
            if (iError != 0)
            {
                objSOF.SOF_GetLastErrorString(ref strError);
                MessageBox.Show(strError);
                return;
            }
            else
            {
                string UserName = string.Empty;
                // Reads the subject common name from the same certificate to name the signer in
                // the success message.
                objSOF.SOF_GetCertInfo(_strCertData, (int)CertSign.SGD_GET_CERT_SUBJECT_CN, ref UserName);
                MessageBox.Show(string.Format("认证通过!用户名为{0}",UserName));
            }
        }

        /// <summary>
        /// 到PKI服务器上验证文件签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVerifySignFile_Click(object sender, EventArgs e)
        {
            if (txtSignFileServer.Text.Equals(string.Empty))
            {
                MessageBox.Show(@"请先对文件进行签名,再进行验证!");
                return;
            }

            // Passes the path copied from the client panel, together with the stored certificate
            // and signature.
            objSOF.SOF_VerifySignedFile(_strCertData, txtFileData.Text, _strSignData, ref iError);
            if (iError != 0)
            {
                objSOF.SOF_GetLastErrorString(ref strError);
                MessageBox.Show(strError);
                return;
            }
            else
            {
                string UserName = string.Empty;
                objSOF.SOF_GetCertInfo(_strCertData, (int)CertSign.SGD_GET_CERT_SUBJECT_CN, ref UserName);
                MessageBox.Show(string.Format("认证通过!用户名为{0}", UserName));
            }
        }

        //修改证书密码
        private void btnModifyPasswords_Click(object sender, EventArgs e)
        {
            // The only check before the key sees the passwords is that both boxes are non-empty.
            if (txtOldPassword.Text == string.Empty || txtNewPassword.Text == string.Empty)
            {
                MessageBox.Show(@"新旧密码为必填项!");
                return;
            }
            //修改证书登陆PIN口令
            string userList = axKTSOF1.SOF_GetUserList();

            string[] separatorUser = { "&&&" };
            string[] separatorItem = { "||" };

            string[] aryUser = userList.Split(separatorUser, StringSplitOptions.RemoveEmptyEntries);
            if (aryUser.Length == 0)
            {
                MessageBox.Show(@"请插入key!");
                return;
            }

            // Both branches return, so only the first entry on the key has its password changed
            // and reported.
            foreach (string sUserItem in aryUser)
            {
                string[] aryUserItem = sUserItem.Split(separatorItem, StringSplitOptions.RemoveEmptyEntries);

                bool isSuccess = axKTSOF1.SOF_ChangePassWd(aryUserItem[1], txtOldPassword.Text, txtNewPassword.Text);
                if (!isSuccess)
                {
                    MessageBox.Show(@"证书密码修改失败!");
                    return;
                }
                else
                {
                    MessageBox.Show(@"证书密码修改成功!");
                    return;
                }
            }
        }

        //连接PKI服务器
        private void btnConnectPKI_Click(object sender, EventArgs e)
        {
            // The server address is built as "ip:port"; for example, host with Port 8080 gives
            // "host:8080".
            objSOF.SOF_PKIOpen(string.Format("{0}:{1}", strIP, nPort), ref iError);
            if (iError != 0)
            {
                objSOF.SOF_GetLastErrorString(ref strError);
                MessageBox.Show(strError);
            }
            // The web application name is set even when opening failed; each step shows its own
            // error.
            objSOF.SOF_SetWebAppName(strAppweb, ref iError);
            if (iError != 0)
            {
                objSOF.SOF_GetLastErrorString(ref strError);
                MessageBox.Show(strError);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            //登录认证
            if (txtKeyPassword.Text == "")
            {
                // With no password typed, the empty login result is stored in iError but not
                // checked or shown.
                iError = axKTSOF1.SOF_Login("", "");
                return;

            }
            string userList = axKTSOF1.SOF_GetUserList();

            string[] separatorUser = { "&&&" };
            string[] separatorItem = { "||" };

            string[] aryUser = userList.Split(separatorUser, StringSplitOptions.RemoveEmptyEntries);
            if (aryUser.Length == 0)
            {
                MessageBox.Show(@"请插入key!");
                return;
            }

            // Logs each user in with the typed password; the first failure stops the loop, and a
            // full success shows no message.
            foreach (string sUserItem in aryUser)
            {
                string[] aryUserItem = sUserItem.Split(separatorItem, StringSplitOptions.RemoveEmptyEntries);

                iError = axKTSOF1.SOF_Login(aryUserItem[1], txtKeyPassword.Text);
                if (iError != 0)
                {
                    if (iError == -1)
                    {
                        MessageBox.Show(@"key已被锁死!");
                        return;
                    }
                    MessageBox.Show(string.Format("key登陆失败,你还有{0}次机会!", iError));
                    return;
                }
            }
        }
    }
}
