using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;

namespace NewControls
{
	/// <summary>
	/// A read-only drop-down list whose entries are painted by OnDrawItem instead of by the system.
	/// </summary>
	public class DropDownComboxo : System.Windows.Forms.ComboBox
	{
		// Constructors /////////////
		
		public DropDownComboxo()
		{
			this.BackColor = Color.FromArgb(127,119,119);
			this.ForeColor = Color.White;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			// These settings replace the colour and flat style assigned just above, so only the
			// light grey, black and Standard values take effect.
			this.BackColor = Color.FromArgb(224,224,224);
			this.ForeColor = Color.Black;
			this.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// OwnerDrawFixed makes every entry go through OnDrawItem, with all entries the same
			// height.
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}
		//DropDownComboxo构造函数结束/////
	
		// Overrides ////////////	
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			Graphics g = e.Graphics; 
			// 画Combox的子选项
			if(e.Index >= 0)
			{
				// 获取要绘制的子项的文本内容
				string sText = this.Items[e.Index].ToString();
				StringFormat stringformat = new StringFormat();
				stringformat.Alignment = StringAlignment.Near;
				stringformat.LineAlignment = StringAlignment.Center;				
				Brush selectbrush;
				Brush unselectbrush;
				selectbrush = new SolidBrush(Color.Black);
				unselectbrush = new SolidBrush(Color.FromArgb(127,119,119));
				// Even rows get the lighter shade and odd rows the darker one, so index 0 is
				// light, 1 dark, 2 light.
				if(e.Index % 2 ==0)
				{
					g.FillRectangle(new SolidBrush(Color.FromArgb(127,119,119)),e.Bounds);
				}
				else
				{
					g.FillRectangle(new SolidBrush(Color.FromArgb(103,96,96)),e.Bounds);			
				}
				
				// 画子选项背景
				if((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				{
					// When the selected entry is at index 4 it is filled with the lighter grey rather
					// than black. This fill is drawn under the text painted below.
					if(e.Index != 4) 
					{
						e.Graphics.FillRectangle(new SolidBrush(Color.Black),e.Bounds); 
					}
					else
					{
						e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(127,119,119)),e.Bounds);   
					}
				}
				
				// An entry whose text matches the box's current text is drawn in black unless it is
				// highlighted, while other entries are drawn in white.
				if(Text == sText && (e.State & DrawItemState.Selected) != DrawItemState.Selected)
				{
					g.DrawString(sText,new Font("微软雅黑",10.0F,System.Drawing.FontStyle.Regular),selectbrush,e.Bounds,stringformat);		
				}
				else
				{
					g.DrawString(sText,new Font("微软雅黑",10.0F,System.Drawing.FontStyle.Regular),new SolidBrush(Color.White),e.Bounds,stringformat);
				}
				
			}
			// 画子选项的边框
			g.DrawLine(new Pen(Color.FromArgb(127,119,119),1),e.Bounds.Left,e.Bounds.Bottom - 1, e.Bounds.Right,e.Bounds.Bottom-1);
			
		}

	}
}
