namespace GalvaNo.DevExpressBase
{
    partial class JJDevBaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JJDevBaseForm));
            this.SuspendLayout();
            // 
            // JJDevBaseForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 337);
            this.Font = new System.Drawing.Font("BenyaminNum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("JJDevBaseForm.IconOptions.Icon")));
            this.Name = "JJDevBaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DevBaseForm";
            this.ResumeLayout(false);
        }
    }
}
