namespace Juxtapose
{
    partial class frmFavorites
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.lbFavorites = new System.Windows.Forms.ListBox();
            this.gbSaved = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbDefault = new System.Windows.Forms.CheckBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.tbIgnore = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPK = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCnnB = new System.Windows.Forms.TextBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbQueryB = new System.Windows.Forms.TextBox();
            this.tbCnnA = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbQueryA = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.gbSaved.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new System.Drawing.Point(37, 362);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(171, 20);
            this.tbSearch.TabIndex = 37;
            // 
            // lbFavorites
            // 
            this.lbFavorites.FormattingEnabled = true;
            this.lbFavorites.Location = new System.Drawing.Point(10, 20);
            this.lbFavorites.Name = "lbFavorites";
            this.lbFavorites.Size = new System.Drawing.Size(198, 342);
            this.lbFavorites.TabIndex = 36;
            this.lbFavorites.SelectedIndexChanged += new System.EventHandler(this.lbFavorites_SelectedIndexChanged);
            // 
            // gbSaved
            // 
            this.gbSaved.Controls.Add(this.lbFavorites);
            this.gbSaved.Controls.Add(this.btnSearch);
            this.gbSaved.Controls.Add(this.tbSearch);
            this.gbSaved.Controls.Add(this.btnDelete);
            this.gbSaved.Location = new System.Drawing.Point(3, 3);
            this.gbSaved.Name = "gbSaved";
            this.gbSaved.Size = new System.Drawing.Size(218, 437);
            this.gbSaved.TabIndex = 39;
            this.gbSaved.TabStop = false;
            this.gbSaved.Text = "Previous comparisons";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.LightGray;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Image = global::Juxtapose.Properties.Resources.QuickFind_16x;
            this.btnSearch.Location = new System.Drawing.Point(10, 363);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(26, 18);
            this.btnSearch.TabIndex = 38;
            this.btnSearch.UseVisualStyleBackColor = false;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDelete.Image = global::Juxtapose.Properties.Resources.Cancel_16x;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(71, 402);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(63, 23);
            this.btnDelete.TabIndex = 42;
            this.btnDelete.Text = "Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbDefault);
            this.groupBox2.Controls.Add(this.btnExit);
            this.groupBox2.Controls.Add(this.tbIgnore);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbPK);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tbCnnB);
            this.groupBox2.Controls.Add(this.btnLoad);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.tbQueryB);
            this.groupBox2.Controls.Add(this.tbCnnA);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbQueryA);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.tbName);
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Location = new System.Drawing.Point(236, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(457, 437);
            this.groupBox2.TabIndex = 40;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current";
            // 
            // cbDefault
            // 
            this.cbDefault.AutoSize = true;
            this.cbDefault.Location = new System.Drawing.Point(87, 369);
            this.cbDefault.Name = "cbDefault";
            this.cbDefault.Size = new System.Drawing.Size(234, 17);
            this.cbDefault.TabIndex = 52;
            this.cbDefault.Text = "Load this comparison when Juxtapose starts";
            this.cbDefault.UseVisualStyleBackColor = true;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = global::Juxtapose.Properties.Resources.Close_16x;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(390, 402);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(45, 23);
            this.btnExit.TabIndex = 41;
            this.btnExit.Text = "Exit";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tbIgnore
            // 
            this.tbIgnore.Location = new System.Drawing.Point(87, 322);
            this.tbIgnore.Multiline = true;
            this.tbIgnore.Name = "tbIgnore";
            this.tbIgnore.ReadOnly = true;
            this.tbIgnore.Size = new System.Drawing.Size(348, 39);
            this.tbIgnore.TabIndex = 51;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 325);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "Ignore list:";
            // 
            // tbPK
            // 
            this.tbPK.Location = new System.Drawing.Point(87, 276);
            this.tbPK.Multiline = true;
            this.tbPK.Name = "tbPK";
            this.tbPK.ReadOnly = true;
            this.tbPK.Size = new System.Drawing.Size(348, 40);
            this.tbPK.TabIndex = 49;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 279);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "Custom Key:";
            // 
            // tbCnnB
            // 
            this.tbCnnB.Location = new System.Drawing.Point(87, 163);
            this.tbCnnB.Name = "tbCnnB";
            this.tbCnnB.ReadOnly = true;
            this.tbCnnB.Size = new System.Drawing.Size(261, 20);
            this.tbCnnB.TabIndex = 47;
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnLoad.Image = global::Juxtapose.Properties.Resources.Open_16x;
            this.btnLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoad.Location = new System.Drawing.Point(29, 402);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(56, 23);
            this.btnLoad.TabIndex = 41;
            this.btnLoad.Text = "Load";
            this.btnLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 46;
            this.label3.Text = "Source B:";
            // 
            // tbQueryB
            // 
            this.tbQueryB.Location = new System.Drawing.Point(87, 189);
            this.tbQueryB.Multiline = true;
            this.tbQueryB.Name = "tbQueryB";
            this.tbQueryB.ReadOnly = true;
            this.tbQueryB.Size = new System.Drawing.Size(348, 81);
            this.tbQueryB.TabIndex = 45;
            // 
            // tbCnnA
            // 
            this.tbCnnA.Location = new System.Drawing.Point(87, 43);
            this.tbCnnA.Name = "tbCnnA";
            this.tbCnnA.ReadOnly = true;
            this.tbCnnA.Size = new System.Drawing.Size(261, 20);
            this.tbCnnA.TabIndex = 44;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 43;
            this.label2.Text = "Source A:";
            // 
            // tbQueryA
            // 
            this.tbQueryA.Location = new System.Drawing.Point(87, 69);
            this.tbQueryA.Multiline = true;
            this.tbQueryA.Name = "tbQueryA";
            this.tbQueryA.ReadOnly = true;
            this.tbQueryA.Size = new System.Drawing.Size(348, 81);
            this.tbQueryA.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(87, 17);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(348, 20);
            this.tbName.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSave.Image = global::Juxtapose.Properties.Resources.Save_16x;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(203, 402);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(57, 23);
            this.btnSave.TabIndex = 35;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmFavorites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(698, 441);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbSaved);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmFavorites";
            this.Text = "Favorites";
            this.Load += new System.EventHandler(this.frmFavorites_Load);
            this.gbSaved.ResumeLayout(false);
            this.gbSaved.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.ListBox lbFavorites;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox gbSaved;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TextBox tbCnnA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbQueryA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbCnnB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbQueryB;
        private System.Windows.Forms.TextBox tbPK;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbIgnore;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbDefault;
    }
}
