using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System;

using ElteLin.Database;

namespace ElteLin.Utilities
{
	/// <summary>
	/// Implements the singleton pattern to allow only one instance of PrintResults.
	/// The PrintResults class handles printing of the score grid
	/// </summary>
	public sealed class PrintResults
	{
		private static readonly PrintResults _Instance = new PrintResults();
		
		PrintDocument printDoc = new PrintDocument();
		List<string> tableEntries = new List<string>();

		int PageNum;
		int startTableLine;
		int numColumns;

		private PrintResults()
		{
			printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
		}

		~PrintResults()
		{
		}

        /// <summary>
        /// Provides an interface to the singleton instance
        /// </summary>
        /// <value>The instance.</value>
		public static PrintResults Instance
		{ get{ return _Instance; } }

        /// <summary>
        /// Uses the GDI Graphics library to Paints the printout area.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Print Page Event args.</param>
		private void PrintPage(
			object sender,
			System.Drawing.Printing.PrintPageEventArgs e
		)
		{
			Font font = new Font("Arial", 10);
			float fontHeight = font.GetHeight(e.Graphics);
			
			Font titleFont = new Font("Arial", 20, FontStyle.Bold);
			float titleHeight = titleFont.GetHeight(e.Graphics);

			Brush foreCol = Brushes.Black;

			string[] columns;
			int i, j;
			float yPos = e.MarginBounds.Top;
			// Columns share the margin width equally, so 750 units over 5 columns gives 150 each.
			int columnWidth = ((e.MarginBounds.Right - e.MarginBounds.Left) / numColumns);
			if (PageNum == 0)
			{
				// First page, have to print header stuff
				Image img = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "PrintLogo.png"));
				e.Graphics.DrawImage(img, e.MarginBounds.Left, yPos);
				// Pixel height divided by dots per inch gives inches, and times 100 gives the
				// default hundredths-of-an-inch page unit. For example, 300 px at 150 dpi gives
				// 200 units.
				yPos += (img.Height / img.VerticalResolution) * 100;
				img.Dispose();
				yPos += 25;
				e.Graphics.DrawString("Results For Event: " + Program.EventName, titleFont, foreCol, e.MarginBounds.Left, yPos);
				yPos += titleHeight;
				e.Graphics.DrawString(DateTime.Now.ToString("f"), font, foreCol, e.MarginBounds.Left, yPos);
				yPos += fontHeight;
				yPos += 25;
			}

			// Draw the actual text
			float xPos;
			for (i = startTableLine; i < tableEntries.Count; i++)
			{
				xPos = e.MarginBounds.Left;
				columns = tableEntries[i].Split('\t');
				for (j = 0; j < columns.Length; j++)
				{
					e.Graphics.DrawString(columns[j], font, foreCol, xPos, yPos);
					xPos += columnWidth;
				}
				yPos += fontHeight + 4;
				e.Graphics.DrawLine(Pens.Black, new Point(e.MarginBounds.Left, (int)yPos), new Point(e.MarginBounds.Right, (int)yPos));
				yPos += 4;
				// Kept in a field so the next PrintPage call resumes at the first row not yet
				// drawn.
				startTableLine++;
				// Stop within three text lines of the bottom margin, leaving room for the page
				// number.
				if (yPos >= e.MarginBounds.Bottom - fontHeight * 3)
				{
					break;
				}
			}			

			yPos = e.MarginBounds.Bottom - fontHeight;
			e.Graphics.DrawString(string.Format("Page {0}", PageNum + 1), font, foreCol, e.MarginBounds.Left, yPos);

			PageNum++;
			// Goto nextPage if all lines not printed
			if (startTableLine < tableEntries.Count)
			{
				// Setting this makes PrintDocument raise PrintPage again for the next page.
				e.HasMorePages = true;
			}
			font.Dispose();
			titleFont.Dispose();
		}

        /// <summary>
        /// Public interface to activate printing of the result grid
        /// </summary>
		public void Print()
		{
			PrintDialog pDialog = new PrintDialog();
			pDialog.Document = printDoc;

			Margins printMargins = new Margins(50, 50, 50, 50);

			printDoc.DefaultPageSettings.Margins = printMargins;

			tableEntries.Clear();

			if(pDialog.ShowDialog() == DialogResult.OK) {
				// The singleton keeps these between jobs, so each print restarts at page one and
				// row zero.
				PageNum = 0;
				startTableLine = 0;
				Database.Database.Instance.GetTours(tableEntries);
				// The column count comes from the first row's tab-separated fields.
				numColumns = tableEntries[0].Split('\t').Length;
				printDoc.Print();
			}
		}
	}
}
