/*
 * Builds an image list of three solid-colour 16x16 bitmaps and fills a ComboBoxEx with items that
 * point at those images by index, plus one item without an index and a plain string. It then runs
 * a form holding the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sage.UI.Controls
{
	//Example host: a form holding a ComboBoxEx whose icons are made in code
	static class Program
	{
		[STAThread]
		static void Main()
		{
			ImageList oImages = new ImageList();
			foreach (Color oColor in new Color[] { Color.Red, Color.Green, Color.Blue })
			{
				Bitmap oIcon = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(oIcon))
				{
					g.Clear(oColor);
				}
				oImages.Images.Add(oIcon);
			}

			ComboBoxEx oCombo = new ComboBoxEx();
			oCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			oCombo.ImageList = oImages;
			oCombo.SetBounds(10, 10, 200, 21);
			// The indices 0, 1 and 2 follow the order the images were added: red, green, blue.
			oCombo.Items.Add(new ComboBoxExItem("Red", 0));
			oCombo.Items.Add(new ComboBoxExItem("Green", 1));
			oCombo.Items.Add(new ComboBoxExItem("Blue", 2));
			oCombo.Items.Add(new ComboBoxExItem("No icon"));
			oCombo.Items.Add("Plain string");
			oCombo.SelectedIndex = 0;

			Form oForm = new Form();
			oForm.Text = "ComboBoxEx example";
			oForm.Controls.Add(oCombo);
			Application.Run(oForm);
		}
	}
}
