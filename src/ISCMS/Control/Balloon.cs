/*
 * Builds a header label over four caption and value rows spaced 24 pixels apart. Subclasses fill
 * them through SetHeader and SetLines, using Goods to look up names in Base.dsData and Day to
 * format dates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ISCMS.Control
{
    /// <summary>
    /// The balloons of the stock and event views, in the style of GoodsBalloon: a coloured header
    /// over up to four lines of caption and value.
    /// </summary>
    public class Balloon : Pritavik.CBalloonBase
    {
        /// <summary>
        /// Indexed by job status ID; only 2, 3, 5 and 6 carry names.
        /// </summary>
        public static readonly string[] Job_Status = { "", "", "Pending", "In Manufacturing", "", "Finished", "Waste" };

        protected Pritavik.CustomLabel Header;
        protected System.Windows.Forms.Label[] Captions;
        protected System.Windows.Forms.Label[] Values;

        public Balloon()
        {
            InitializeComponent();
        }

        protected void SetHeader(string text, Color color)
        {
            this.Header.Text = text;
            this.Header.BackColor = color;
            // Text is dark only on yellow or orange and white on every other colour; the frame's
            // bottom-right edge follows the header colour.
            this.Header.ForeColor = color == Color.Yellow || color == Color.Orange ? Color.Black : Color.White;
            this.FrameBottomRight = color;
        }

        /// <summary>
        /// Fills the lines with caption, value pairs.
        /// </summary>
        protected void SetLines(params string[] lines)
        {
            // Arguments are read as caption, value pairs, with row i taking lines[2i] and
            // lines[2i+1]. Two strings fill row 0 and blank rows 1 to 3, pairs past the fourth are
            // ignored, and an odd count throws at the missing last value.
            for (int i = 0; i < this.Captions.Length; i++)
            {
                this.Captions[i].Text = 2 * i < lines.Length ? lines[2 * i] : "";
                this.Values[i].Text = 2 * i < lines.Length ? lines[2 * i + 1] : "";
            }
        }

        /// <summary>
        /// The goods' name and its units with the unit's name (Base.dsData).
        /// </summary>
        protected static string[] Goods(object goods_ID, object unit)
        {
            System.Data.DataRow goods = Base.dsData.Tables["Goods"].Select("Goods_ID = " + goods_ID)[0];
            string unit_Name = Base.dsData.Tables["Goods_Unit"].Select(" Goods_Unit_ID = " + goods["Goods_Unit_ID"])[0]["Goods_Unit_Name"].ToString();
            // The unit string joins the quantity and the unit name, so 5 and kg give "5 kg".
            return new string[] { goods["Name"].ToString(), unit + " " + unit_Name };
        }

        protected static string Day(object date)
        {
            return Convert.ToDateTime(date).ToString("g");
        }

        private void InitializeComponent()
        {
            this.Header = new Pritavik.CustomLabel();
            this.Captions = new System.Windows.Forms.Label[4];
            this.Values = new System.Windows.Forms.Label[4];
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.BackColor = System.Drawing.Color.LightGray;
            this.Header.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Header.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Header.Location = new System.Drawing.Point(24, 20);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(297, 26);
            this.Header.TabIndex = 0;
            this.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Captions, Values
            // 
            for (int i = 0; i < 4; i++)
            {
                this.Captions[i] = new System.Windows.Forms.Label();
                this.Captions[i].Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
                this.Captions[i].ForeColor = System.Drawing.Color.SaddleBrown;
                this.Captions[i].Location = new System.Drawing.Point(24, 60 + 24 * i);
                this.Captions[i].Size = new System.Drawing.Size(112, 16);
                this.Captions[i].TextAlign = System.Drawing.ContentAlignment.TopRight;
                this.Values[i] = new System.Windows.Forms.Label();
                this.Values[i].AutoSize = true;
                this.Values[i].Location = new System.Drawing.Point(143, 60 + 24 * i);
                this.Controls.Add(this.Captions[i]);
                this.Controls.Add(this.Values[i]);
            }
            // 
            // Balloon
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(345, 160);
            this.Controls.Add(this.Header);
            this.FadeAmount = 0.9;
            this.FrameBottomRight = System.Drawing.Color.DimGray;
            this.FrameTopLeft = System.Drawing.Color.Gray;
            this.MinimumSize = new System.Drawing.Size(50, 60);
            this.Name = "Balloon";
            this.tailOffset = 5;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
