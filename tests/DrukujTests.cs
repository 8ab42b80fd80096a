/*
 * Xunit tests that open the DRUKUJ print dialog, set its controls by name and check what it reads
 * from and writes to Config and what page it prints. Open waits for the dialog's loading label to
 * hide; C and Field reach controls and private fields by name. Print fixes an 11x14 portrait page
 * with margin 20 and captures the printed page through a preview controller. Ink then measures
 * that page's non-white area. The tests share Config's in-memory settings and config.ini under a
 * section named after the machine.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ADMIN;
using PDF_Cutter;
using Xunit;

// Drives the dialog as Program opens it, against the CUPS queues of stubs/printers.sh and Debian's gs.
public class DrukujTests
{
	/// <summary>
	/// The same section name the dialog's settings are expected under, so tests can seed and check
	/// them through Config.
	/// </summary>
	static readonly string section = "PDF_CUTTER_DRUK" + Environment.MachineName;

	static DRUKUJ Open(string file, Rectangle sel = default(Rectangle), Size preview = default(Size), int page = 0)
	{
		var f = new DRUKUJ(file, sel, preview, page);
		f.Show();
		// Pumps messages for at most 200 x 20 ms = 4 s while labelDruk is still visible, so
		// loading can finish before the test touches controls.
		for (int i = 0; i < 200 && C<Label>(f, "labelDruk").Visible; i++) { Application.DoEvents(); Thread.Sleep(20); }
		return f;
	}

	/// <summary>
	/// Looks only at the form's direct child controls; a name not found there gives null.
	/// </summary>
	static T C<T>(Form f, string name) where T : Control { return (T)f.Controls[name]; }

	/// <summary>
	/// Reads a private instance field by reflection; a wrong name makes GetField return null and
	/// the call throw.
	/// </summary>
	static T Field<T>(DRUKUJ f, string name) { return (T)typeof(DRUKUJ).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); }

	// Sets the controls a print depends on, clicks "Drukuj" and returns the page as the printer would get it.
	static Bitmap Print(DRUKUJ f, bool fit, bool centre = true)
	{
		C<CheckBox>(f, "checkBoxDefPrinter").Checked = false;
		C<ComboBox>(f, "comboBoxPaperList").SelectedItem = "11x14";
		// 11x14 portrait paper is what the centring test takes as a 1100x1400 page image.
		C<RadioButton>(f, "radioButtonPortrait").Checked = true;
		C<TextBox>(f, "textBoxMargin").Text = "20";
		C<CheckBox>(f, "checkBoxFit").Checked = fit;
		C<CheckBox>(f, "checkBoxPion").Checked = centre;
		C<CheckBox>(f, "checkBoxPoziom").Checked = centre;
		// The preview controller keeps the printed page as an image instead of sending it to a
		// printer.
		var preview = new PreviewPrintController();
		Field<PrintDocument>(f, "printDocument1").PrintController = preview;
		C<Button>(f, "button2").PerformClick();
		// "Wydrukowano" on the button is taken as proof the print ran through.
		Assert.Equal("Wydrukowano", C<Button>(f, "button2").Text);
		return (Bitmap)preview.GetPreviewPageInfo()[0].Image;
	}

	// The smallest rectangle holding every pixel of the page that is not white.
	static Rectangle Ink(Bitmap page)
	{
		// Starts with an inverted box, so a page with no ink gives a rectangle of negative width
		// and height.
		int x0 = page.Width, y0 = page.Height, x1 = -1, y1 = -1;
		for (int y = 0; y < page.Height; y++)
			for (int x = 0; x < page.Width; x++)
				if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) { x0 = Math.Min(x0, x); y0 = Math.Min(y0, y); x1 = Math.Max(x1, x); y1 = Math.Max(y1, y); }
		// FromLTRB needs exclusive right and bottom edges, hence the +1; one ink pixel at (5,5)
		// gives a 1x1 box.
		return Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
	}

	// 400x300 blue image with a red 100x50 block at (100,100).
	static string Image()
	{
		// Every call overwrites the same temp file.
		string file = Path.Combine(Path.GetTempPath(), "drukuj.png");
		using (var b = new Bitmap(400, 300))
		{
			using (var g = Graphics.FromImage(b)) { g.Clear(Color.Blue); g.FillRectangle(Brushes.Red, 100, 100, 100, 50); }
			b.Save(file);
		}
		return file;
	}

	[Fact]
	public void Opening_FillsPrintersAndPapers_AndLoadsSavedSettings()
	{
		// Seeds the in-memory settings before opening, so the dialog loads them without touching
		// the disk.
		Config.WriteValue(section, "PrinterName", "PDF_Drukarka_2");
		Config.WriteValue(section, "PageName", "A5");
		Config.WriteValue(section, "DefaultPrinter", false);
		Config.WriteValue(section, "marginesy", "33");
		Config.WriteValue(section, "DPI", "150");
		using (var f = Open(Image()))
		{
			var printers = C<ComboBox>(f, "comboBoxPrinterList");
			Assert.Equal(new[] { "PDF_Drukarka_1", "PDF_Drukarka_2" }, new[] { printers.Items[0], printers.Items[1] });
			Assert.Equal("PDF_Drukarka_2", printers.SelectedItem);
			Assert.Equal(Field<PrintDocument>(f, "printDocument1").PrinterSettings.PaperSizes.Count, C<ComboBox>(f, "comboBoxPaperList").Items.Count);
			Assert.Equal("A5", C<ComboBox>(f, "comboBoxPaperList").SelectedItem);
			Assert.Equal("33", C<TextBox>(f, "textBoxMargin").Text);
			Assert.Equal("150", C<TextBox>(f, "textBoxDPI").Text);
			Assert.Equal("Wydruk: drukuj.png", f.Text);
			Assert.False(C<Label>(f, "labelNoGhs").Visible);
			Assert.True(Directory.Exists(Path.Combine(PROCKI.myPath, "TEMPS")));
		}
		// with no printer (CUPS out of reach for a new thread) the dialog still opens, with empty lists
		Exception error = null;
		int items = -1;
		// Set before the thread starts, and cleared after Join, so only the dialog opened on that
		// thread sees it.
		Environment.SetEnvironmentVariable("CUPS_SERVER", "/nonexistent.sock");
		var thread = new Thread(() =>
		{
			try { using (var f = Open(Image())) items = C<ComboBox>(f, "comboBoxPrinterList").Items.Count + C<ComboBox>(f, "comboBoxPaperList").Items.Count; }
			catch (Exception exc) { error = exc; }
		});
		// WinForms dialogs need a single-threaded apartment.
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		thread.Join();
		Environment.SetEnvironmentVariable("CUPS_SERVER", null);
		Assert.Null(error);
		// Printers plus papers together must be zero.
		Assert.Equal(0, items);
	}

	[Fact]
	public void ChoosingAnotherPrinter_KeepsThePaper()
	{
		using (var f = Open(Image()))
		{
			C<CheckBox>(f, "checkBoxDefPrinter").Checked = false;
			C<ComboBox>(f, "comboBoxPrinterList").SelectedItem = "PDF_Drukarka_1";
			C<ComboBox>(f, "comboBoxPaperList").SelectedItem = "A3";
			// Switching printer after choosing A3 must leave both the list and the document's page
			// on A3.
			C<ComboBox>(f, "comboBoxPrinterList").SelectedItem = "PDF_Drukarka_2";
			var doc = Field<PrintDocument>(f, "printDocument1");
			Assert.Equal("PDF_Drukarka_2", doc.PrinterSettings.PrinterName);
			Assert.Equal("A3", C<ComboBox>(f, "comboBoxPaperList").SelectedItem);
			Assert.Equal("A3", doc.DefaultPageSettings.PaperSize.PaperName);
		}
	}

	[Fact]
	public void DefaultPrinter_SelectsTheSystemDefaultAndLocksTheList()
	{
		using (var f = Open(Image()))
		{
			var printers = C<ComboBox>(f, "comboBoxPrinterList");
			C<CheckBox>(f, "checkBoxDefPrinter").Checked = false;
			printers.SelectedItem = "PDF_Drukarka_2";
			C<CheckBox>(f, "checkBoxDefPrinter").Checked = true;
			// Checking the default box selects the system default printer, which the tests expect
			// to be PDF_Drukarka_1, even after another one was picked.
			Assert.Equal("PDF_Drukarka_1", printers.SelectedItem);
			Assert.False(printers.Enabled);
		}
	}

	[Fact]
	public void Save_WritesGoodValuesAndCloses_TheNextOpeningShowsThem()
	{
		var f = Open(Image());
		C<TextBox>(f, "textBoxMargin").Text = "15";
		C<TextBox>(f, "textBoxDPI").Text = "200";
		C<NumericUpDown>(f, "numericUpDownCopies").Value = 3;
		C<RadioButton>(f, "radioButtonLandscape").Checked = true;
		// button3 is the save button; on good input it writes the settings and closes the form.
		C<Button>(f, "button3").PerformClick();
		Assert.True(f.IsDisposed);
		// Checks config.ini on disk, so saving must also call WriteConfig and not only change
		// memory.
		Assert.Contains("DPI=200", File.ReadAllText(Path.Combine(PROCKI.myPath, "config.ini")));
		using (f = Open(Image()))
		{
			Assert.Equal("15", C<TextBox>(f, "textBoxMargin").Text);
			Assert.Equal("200", C<TextBox>(f, "textBoxDPI").Text);
			Assert.Equal(3, C<NumericUpDown>(f, "numericUpDownCopies").Value);
			Assert.True(C<RadioButton>(f, "radioButtonLandscape").Checked);
		}
	}

	[Fact]
	public void Save_MarksBadMarginAndDpi_StaysOpenAndWritesNeither()
	{
		using (var f = Open(Image()))
		{
			string margin = Config.ReadValue(section, "marginesy", ""), dpi = Config.ReadValue(section, "DPI", "");
			C<TextBox>(f, "textBoxMargin").Text = "abc";
			// 700 is above the 50-600 range named in the expected error text.
			C<TextBox>(f, "textBoxDPI").Text = "700";
			C<Button>(f, "button3").PerformClick();
			var errors = Field<ErrorProvider>(f, "errorProvider1");
			Assert.Equal("Wprowadź poprawną liczbę", errors.GetError(C<TextBox>(f, "textBoxMargin")));
			Assert.Equal("Wprowadź poprawną liczbę z zakresu 50-600", errors.GetError(C<TextBox>(f, "textBoxDPI")));
			Assert.True(f.Visible);
			// Both settings must keep their old values, so a failed save writes none of them.
			Assert.Equal(margin, Config.ReadValue(section, "marginesy", ""));
			Assert.Equal(dpi, Config.ReadValue(section, "DPI", ""));
		}
	}

	[Fact]
	public void PrintImage_PrintsTheSelectionGrownByAPixel_RotatedToFit_WithBrightness()
	{
		using (var f = Open(Image(), new Rectangle(100, 100, 100, 50)))
		{
			// 102x52 (red with a blue pixel around), turned upright for the portrait page
			Rectangle ink = Ink(Print(f, true));
			// The 100x50 selection grown by one pixel per side is 102x52; on a portrait page it
			// comes out turned to 52x102.
			Assert.Equal(new Size(52, 102), ink.Size);
			try
			{
				// A shared static value, so it is put back to 127 in finally to keep later tests
				// unaffected.
				brig.BRIGHNESS = 200;
				Bitmap page = Print(f, true);
				// Pixel (26,51) lies in the middle of the red part, which must no longer be pure
				// red once brightness changes.
				Assert.NotEqual(Color.Red.ToArgb(), page.GetPixel(ink.X + 26, ink.Y + 51).ToArgb());
			}
			finally { brig.BRIGHNESS = 127; }
		}
	}

	[Fact]
	public void PrintPdfPage_RendersThePageThroughGhostscript_AndScalesTheSelection()
	{
		// page 1 red, page 2 blue with a black 50x50 pt square at (50,25) from the top left
		string pdf = Path.Combine(Path.GetTempPath(), "drukuj.pdf");
		// Builds a two-page 200x100 pt PDF with PostScript through gs. PostScript's origin is
		// bottom left, but the square spans y 25-75 of 100, so it sits at the same place from the
		// top.
		var gs = System.Diagnostics.Process.Start("gs", "-q -dBATCH -dNOPAUSE -sDEVICE=pdfwrite -sOutputFile=" + pdf +
			" -c \"<</PageSize [200 100]>> setpagedevice 1 0 0 setrgbcolor 0 0 200 100 rectfill showpage 0 0 1 setrgbcolor 0 0 200 100 rectfill 0 0 0 setrgbcolor 50 25 50 50 rectfill showpage\"");
		gs.WaitForExit();
		// Selection and preview size are in the preview's points, and 2 opens the second, blue
		// page.
		using (var f = Open(pdf, new Rectangle(50, 25, 50, 50), new Size(200, 100), 2))
		{
			// 144 DPI is twice 72, so the 200x100 pt page renders as the 400x200 TMP.PNG checked
			// below.
			C<TextBox>(f, "textBoxDPI").Text = "144";
			Bitmap page = Print(f, false);
			using (var png = new Bitmap(Path.Combine(PROCKI.myPath, "TEMPS", "TMP.PNG")))
				Assert.Equal(new Size(400, 200), png.Size);
			// the selection x2 grown by two pixels: 104x104, black with blue around
			Rectangle ink = Ink(page);
			// 50 pt x 2 = 100 px, plus two pixels per side = 104.
			Assert.Equal(new Size(104, 104), ink.Size);
			Assert.Equal(Color.Black.ToArgb(), page.GetPixel(ink.X + 52, ink.Y + 52).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), page.GetPixel(ink.X, ink.Y).ToArgb());
		}
	}

	[Fact]
	public void PrintWithoutGhostscript_MarksTheLabelAndPrintsNothing()
	{
		string path = Environment.GetEnvironmentVariable("PATH");
		// With no usable PATH the gs lookup finds nothing, so the dialog must report Ghostscript
		// as missing.
		Environment.SetEnvironmentVariable("PATH", "/nonexistent");
		try
		{
			using (var f = Open(Image()))
			{
				Assert.True(C<Label>(f, "labelNoGhs").Visible);
				C<Button>(f, "button2").PerformClick();
				Assert.Equal("Zainstaluj ghostscript !!!", Field<ErrorProvider>(f, "errorProvider1").GetError(C<Label>(f, "labelNoGhs")));
				// The button keeps its "Drukuj" text because nothing was printed.
				Assert.Equal("Drukuj", C<Button>(f, "button2").Text);
			}
		}
		finally { Environment.SetEnvironmentVariable("PATH", path); }
	}

	[Fact]
	public void SelectionAtTheImageEdge_IsClampedToTheImage()
	{
		// Grown by one pixel, the selection runs 389-411 by 289-311, and clamping to the 400x300
		// image leaves 389-400 by 289-300, so 11x11.
		using (var f = Open(Image(), new Rectangle(390, 290, 20, 20)))
			Assert.Equal(new Size(11, 11), Ink(Print(f, false)).Size);
	}

	[Fact]
	public void Centring_OnPutsThePartInTheMiddle_OffAtTheMargin()
	{
		using (var f = Open(Image(), new Rectangle(100, 100, 100, 50)))
		{
			// Without centring the part starts at the 20 margin on both axes.
			Assert.Equal(new Point(20, 20), Ink(Print(f, false, false)).Location);
			Rectangle ink = Ink(Print(f, false, true));
			// the middle of the 1100x1400 page
			Assert.Equal(new Point(550, 700), new Point(ink.X + ink.Width / 2, ink.Y + ink.Height / 2));
		}
	}
}
