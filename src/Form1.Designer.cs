namespace RCAddInEventCS
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.eventTextBox = new System.Windows.Forms.TextBox();
            this.eventTreeView = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();

            this.eventTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventTextBox.Location = new System.Drawing.Point(0, 0);
            this.eventTextBox.Multiline = true;
            this.eventTextBox.Name = "eventTextBox";
            this.eventTextBox.ReadOnly = true;
            this.eventTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.eventTextBox.Size = new System.Drawing.Size(338, 294);
            this.eventTextBox.TabIndex = 0;
            // 
            // eventTreeView
            // 
            this.eventTreeView.CheckBoxes = true;
            this.eventTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventTreeView.Location = new System.Drawing.Point(0, 0);
            this.eventTreeView.Name = "eventTreeView";
            this.eventTreeView.Size = new System.Drawing.Size(170, 294);
            this.eventTreeView.TabIndex = 1;
            this.eventTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.eventTreeView_AfterCheck);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.eventTreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.eventTextBox);
            this.splitContainer1.Size = new System.Drawing.Size(512, 294);
            this.splitContainer1.SplitterDistance = 170;
            this.splitContainer1.TabIndex = 4;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 294);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "イベント";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox eventTextBox;
        private System.Windows.Forms.TreeView eventTreeView;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
