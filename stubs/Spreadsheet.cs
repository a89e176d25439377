// Stand-in for the spreadsheet library that Form1.cs imports, which no package registry here serves:
// only the members Form1 calls. EPPlus writes the workbook (Office Open XML) and its header pictures.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using OfficeOpenXml;

namespace Syncfusion.XlsIO
{
	/// <summary>
	/// Each created workbook wraps one EPPlus package with sheets named Sheet1 onward; cell
	/// addresses and header setters write straight into that sheet and its odd-page header, and
	/// disposing the engine throws while ThrowNotSavedOnDestroy is set and any workbook has not
	/// gone through SaveAs.
	/// </summary>
	public class ExcelEngine : IApplication, IDisposable
	{
		readonly Workbooks workbooks = new Workbooks();
		Workbooks IApplication.Workbooks => workbooks;
		public IApplication Excel => this;
		public bool ThrowNotSavedOnDestroy { get; set; } = true;
		public void Dispose()
		{
			if (ThrowNotSavedOnDestroy && workbooks.Any(book => !book.Saved))
				throw new InvalidOperationException("A workbook was not saved.");
		}
	}
	public interface IApplication { Workbooks Workbooks { get; } }
	public class Workbooks : List<Workbook>
	{
		public IWorkbook Create(int count)
		{
			Workbook book = new Workbook(count);
			Add(book);
			return book;
		}
	}
	public interface IWorkbook { IList<IWorksheet> Worksheets { get; } void SaveAs(string fileName); void Close(); }
	public class Workbook : IWorkbook
	{
		readonly ExcelPackage package = new ExcelPackage();
		internal Workbook(int count)
		{
			for (int i = 1; i <= count; i++) Worksheets.Add(new Worksheet(package.Workbook.Worksheets.Add("Sheet" + i)));
		}
		public bool Saved { get; private set; }
		public IList<IWorksheet> Worksheets { get; } = new List<IWorksheet>();
		public void SaveAs(string fileName)
		{
			package.SaveAs(new FileInfo(fileName));
			Saved = true;
		}
		public void Close() => package.Dispose();
	}
	public interface IWorksheet { Ranges Range { get; } IPageSetup PageSetup { get; } }
	class Worksheet : IWorksheet
	{
		internal Worksheet(ExcelWorksheet sheet)
		{
			Range = new Ranges(sheet);
			PageSetup = new PageSetup(sheet.HeaderFooter.OddHeader);
		}
		public Ranges Range { get; }
		public IPageSetup PageSetup { get; }
	}
	public class Ranges
	{
		readonly ExcelWorksheet sheet;
		internal Ranges(ExcelWorksheet sheet) => this.sheet = sheet;
		public Cell this[string address] => new Cell(sheet.Cells[address]);
	}
	public class Cell
	{
		readonly ExcelRange range;
		internal Cell(ExcelRange range) => this.range = range;
		/// <summary>
		/// Text can only be set here, unlike XlsIO, whose IRange.Text can also be read.
		/// </summary>
		public string Text { set => range.Value = value; }
	}
	public interface IPageSetup
	{
		Image LeftHeaderImage { set; }
		string LeftHeader { set; }
		Image RightHeaderImage { set; }
		string RightHeader { set; }
		string CenterHeader { set; }
	}
	class PageSetup : IPageSetup
	{
		readonly ExcelHeaderFooterText header;
		internal PageSetup(ExcelHeaderFooterText header) => this.header = header;
		public Image LeftHeaderImage { set => Insert(value, PictureAlignment.Left); }
		public string LeftHeader { set => header.LeftAlignedText = value; }
		public Image RightHeaderImage { set => Insert(value, PictureAlignment.Right); }
		public string RightHeader { set => header.RightAlignedText = value; }
		public string CenterHeader { set => header.CenteredText = value; }
		// Mono reports 0 dpi for a copied Bitmap, so the picture is sized from its pixels at 96 dpi.
		void Insert(Image image, PictureAlignment alignment)
		{
			var picture = header.InsertPicture(image, alignment);
			picture.Width = image.Width * 0.75;
			picture.Height = image.Height * 0.75;
		}
	}
}
