/*
 * Tests ComboBoxEx drawing and ComboBoxExItem text checks. Draw renders an off-screen DropDownList
 * box with the item under test selected at index 1, and returns the bitmap and the bounds given to
 * the most recent DrawItem call. Count tallies the red or dark pixels in a region of that bitmap.
 * The drawing tests compare those counts to find where the icon and the text were painted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Sage.UI.Controls
{
	public class ComboBoxExTests
	{
		/// <summary>
		/// Stored as an ARGB int, so a pixel counts as red only on an exact match with Color.Red.
		/// </summary>
		static readonly int Red = Color.Red.ToArgb();

		//A list holding one red icon
		static ImageList Icons()
		{
			Bitmap oIcon = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(oIcon))
			{
				g.Clear(Color.Red);
			}
			ImageList oImages = new ImageList();
			oImages.Images.Add(oIcon);
			return oImages;
		}

		//Paints a DropDownList box with the item selected at index 1, as the control draws it
		static Bitmap Draw(object item, ImageList images, out Rectangle bounds, DrawItemEventHandler handler = null)
		{
			ComboBoxEx oCombo = new ComboBoxEx();
			oCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			oCombo.ImageList = images;
			oCombo.Items.Add("first");
			oCombo.Items.Add(item);
			oCombo.SelectedIndex = 1;
			Rectangle oBounds = Rectangle.Empty;
			// This handler is added before the caller's, so it runs first on each DrawItem.
			oCombo.DrawItem += (s, e) => oBounds = e.Bounds;
			// Adding a null handler leaves the event unchanged.
			oCombo.DrawItem += handler;
			Bitmap oBitmap = new Bitmap(oCombo.Width, oCombo.Height);
			oCombo.DrawToBitmap(oBitmap, new Rectangle(Point.Empty, oBitmap.Size));
			bounds = oBounds;
			return oBitmap;
		}

		//Counts the pixels inside the area that are red (icon) or dark (text)
		static int Count(Bitmap bitmap, Rectangle area, bool red)
		{
			int nCount = 0;
			for (int x = area.Left; x < area.Right; x++)
			{
				for (int y = area.Top; y < area.Bottom; y++)
				{
					Color oColor = bitmap.GetPixel(x, y);
					// A pixel counts as dark when each of its R, G and B channels is below 128.
					if (red ? oColor.ToArgb() == Red : oColor.R < 128 && oColor.G < 128 && oColor.B < 128)
					{
						nCount++;
					}
				}
			}
			return nCount;
		}

		[Fact]
		public void ItemWithIconIsDrawnWithIconAtLeftAndTextBeside()
		{
			Rectangle oBounds;
			Bitmap oBitmap = Draw(new ComboBoxExItem("Wide", 0), Icons(), out oBounds);
			// The corners (0,0) and (15,15) of a 16x16 area at the left of the bounds are red, so
			// the icon sits at the left edge.
			Assert.Equal(Red, oBitmap.GetPixel(oBounds.Left, oBounds.Top).ToArgb());
			Assert.Equal(Red, oBitmap.GetPixel(oBounds.Left + 15, oBounds.Top + 15).ToArgb());
			// No dark pixels fall in the icon's 16 columns, but some fall to their right, where
			// the text is drawn.
			Assert.Equal(0, Count(oBitmap, new Rectangle(oBounds.Left, oBounds.Top, 16, oBounds.Height), false));
			Assert.NotEqual(0, Count(oBitmap, new Rectangle(oBounds.Left + 16, oBounds.Top, oBounds.Width - 16, oBounds.Height), false));
		}

		[Fact]
		public void ItemsWithoutIconAndPlainObjectsAreDrawnAsTextOnly()
		{
			// The cases are no index, index 1 with a one-image list, index 0 with no list, and a
			// plain string. Each must give no red pixel anywhere and text starting within the
			// first 16 columns.
			object[][] oCases = {
				new object[] { new ComboBoxExItem("Wide"), Icons() },
				new object[] { new ComboBoxExItem("Wide", 1), Icons() },
				new object[] { new ComboBoxExItem("Wide", 0), null },
				new object[] { "Wide", Icons() } };
			foreach (object[] oCase in oCases)
			{
				Rectangle oBounds;
				Bitmap oBitmap = Draw(oCase[0], (ImageList)oCase[1], out oBounds);
				Assert.Equal(0, Count(oBitmap, new Rectangle(Point.Empty, oBitmap.Size), true));
				Assert.NotEqual(0, Count(oBitmap, new Rectangle(oBounds.Left, oBounds.Top, 16, oBounds.Height), false));
			}
		}

		[Fact]
		public void DrawItemHandlerRunsAfterOwnDrawingWithEntryIndex()
		{
			int nIndex = -2;
			Rectangle oBounds;
			Bitmap oBitmap = Draw(new ComboBoxExItem("Wide", 0), Icons(), out oBounds, (s, e) =>
			{
				nIndex = e.Index;
				// Painting the bounds blue hides any red icon only if this handler runs after the
				// control's own drawing.
				e.Graphics.FillRectangle(Brushes.Blue, e.Bounds);
			});
			Assert.Equal(1, nIndex);
			// No red is left in the bounds, so the blue fill came after the icon was drawn.
			Assert.Equal(0, Count(oBitmap, oBounds, true));
		}

		[Fact]
		public void ItemRefusesNullOrEmptyTextAndToStringGivesText()
		{
			foreach (string szText in new string[] { null, "" })
			{
				Assert.Throws<ArgumentNullException>(() => new ComboBoxExItem(szText));
				Assert.Throws<ArgumentNullException>(() => new ComboBoxExItem(szText, 0));
				// The Text setter must reject null and empty text just as the constructors do.
				Assert.Throws<ArgumentNullException>(() => new ComboBoxExItem("Wide").Text = szText);
			}
			Assert.Equal("Wide", new ComboBoxExItem("Wide", 0).ToString());
		}
	}
}
