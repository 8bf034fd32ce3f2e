namespace EvvoTix_API_Demo_Customer
{
    partial class Form_Chart
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置任何受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.Dock = System.Windows.Forms.DockStyle.Top;
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(800, 300);
            this.chart1.TabIndex = 0;
            // 
            // chart2
            // 
            this.chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart2.Name = "chart2";
            this.chart2.TabIndex = 1;
            // 
            // Form_Chart
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.chart1);
            this.Name = "Form_Chart";
            this.Text = "Form_Chart";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Chart_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        internal System.Windows.Forms.DataVisualization.Charting.Chart chart2;
    }
}
