/*
 * Shows a login dialog for the bank service, with Hebrew right-to-left text when Globals.UseHebrew
 * is set and the last remembered credentials filled in. The Login button is enabled only while
 * both masked fields hold six digits, and pressing Enter in either field clicks it. A successful
 * login fills the public result fields, may save the credentials back to Globals, and closes the
 * form. The caller reads those fields after the dialog closes.
 */
namespace BrimeFen {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Web;
    using System.Windows.Forms;
    using BrimeFen.ToraBankServices;


    /// <summary>
    /// Summary description for ToraBankLogin.
    /// </summary>
    public class ToraBankLogin : System.Windows.Forms.Form {

        /// <summary>
        /// Set only by a successful login; after a failed attempt or a closed dialog they keep
        /// their defaults (false or null).
        /// </summary>
        public bool LoginSuccessfull;
        public string UserID;
        public string Password;
        public string UserName;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label c_UserIdLabel;
        private System.Windows.Forms.MaskedTextBox c_UserID;
        private System.Windows.Forms.MaskedTextBox c_Password;
        private System.Windows.Forms.Label c_PasswordLabel;
        private System.Windows.Forms.ToolTip c_Tooltip;
        private System.Windows.Forms.Button c_Login;
        private System.Windows.Forms.CheckBox c_RememberMe;
        private System.Windows.Forms.GroupBox c_Group;
        private System.Windows.Forms.Button c_CreateAccount;
        private System.Windows.Forms.Label c_InfoLabel;

        public ToraBankLogin() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This must run after InitializeComponent, because the controls it relabels do not
            // exist before that call.
            if (Globals.UseHebrew) {
                // localize dialog box caption, button captions and labels
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                this.Text = "כניסה לבנק התורה";
                c_PasswordLabel.Text = "סיסמה:";
                c_UserIdLabel.Text = "קוד משתמש:";
                c_Login.Text = "היכנס";
                c_RememberMe.Text = "זכור אותי";
                c_Password.SelectAll();
                c_UserID.SelectAll();
                c_Group.Text = "פרטים...";
                c_CreateAccount.Text = "ליצירת חשבון בבנק התורה, או לערוך חשבון קיים הקש כאן";
                c_InfoLabel.Text = "אפשר לגשת לבנק התורה גם דרך הטלפון. מתקשרים לקו המידע (03-5550100) ומקישים פעמיים כוכבית (**) מייד במענה";
            }

            // Setting Text raises TextChanged, which the designer code has already wired, so
            // six-digit saved values enable the Login button at once.
            if (!string.IsNullOrEmpty(Globals.ToraBankUserID)) {
                c_UserID.Text = Globals.ToraBankUserID;
            }

            if (!string.IsNullOrEmpty(Globals.ToraBankPassword)) {
                c_Password.Text = Globals.ToraBankPassword;
            }


        }

        private void ToraBankLogin_Load(object sender, System.EventArgs e) {

        }

        private void c_UserID_TextChanged(object sender, System.EventArgs e) {
            HandleTextBoxContent(c_UserID);
        }

        private void c_Password_TextChanged(object sender, System.EventArgs e) {
            HandleTextBoxContent(c_Password);
        }

        private void HandleTextBoxContent(MaskedTextBox t) {
            // The parameter is ignored and both fields are checked. With the "000000" mask, Text
            // leaves out empty prompt slots, so typing "12345" gives length 5 and the button stays
            // disabled.
            c_Login.Enabled = (c_UserID.Text.Length == 6 && c_Password.Text.Length == 6);
        }

        private void ToraBankLogin_Shown(object sender, System.EventArgs e) {
        }

        private void c_UserID_Enter(object sender, System.EventArgs e) {
            c_Tooltip.ToolTipTitle = Globals.UseHebrew ? "קוד המשתמש" : "User ID";
            // The offset is the control's own Location, measured from the control itself, and the
            // tip hides after 5000 ms.
            c_Tooltip.Show(Globals.UseHebrew ? "6 ספרות ראשונות של תעודת הזהות" : "First 6 digits of ID number", c_UserID, c_UserID.Location.X, c_UserID.Location.Y, 5000);
        }

        private void c_Password_Enter(object sender, System.EventArgs e) {
            c_Tooltip.ToolTipTitle = Globals.UseHebrew ? "סיסמה" : "Password";
            c_Tooltip.Show(Globals.UseHebrew ? "6 ספרות של תאריך הלידה הלועזי" : "6 digits of birth day", c_Password, c_Password.Location.X, c_Password.Location.Y, 5000);
        }

        private void c_Login_Click(object sender, System.EventArgs e) {
			
            // Login and close form 
			
			ToraBankForKiosks ToraBank = new ToraBankForKiosks();
            
            // On failure the message is shown modally and then disposed. The form stays open with
            // LoginSuccessfull false, so the user can try again.
            if (!ToraBank.Login(c_UserID.Text, c_Password.Text))
            {
            	Toast toast = new Toast(Globals.UseHebrew ? "שגיאה במספר חשבון או בסיסמא" : "Wrong account number or password");
        		toast.ShowDialog();
        		toast.Dispose();
				return;
			}

            LoginSuccessfull = true;
            
            UserID = c_UserID.Text;
            Password = c_Password.Text;
            // The name is looked up only after a successful login, on the same service instance.
            UserName = ToraBank.GetUserName(UserID);

            // When the box is unchecked, previously saved Globals values are left unchanged rather
            // than cleared.
            if (c_RememberMe.Checked) {
                Globals.ToraBankPassword = Password;
                Globals.ToraBankUserID = UserID;
            }
            Close();
        }

        private void c_UserID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Optimization for users: Go long only if the username and password
            // fields are filled with valid characters
            if (c_Login.Enabled && e.KeyCode == Keys.Return) {
                // The click handler ignores sender and e, so passing nulls is harmless. The
                // Enabled check keeps Enter from logging in with incomplete fields.
                c_Login_Click(null, null);
            }
        }

        private void c_Password_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Optimization for users: Go long only if the username and password
            // fields are filled with valid characters
            if (c_Login.Enabled && e.KeyCode == Keys.Return) {
                c_Login_Click(null, null);
            }
        }

        private void c_CreateAccount_Click(object sender, System.EventArgs e)
        {
            // Open Create user page
            Process p = new Process();
            // English users get an extra query parameter on the same page.
            p.StartInfo.FileName = "http://www.torah-portal.example/ToraBank/ToraBankMain.aspx" + (Globals.UseHebrew ? "" : "?English=True");
            // Shell execution lets the system open the URL in the default browser instead of
            // treating it as an executable.
            p.StartInfo.UseShellExecute = true;
            p.Start();
            p.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // components owns the tooltip created in InitializeComponent.
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToraBankLogin));
            this.c_UserIdLabel = new System.Windows.Forms.Label();
            this.c_UserID = new System.Windows.Forms.MaskedTextBox();
            this.c_Password = new System.Windows.Forms.MaskedTextBox();
            this.c_PasswordLabel = new System.Windows.Forms.Label();
            this.c_Tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.c_Login = new System.Windows.Forms.Button();
            this.c_RememberMe = new System.Windows.Forms.CheckBox();
            this.c_Group = new System.Windows.Forms.GroupBox();
            this.c_InfoLabel = new System.Windows.Forms.Label();
            this.c_CreateAccount = new System.Windows.Forms.Button();
            this.c_Group.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_UserIdLabel
            // 
            this.c_UserIdLabel.Location = new System.Drawing.Point(20, 25);
            this.c_UserIdLabel.Name = "c_UserIdLabel";
            this.c_UserIdLabel.Size = new System.Drawing.Size(60, 12);
            this.c_UserIdLabel.TabIndex = 0;
            this.c_UserIdLabel.Text = "User ID:";
            // 
            // c_UserID
            // 
            this.c_UserID.BeepOnError = true;
            this.c_UserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_UserID.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.c_UserID.Location = new System.Drawing.Point(86, 22);
            this.c_UserID.Mask = "000000";
            this.c_UserID.Name = "c_UserID";
            this.c_UserID.Size = new System.Drawing.Size(53, 20);
            this.c_UserID.TabIndex = 1;
            this.c_UserID.TextChanged += new System.EventHandler(this.c_UserID_TextChanged);
            this.c_UserID.Enter += new System.EventHandler(this.c_UserID_Enter);
            this.c_UserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.c_UserID_KeyDown);
            // 
            // c_Password
            // 
            this.c_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Password.ForeColor = System.Drawing.SystemColors.WindowText;
            this.c_Password.Location = new System.Drawing.Point(86, 56);
            this.c_Password.Mask = "000000";
            this.c_Password.Name = "c_Password";
            this.c_Password.PasswordChar = '#';
            this.c_Password.Size = new System.Drawing.Size(53, 20);
            this.c_Password.TabIndex = 2;
            this.c_Password.TextChanged += new System.EventHandler(this.c_Password_TextChanged);
            this.c_Password.Enter += new System.EventHandler(this.c_Password_Enter);
            this.c_Password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.c_Password_KeyDown);
            // 
            // c_PasswordLabel
            // 
            this.c_PasswordLabel.Location = new System.Drawing.Point(20, 59);
            this.c_PasswordLabel.Name = "c_PasswordLabel";
            this.c_PasswordLabel.Size = new System.Drawing.Size(60, 12);
            this.c_PasswordLabel.TabIndex = 3;
            this.c_PasswordLabel.Text = "Password:";
            // 
            // c_Login
            // 
            this.c_Login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.c_Login.Enabled = false;
            this.c_Login.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.c_Login.Image = global::BrimeFen.Properties.Resources.Login;
            this.c_Login.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.c_Login.Location = new System.Drawing.Point(40, 129);
            this.c_Login.Name = "c_Login";
            this.c_Login.Size = new System.Drawing.Size(154, 88);
            this.c_Login.TabIndex = 4;
            this.c_Login.Text = "Login";
            this.c_Login.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.c_Login.UseVisualStyleBackColor = true;
            this.c_Login.Click += new System.EventHandler(this.c_Login_Click);
            // 
            // c_RememberMe
            // 
            this.c_RememberMe.AutoSize = true;
            this.c_RememberMe.Checked = true;
            this.c_RememberMe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.c_RememberMe.Location = new System.Drawing.Point(86, 93);
            this.c_RememberMe.Name = "c_RememberMe";
            this.c_RememberMe.Size = new System.Drawing.Size(94, 17);
            this.c_RememberMe.TabIndex = 5;
            this.c_RememberMe.Text = "Remember me";
            this.c_RememberMe.UseVisualStyleBackColor = true;
            // 
            // c_Group
            // 
            this.c_Group.Controls.Add(this.c_InfoLabel);
            this.c_Group.Controls.Add(this.c_CreateAccount);
            this.c_Group.Location = new System.Drawing.Point(217, 12);
            this.c_Group.Name = "c_Group";
            this.c_Group.Size = new System.Drawing.Size(201, 205);
            this.c_Group.TabIndex = 6;
            this.c_Group.TabStop = false;
            this.c_Group.Text = "Info...";
            // 
            // c_InfoLabel
            // 
            this.c_InfoLabel.Location = new System.Drawing.Point(19, 117);
            this.c_InfoLabel.Name = "c_InfoLabel";
            this.c_InfoLabel.Size = new System.Drawing.Size(164, 73);
            this.c_InfoLabel.TabIndex = 1;
            this.c_InfoLabel.Text = "Torah Bank is also accessible by phone. Call Voice Line (03-5550100 in EY) and p" +
    "ress star twice (**) on reply.";
            this.c_InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // c_CreateAccount
            // 
            this.c_CreateAccount.Location = new System.Drawing.Point(19, 33);
            this.c_CreateAccount.Name = "c_CreateAccount";
            this.c_CreateAccount.Size = new System.Drawing.Size(164, 56);
            this.c_CreateAccount.TabIndex = 0;
            this.c_CreateAccount.Text = "To create an account in Torah Bank, or edit your account click here";
            this.c_CreateAccount.UseVisualStyleBackColor = true;
            this.c_CreateAccount.Click += new System.EventHandler(this.c_CreateAccount_Click);
            // 
            // ToraBankLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 238);
            this.Controls.Add(this.c_Group);
            this.Controls.Add(this.c_RememberMe);
            this.Controls.Add(this.c_Login);
            this.Controls.Add(this.c_PasswordLabel);
            this.Controls.Add(this.c_Password);
            this.Controls.Add(this.c_UserID);
            this.Controls.Add(this.c_UserIdLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToraBankLogin";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Torah Bank Login";
            this.Load += new System.EventHandler(this.ToraBankLogin_Load);
            this.Shown += new System.EventHandler(this.ToraBankLogin_Shown);
            this.c_Group.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }


}
