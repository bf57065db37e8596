namespace ixleVik
{
    partial class ListImageView
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PopuMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.重命名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.导出图片EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PopuMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PopuMenu
            // 
            this.PopuMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem,
            this.重命名ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.导出图片EToolStripMenuItem} );
            this.PopuMenu.Name = "PopuMenu";
            this.PopuMenu.Size = new System.Drawing.Size( 150, 76 );
            // 
            // 重命名ToolStripMenuItem
            // 
            this.重命名ToolStripMenuItem.Name = "重命名ToolStripMenuItem";
            this.重命名ToolStripMenuItem.Size = new System.Drawing.Size( 138, 22 );
            this.重命名ToolStripMenuItem.Text = "重命名(&R)";
            this.重命名ToolStripMenuItem.Click += new System.EventHandler( this.重命名ToolStripMenuItem_Click );
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size( 138, 22 );
            this.删除ToolStripMenuItem.Text = "删除(&D)";
            this.删除ToolStripMenuItem.Click += new System.EventHandler( this.删除ToolStripMenuItem_Click );
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size( 135, 6 );
            // 
            // 导出图片EToolStripMenuItem
            // 
            this.导出图片EToolStripMenuItem.Name = "导出图片EToolStripMenuItem";
            this.导出图片EToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.导出图片EToolStripMenuItem.Text = "导出图片(&E)…";
            this.导出图片EToolStripMenuItem.Click += new System.EventHandler( this.导出图片EToolStripMenuItem_Click );
            // 
            // ListImageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DoubleBuffered = true;
            this.Name = "ListImageView";
            this.Size = new System.Drawing.Size( 146, 100 );
            this.Paint += new System.Windows.Forms.PaintEventHandler( this.ListImageView_Paint );
            this.Scroll += new System.Windows.Forms.ScrollEventHandler( this.ListImageView_Scroll );
            this.MouseClick += new System.Windows.Forms.MouseEventHandler( this.ListImageView_MouseClick );
            this.Resize += new System.EventHandler( this.ListImageView_Resize );
            this.PopuMenu.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip PopuMenu;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重命名ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 导出图片EToolStripMenuItem;

    }
}
