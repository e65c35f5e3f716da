namespace Luckymeter
{
    partial class options
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(options));
            this.Label1 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Button1 = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.RadioButton2 = new System.Windows.Forms.RadioButton();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.Label2 = new System.Windows.Forms.Label();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button3 = new System.Windows.Forms.Button();
            this.Button4 = new System.Windows.Forms.Button();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.CheckBox3 = new System.Windows.Forms.CheckBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.TextBox4 = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Button5 = new System.Windows.Forms.Button();
            this.TextBox5 = new System.Windows.Forms.TextBox();
            this.TextBox6 = new System.Windows.Forms.TextBox();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            //Label1
            //
            this.Label1.Location = new System.Drawing.Point(8, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(296, 16);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Путь к базе данных Access  Poker Tracker (ptrack.mdb)";
            //
            //TextBox1
            //
            this.TextBox1.Location = new System.Drawing.Point(8, 32);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(296, 20);
            this.TextBox1.TabIndex = 1;
            this.TextBox1.Text = "";
            //
            //Button1
            //
            this.Button1.Location = new System.Drawing.Point(312, 32);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(24, 16);
            this.Button1.TabIndex = 2;
            this.Button1.Text = "...";
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.RadioButton2);
            this.GroupBox1.Controls.Add(this.RadioButton1);
            this.GroupBox1.Location = new System.Drawing.Point(8, 176);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(328, 48);
            this.GroupBox1.TabIndex = 3;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Тип игр:";
            //
            //RadioButton2
            //
            this.RadioButton2.Location = new System.Drawing.Point(160, 24);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(72, 16);
            this.RadioButton2.TabIndex = 1;
            this.RadioButton2.Text = "Турниры";
            //
            //RadioButton1
            //
            this.RadioButton1.Checked = true;
            this.RadioButton1.Location = new System.Drawing.Point(8, 24);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(88, 16);
            this.RadioButton1.TabIndex = 0;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "Кэш-игры";
            //
            //Label2
            //
            this.Label2.Location = new System.Drawing.Point(8, 128);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(104, 16);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Выберите игрока:";
            //
            //ComboBox1
            //
            this.ComboBox1.Location = new System.Drawing.Point(8, 144);
            this.ComboBox1.MaxDropDownItems = 16;
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new System.Drawing.Size(128, 21);
            this.ComboBox1.TabIndex = 5;
            this.ComboBox1.Text = "Игроки:";
            //
            //CheckBox1
            //
            this.CheckBox1.Location = new System.Drawing.Point(168, 136);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(136, 24);
            this.CheckBox1.TabIndex = 6;
            this.CheckBox1.Text = "Использовать aliases";
            //
            //CheckBox2
            //
            this.CheckBox2.Location = new System.Drawing.Point(8, 264);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(184, 16);
            this.CheckBox2.TabIndex = 0;
            this.CheckBox2.Text = "Использовать фильтр даты:";
            this.CheckBox2.CheckedChanged += new System.EventHandler(this.CheckBox2_CheckedChanged);
            //
            //Label3
            //
            this.Label3.Location = new System.Drawing.Point(8, 296);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(40, 16);
            this.Label3.TabIndex = 1;
            this.Label3.Text = "От";
            //
            //Label4
            //
            this.Label4.Location = new System.Drawing.Point(160, 296);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(32, 16);
            this.Label4.TabIndex = 2;
            this.Label4.Text = "До";
            //
            //TextBox2
            //
            this.TextBox2.Location = new System.Drawing.Point(48, 288);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Size = new System.Drawing.Size(96, 20);
            this.TextBox2.TabIndex = 3;
            this.TextBox2.Text = "";
            this.TextBox2.LostFocus += new System.EventHandler(this.TextBox2_LostFocus);
            //
            //TextBox3
            //
            this.TextBox3.Location = new System.Drawing.Point(200, 288);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new System.Drawing.Size(112, 20);
            this.TextBox3.TabIndex = 4;
            this.TextBox3.Text = "";
            this.TextBox3.LostFocus += new System.EventHandler(this.TextBox3_LostFocus);
            //
            //Button2
            //
            this.Button2.Location = new System.Drawing.Point(272, 328);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(64, 24);
            this.Button2.TabIndex = 7;
            this.Button2.Text = "Отмена";
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            //
            //Button3
            //
            this.Button3.Location = new System.Drawing.Point(192, 328);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(64, 24);
            this.Button3.TabIndex = 8;
            this.Button3.Text = "Запись";
            this.Button3.Click += new System.EventHandler(this.Button3_Click);
            //
            //Button4
            //
            this.Button4.Location = new System.Drawing.Point(128, 328);
            this.Button4.Name = "Button4";
            this.Button4.Size = new System.Drawing.Size(48, 24);
            this.Button4.TabIndex = 9;
            this.Button4.Text = "ОК";
            this.Button4.Click += new System.EventHandler(this.Button4_Click);
            //
            //OpenFileDialog1
            //
            this.OpenFileDialog1.Filter = "PT Database (*.mdb)|*.mdb";
            this.OpenFileDialog1.InitialDirectory = "c:\\Program files\\";
            //
            //CheckBox3
            //
            this.CheckBox3.Location = new System.Drawing.Point(8, 240);
            this.CheckBox3.Name = "CheckBox3";
            this.CheckBox3.Size = new System.Drawing.Size(312, 16);
            this.CheckBox3.TabIndex = 10;
            this.CheckBox3.Text = "Только сдачи, где игрок не сбросился";
            //
            //Label5
            //
            this.Label5.Location = new System.Drawing.Point(8, 72);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(200, 16);
            this.Label5.TabIndex = 11;
            this.Label5.Text = "Название базы данных PostgreSQL:";
            //
            //TextBox4
            //
            this.TextBox4.Location = new System.Drawing.Point(200, 64);
            this.TextBox4.Name = "TextBox4";
            this.TextBox4.Size = new System.Drawing.Size(104, 20);
            this.TextBox4.TabIndex = 12;
            this.TextBox4.Text = "";
            //
            //Label6
            //
            this.Label6.Location = new System.Drawing.Point(8, 96);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(32, 16);
            this.Label6.TabIndex = 13;
            this.Label6.Text = "Имя";
            //
            //Label7
            //
            this.Label7.Location = new System.Drawing.Point(128, 96);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(48, 16);
            this.Label7.TabIndex = 14;
            this.Label7.Text = "Пароль";
            //
            //Button5
            //
            this.Button5.Location = new System.Drawing.Point(272, 88);
            this.Button5.Name = "Button5";
            this.Button5.Size = new System.Drawing.Size(64, 24);
            this.Button5.TabIndex = 15;
            this.Button5.Text = "Открыть";
            this.Button5.Click += new System.EventHandler(this.Button5_Click);
            //
            //TextBox5
            //
            this.TextBox5.Location = new System.Drawing.Point(40, 88);
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Size = new System.Drawing.Size(80, 20);
            this.TextBox5.TabIndex = 16;
            this.TextBox5.Text = "";
            //
            //TextBox6
            //
            this.TextBox6.Location = new System.Drawing.Point(184, 88);
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.PasswordChar = '*';
            this.TextBox6.Size = new System.Drawing.Size(80, 20);
            this.TextBox6.TabIndex = 17;
            this.TextBox6.Text = "";
            //
            //options
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(344, 360);
            this.Controls.Add(this.TextBox6);
            this.Controls.Add(this.TextBox5);
            this.Controls.Add(this.Button5);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.TextBox4);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.CheckBox3);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.CheckBox1);
            this.Controls.Add(this.ComboBox1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TextBox3);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.CheckBox2);
            this.Controls.Add(this.TextBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "options";
            this.Text = "Установки";
            this.GroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
