/*
 * Drives Form1 in-process: one test checks the resource-loaded icon and button picture, and the
 * other clicks the button, answers every dialog with No and reads the saved workbook back through
 * EPPlus.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EssentialXlsIOSamples;
using OfficeOpenXml;
using Xunit;

public class Form1Tests
{
	[Fact]
	public void FormGetsIconAndButtonPictureFromResources()
	{
		using (Form1 form = new Form1())
		{
			Assert.Equal(16, form.Icon.Width);
			Assert.NotNull(form.Controls.OfType<Button>().Single().Image);
		}
	}

	[Fact]
	public void ClickingXlsWritesSampleXlsAndNoClosesTheForm()
	{
		// The working directory moves to the app's build output so that the relative Sample.xls
		// resolves there; deleting it first makes the later read prove this click wrote it.
		Directory.SetCurrentDirectory(Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "../../../../src/bin/Debug"));
		File.Delete("Sample.xls");
		Form1 form = new Form1();
		form.Show();
		Timer answer = new Timer { Interval = 500 };
		// PerformClick blocks while a modal dialog runs, so this timer ticks inside that loop and
		// sets No on every other open form to close it.
		answer.Tick += (sender, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().ToArray()) if (open != form) open.DialogResult = DialogResult.No; };
		answer.Start();
		form.Controls.OfType<Button>().Single().PerformClick();
		answer.Stop();
		Assert.True(form.IsDisposed);
		using (ExcelPackage package = new ExcelPackage(new FileInfo("Sample.xls")))
		{
			Assert.Equal(3, package.Workbook.Worksheets.Count);
			ExcelWorksheet sheet = package.Workbook.Worksheets[1];
			Assert.Equal("Header footer", sheet.Cells["A1"].Text);
			Assert.Equal(2, sheet.HeaderFooter.Pictures.Count);
			Assert.Equal("&G", sheet.HeaderFooter.OddHeader.LeftAlignedText);
			Assert.Equal("&G", sheet.HeaderFooter.OddHeader.RightAlignedText);
			Assert.Equal("Riverton Municipality\nNetwork Reports\n", sheet.HeaderFooter.OddHeader.CenteredText);
		}
	}
}
