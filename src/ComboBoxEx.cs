using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Sage.UI.Controls
{
	public class ComboBoxEx : ComboBox
	{
		#region Member Variables

		private System.Windows.Forms.ImageList _imageList = null;
		#endregion
        
		//Constructor
		public ComboBoxEx() 
		{ 
			// OwnerDrawFixed makes OnDrawItem run for every entry; without it the icons are never
			// drawn.
			this.DrawMode = DrawMode.OwnerDrawFixed;

		} //ComboBoxEx

		protected override void Dispose(bool disposing) 
		{
			base.Dispose(disposing);
		} //Dispose

		#region Properties
		[Category("Appearance"), Description("ImageList for Item Icons")]
		public System.Windows.Forms.ImageList ImageList
		{
			get {return _imageList;}
			set {_imageList = value;}
		} //ImageList

		#endregion

		protected override void OnPaint(PaintEventArgs args) 
		{
			base.OnPaint( args );

		} //OnPaint

		/// <summary>
		/// Index is -1 when the edit area is drawn with no selected entry, so the control's own
		/// Text is shown.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs args)
		{
			// Draw the default background
			args.DrawBackground();

			// Draw the focus rectangle
			args.DrawFocusRectangle();

			//One brush for the text, disposed once the entry is drawn
			SolidBrush oBrush = new SolidBrush(args.ForeColor);

			//Draw the icon
			if (args.Index != -1 && Items[args.Index] is ComboBoxExItem)
			{
				// Only entries of this type carry an icon index; other objects fall through to
				// ToString text.
				ComboBoxExItem oItem = (ComboBoxExItem)this.Items[args.Index];

				//Draw an icon
				if (this._imageList != null && oItem.ImageIndex >= 0 && oItem.ImageIndex < this._imageList.Images.Count)
				{
					// The index is range-checked above, so a missing list or an out-of-range index
					// draws plain text instead.
					this.ImageList.Draw(args.Graphics, args.Bounds.Left, 
						args.Bounds.Top, oItem.ImageIndex);
					
					// Text starts one image width to the right, so an icon 16 pixels wide puts it
					// at Left + 16.
					args.Graphics.DrawString(oItem.Text, args.Font, oBrush,
						args.Bounds.Left + this._imageList.ImageSize.Width, args.Bounds.Top); 
				}
				else //Draw the text without an icon
				{
					args.Graphics.DrawString(oItem.Text, args.Font, oBrush,
						args.Bounds.Left, args.Bounds.Top);  
				}
			}
			else if (args.Index != -1)
			{
				//Normal text
				args.Graphics.DrawString(Items[args.Index].ToString(), args.Font, oBrush,
					args.Bounds.Left, args.Bounds.Top);  	
			}
			else
			{
				//Draw the windows control text in case the text isn't in the list
				args.Graphics.DrawString(this.Text, args.Font, oBrush,
					args.Bounds.Left, args.Bounds.Top); 
			}
			oBrush.Dispose();
          
			//Raise the event so the user can provide custom rendering
			base.OnDrawItem(args);
		}

	}
}
