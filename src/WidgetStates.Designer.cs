namespace Migrant
{
    partial class WidgetStates
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetStates));
            this.list_点菜机 = new System.Windows.Forms.ListView();
            this.images_List = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // list_点菜机
            // 
            this.list_点菜机.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list_点菜机.LargeImageList = this.images_List;
            this.list_点菜机.Location = new System.Drawing.Point(0, 0);
            this.list_点菜机.Name = "list_点菜机";
            this.list_点菜机.Size = new System.Drawing.Size(556, 394);
            this.list_点菜机.SmallImageList = this.images_List;
            this.list_点菜机.TabIndex = 1;
            this.list_点菜机.UseCompatibleStateImageBehavior = false;
            // 
            // images_List
            // 
            this.images_List.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images_List.ImageStream")));
            this.images_List.TransparentColor = System.Drawing.Color.Transparent;
            this.images_List.Images.SetKeyName(0, "接收器正在下载.png");
            this.images_List.Images.SetKeyName(1, "接收器.png");
            this.images_List.Images.SetKeyName(2, "接收器未连接.png");
            // 
            // WidgetStates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.list_点菜机);
            this.Name = "WidgetStates";
            this.Size = new System.Drawing.Size(556, 394);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView list_点菜机;
        private System.Windows.Forms.ImageList images_List;
    }
}
