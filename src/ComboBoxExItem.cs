/*
 * Holds the text, icon index and tag of one combo box entry, which ComboBoxEx reads to draw it
 * with or without an icon. The constructors taking text and the Text setter reject null or empty
 * text through ValidateText. The parameterless constructor skips that check and leaves the text
 * empty.
 */
using System;
using System.Windows.Forms;

namespace Sage.UI.Controls
{
	public class ComboBoxExItem
	{
		#region Member Variables
		private string _text         = String.Empty;
		/// <summary>
		/// -1 means no icon; ComboBoxEx also draws text only for any index outside its ImageList's
		/// range.
		/// </summary>
		private int    _imageIndex   = -1;
		private	object _tag = null;
		#endregion

		public ComboBoxExItem()
		{}

		public ComboBoxExItem(string text, int imageIndex)
		{
			//Validate the text
			ValidateText( text );
			
			//Set the member variables
			this._text = text;
			this._imageIndex = imageIndex;
		}

		public ComboBoxExItem(string text) : this(text, -1)
		{
		}
        
		#region Properties
		public string Text 
		{
			get { return this._text; }
			set 
			{
				ValidateText( value );
				this._text = value;
			} //Set

		} //Text


		public int ImageIndex
		{
			get{ return this._imageIndex; }
			set{ this._imageIndex = value; }
		} //ImageIndex

		public object Tag 
		{
			get{ return this._tag; }
			set{ this._tag = value; }
		} //Tag
		#endregion

		#region Methods
		//Override the original ToString Method
		public override string ToString()
		{
			return this._text;
		}
		#endregion

		private void ValidateText(string text)
		{
			if(text == null || text.Length == 0)
			{
				string szEx = "Empty or null text provided for a ComboBox item";
				
				// Empty text also raises ArgumentNullException, not ArgumentException.
				throw new System.ArgumentNullException( "text", szEx );
			} //if
		} //ValidateText
	}
}
