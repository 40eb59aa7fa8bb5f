namespace PKISignRandomClient
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.txtRandom = new System.Windows.Forms.TextBox();
            this.btnGetRandom = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSignData = new System.Windows.Forms.TextBox();
            this.btnSignData = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnGetFile = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSignFile = new System.Windows.Forms.TextBox();
            this.btnSignFile = new System.Windows.Forms.Button();
            this.btnVerifySignData = new System.Windows.Forms.Button();
            this.btnVerifySignFile = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSrcData = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSignDataServer = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFileData = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSignFileServer = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCertData = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.axKTSOF1 = new AxKTSOFLib.AxKTSOF();
            this.label10 = new System.Windows.Forms.Label();
            this.txtServerCertData = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.txtKeyPassword = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnModifyPasswords = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtOldPassword = new System.Windows.Forms.TextBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnConnectPKI = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axKTSOF1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "随机数:";
            // 
            // txtRandom
            // 
            this.txtRandom.Location = new System.Drawing.Point(114, 33);
            this.txtRandom.Name = "txtRandom";
            this.txtRandom.Size = new System.Drawing.Size(246, 21);
            this.txtRandom.TabIndex = 2;
            // 
            // btnGetRandom
            // 
            this.btnGetRandom.Location = new System.Drawing.Point(366, 33);
            this.btnGetRandom.Name = "btnGetRandom";
            this.btnGetRandom.Size = new System.Drawing.Size(86, 23);
            this.btnGetRandom.TabIndex = 3;
            this.btnGetRandom.Text = "取得随机数";
            this.btnGetRandom.UseVisualStyleBackColor = true;
            this.btnGetRandom.Click += new System.EventHandler(this.btnGetRandom_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "签名数据:";
            // 
            // txtSignData
            // 
            this.txtSignData.Location = new System.Drawing.Point(114, 71);
            this.txtSignData.Multiline = true;
            this.txtSignData.Name = "txtSignData";
            this.txtSignData.Size = new System.Drawing.Size(338, 65);
            this.txtSignData.TabIndex = 2;
            // 
            // btnSignData
            // 
            this.btnSignData.Location = new System.Drawing.Point(268, 154);
            this.btnSignData.Name = "btnSignData";
            this.btnSignData.Size = new System.Drawing.Size(184, 23);
            this.btnSignData.TabIndex = 3;
            this.btnSignData.Text = "对随机数签名并发送到服务器";
            this.btnSignData.UseVisualStyleBackColor = true;
            this.btnSignData.Click += new System.EventHandler(this.btnSignData_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 219);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "待加密文件:";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(115, 216);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(245, 21);
            this.txtFilePath.TabIndex = 2;
            // 
            // btnGetFile
            // 
            this.btnGetFile.Location = new System.Drawing.Point(367, 216);
            this.btnGetFile.Name = "btnGetFile";
            this.btnGetFile.Size = new System.Drawing.Size(86, 23);
            this.btnGetFile.TabIndex = 3;
            this.btnGetFile.Text = "取得文件";
            this.btnGetFile.UseVisualStyleBackColor = true;
            this.btnGetFile.Click += new System.EventHandler(this.btnGetFile_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 254);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "文件签名数据:";
            // 
            // txtSignFile
            // 
            this.txtSignFile.Location = new System.Drawing.Point(115, 254);
            this.txtSignFile.Multiline = true;
            this.txtSignFile.Name = "txtSignFile";
            this.txtSignFile.Size = new System.Drawing.Size(338, 65);
            this.txtSignFile.TabIndex = 2;
            // 
            // btnSignFile
            // 
            this.btnSignFile.Location = new System.Drawing.Point(269, 332);
            this.btnSignFile.Name = "btnSignFile";
            this.btnSignFile.Size = new System.Drawing.Size(183, 23);
            this.btnSignFile.TabIndex = 3;
            this.btnSignFile.Text = "对文件签名并发送到服务器";
            this.btnSignFile.UseVisualStyleBackColor = true;
            this.btnSignFile.Click += new System.EventHandler(this.btnSignFile_Click);
            // 
            // btnVerifySignData
            // 
            this.btnVerifySignData.Location = new System.Drawing.Point(298, 153);
            this.btnVerifySignData.Name = "btnVerifySignData";
            this.btnVerifySignData.Size = new System.Drawing.Size(167, 23);
            this.btnVerifySignData.TabIndex = 3;
            this.btnVerifySignData.Text = "到PKI服务器验证签名";
            this.btnVerifySignData.UseVisualStyleBackColor = true;
            this.btnVerifySignData.Click += new System.EventHandler(this.btnVerifySignData_Click);
            // 
            // btnVerifySignFile
            // 
            this.btnVerifySignFile.Location = new System.Drawing.Point(298, 332);
            this.btnVerifySignFile.Name = "btnVerifySignFile";
            this.btnVerifySignFile.Size = new System.Drawing.Size(167, 23);
            this.btnVerifySignFile.TabIndex = 3;
            this.btnVerifySignFile.Text = "到PKI服务器验证文件签名";
            this.btnVerifySignFile.UseVisualStyleBackColor = true;
            this.btnVerifySignFile.Click += new System.EventHandler(this.btnVerifySignFile_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "签名原文:";
            // 
            // txtSrcData
            // 
            this.txtSrcData.Location = new System.Drawing.Point(127, 35);
            this.txtSrcData.Name = "txtSrcData";
            this.txtSrcData.Size = new System.Drawing.Size(338, 21);
            this.txtSrcData.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(62, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "签名数据:";
            // 
            // txtSignDataServer
            // 
            this.txtSignDataServer.Location = new System.Drawing.Point(127, 73);
            this.txtSignDataServer.Multiline = true;
            this.txtSignDataServer.Name = "txtSignDataServer";
            this.txtSignDataServer.Size = new System.Drawing.Size(338, 65);
            this.txtSignDataServer.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 214);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "签名原文件路径:";
            // 
            // txtFileData
            // 
            this.txtFileData.Location = new System.Drawing.Point(127, 210);
            this.txtFileData.Name = "txtFileData";
            this.txtFileData.Size = new System.Drawing.Size(338, 21);
            this.txtFileData.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(38, 248);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "文件签名数据:";
            // 
            // txtSignFileServer
            // 
            this.txtSignFileServer.Location = new System.Drawing.Point(127, 248);
            this.txtSignFileServer.Multiline = true;
            this.txtSignFileServer.Name = "txtSignFileServer";
            this.txtSignFileServer.Size = new System.Drawing.Size(338, 65);
            this.txtSignFileServer.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnLogin);
            this.groupBox1.Controls.Add(this.btnSignData);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnSignFile);
            this.groupBox1.Controls.Add(this.txtRandom);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtFilePath);
            this.groupBox1.Controls.Add(this.btnGetFile);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnGetRandom);
            this.groupBox1.Controls.Add(this.txtCertData);
            this.groupBox1.Controls.Add(this.txtSignData);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtSignFile);
            this.groupBox1.Location = new System.Drawing.Point(35, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(493, 477);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "模拟客户端";
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(168, 154);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "登陆";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(49, 387);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "签名证书:";
            // 
            // txtCertData
            // 
            this.txtCertData.Location = new System.Drawing.Point(114, 384);
            this.txtCertData.Multiline = true;
            this.txtCertData.Name = "txtCertData";
            this.txtCertData.Size = new System.Drawing.Size(338, 65);
            this.txtCertData.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.axKTSOF1);
            this.groupBox2.Controls.Add(this.txtSrcData);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.btnVerifySignFile);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.btnVerifySignData);
            this.groupBox2.Controls.Add(this.txtFileData);
            this.groupBox2.Controls.Add(this.txtSignFileServer);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtSignDataServer);
            this.groupBox2.Controls.Add(this.txtServerCertData);
            this.groupBox2.Location = new System.Drawing.Point(540, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(506, 477);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "模拟服务器端";
            // 
            // axKTSOF1
            // 
            this.axKTSOF1.Enabled = true;
            this.axKTSOF1.Location = new System.Drawing.Point(6, 461);
            this.axKTSOF1.Name = "axKTSOF1";
            this.axKTSOF1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axKTSOF1.OcxState")));
            this.axKTSOF1.Size = new System.Drawing.Size(10, 10);
            this.axKTSOF1.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(62, 384);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "签名证书:";
            // 
            // txtServerCertData
            // 
            this.txtServerCertData.Location = new System.Drawing.Point(127, 381);
            this.txtServerCertData.Multiline = true;
            this.txtServerCertData.Name = "txtServerCertData";
            this.txtServerCertData.Size = new System.Drawing.Size(338, 65);
            this.txtServerCertData.TabIndex = 2;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // txtKeyPassword
            // 
            this.txtKeyPassword.Location = new System.Drawing.Point(838, 563);
            this.txtKeyPassword.Name = "txtKeyPassword";
            this.txtKeyPassword.Size = new System.Drawing.Size(167, 21);
            this.txtKeyPassword.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(749, 567);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "证书登陆密码:";
            // 
            // btnModifyPasswords
            // 
            this.btnModifyPasswords.Location = new System.Drawing.Point(434, 23);
            this.btnModifyPasswords.Name = "btnModifyPasswords";
            this.btnModifyPasswords.Size = new System.Drawing.Size(75, 23);
            this.btnModifyPasswords.TabIndex = 6;
            this.btnModifyPasswords.Text = "修改密码";
            this.btnModifyPasswords.UseVisualStyleBackColor = true;
            this.btnModifyPasswords.Click += new System.EventHandler(this.btnModifyPasswords_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(37, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "旧证书密码";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(235, 28);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 7;
            this.label14.Text = "新证书密码";
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Location = new System.Drawing.Point(113, 23);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.Size = new System.Drawing.Size(105, 21);
            this.txtOldPassword.TabIndex = 8;
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(306, 23);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(106, 21);
            this.txtNewPassword.TabIndex = 8;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtNewPassword);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.txtOldPassword);
            this.groupBox3.Controls.Add(this.btnModifyPasswords);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(35, 543);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(554, 59);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "修改证书密码";
            // 
            // btnConnectPKI
            // 
            this.btnConnectPKI.Location = new System.Drawing.Point(35, 21);
            this.btnConnectPKI.Name = "btnConnectPKI";
            this.btnConnectPKI.Size = new System.Drawing.Size(165, 23);
            this.btnConnectPKI.TabIndex = 10;
            this.btnConnectPKI.Text = "连接PKI服务器";
            this.btnConnectPKI.UseVisualStyleBackColor = true;
            this.btnConnectPKI.Click += new System.EventHandler(this.btnConnectPKI_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 613);
            this.Controls.Add(this.btnConnectPKI);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.txtKeyPassword);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form1";
            this.Text = "卫生部通用接口调用demo";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axKTSOF1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRandom;
        private System.Windows.Forms.Button btnGetRandom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSignData;
        private System.Windows.Forms.Button btnSignData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnGetFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSignFile;
        private System.Windows.Forms.Button btnSignFile;
        private System.Windows.Forms.Button btnVerifySignData;
        private System.Windows.Forms.Button btnVerifySignFile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSrcData;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSignDataServer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFileData;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSignFileServer;
        private AxKTSOFLib.AxKTSOF axKTSOF1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCertData;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtServerCertData;
        private System.Windows.Forms.TextBox txtKeyPassword;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnModifyPasswords;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtOldPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnConnectPKI;
        private System.Windows.Forms.Button btnLogin;
    }
}
