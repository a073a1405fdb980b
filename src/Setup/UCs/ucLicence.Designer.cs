namespace SysaVan.Setup.UCs
{
    partial class ucLicence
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSerial1 = new System.Windows.Forms.TextBox();
            this.txtSerial2 = new System.Windows.Forms.TextBox();
            this.txtSerial3 = new System.Windows.Forms.TextBox();
            this.txtSerial4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.ForeColor = System.Drawing.Color.Coral;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Lisans";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(649, 40);
            this.label2.TabIndex = 1;
            this.label2.Text = "Seri numaranızı giriniz. Seri numarası girmeden devam ederseniz SysaVan lisanssız kurulur.";
            // 
            // txtSerial1
            // 
            this.txtSerial1.Location = new System.Drawing.Point(20, 110);
            this.txtSerial1.Name = "txtSerial1";
            this.txtSerial1.Size = new System.Drawing.Size(70, 22);
            this.txtSerial1.TabIndex = 2;
            // 
            // txtSerial2
            // 
            this.txtSerial2.Location = new System.Drawing.Point(105, 110);
            this.txtSerial2.Name = "txtSerial2";
            this.txtSerial2.Size = new System.Drawing.Size(70, 22);
            this.txtSerial2.TabIndex = 3;
            // 
            // txtSerial3
            // 
            this.txtSerial3.Location = new System.Drawing.Point(190, 110);
            this.txtSerial3.Name = "txtSerial3";
            this.txtSerial3.Size = new System.Drawing.Size(70, 22);
            this.txtSerial3.TabIndex = 4;
            // 
            // txtSerial4
            // 
            this.txtSerial4.Location = new System.Drawing.Point(275, 110);
            this.txtSerial4.Name = "txtSerial4";
            this.txtSerial4.Size = new System.Drawing.Size(70, 22);
            this.txtSerial4.TabIndex = 5;
            // 
            // ucLicence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSerial1);
            this.Controls.Add(this.txtSerial2);
            this.Controls.Add(this.txtSerial3);
            this.Controls.Add(this.txtSerial4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "ucLicence";
            this.Size = new System.Drawing.Size(690, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSerial1;
        private System.Windows.Forms.TextBox txtSerial2;
        private System.Windows.Forms.TextBox txtSerial3;
        private System.Windows.Forms.TextBox txtSerial4;
    }
}
