#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using Syncfusion.XlsIO;

#endregion

namespace EssentialXlsIOSamples
{
	public class Form1 : System.Windows.Forms.Form
	{
		private Button button1;
		private Label label1;
		private System.ComponentModel.Container components = null;
		public Form1()
			=> InitializeComponent();
		protected override void Dispose(bool disposing)
		{
			// Components are released only on explicit disposal, never from the finalizer path.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Resources are looked up by Form1's type, so "button1.Image" and "$this.Icon" must exist
		/// under those keys.
		/// </summary>
		void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.button1 = new Button();
			this.label1 = new Label();
			SuspendLayout();
			//
			// button1
			//
			this.button1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.Image = ((Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = ContentAlignment.MiddleRight;
			this.button1.Location = new System.Drawing.Point(464, 72);
			this.button1.Name = "button1";
			this.button1.TabIndex = 0;
			this.button1.Text = "XLS";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// label1
			//
			this.label1.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.label1.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(544, 56);
			this.label1.TabIndex = 1;
			this.label1.Text = "Clicking the button below will result in a new Excel spreadsheet being generated using Essential XlsIO.  At the end of the spreadsheet generation, an option will be provided to view the generated Excel file. Please note that you need to have an Excel viewer installed in order to view the generated Excel file.";
			//
			// Form1
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(544, 102);
			this.Controls.AddRange(new Control[]{this.label1, this.button1});
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			Name = "Form1";
			this.Text = "Essential XlsIO Sample";
			ResumeLayout(false);

		}
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for its dialogs and COM-based controls.
		/// </summary>
		[STAThread]
		static void Main()
			=> Application.Run(new Form1());
		/// <summary>
		/// Paths are relative to the working directory: the logo is read from two levels up, and
		/// Sample.xls is written to and opened from the current folder by file association. Either
		/// answer closes the form, which ends Application.Run.
		/// </summary>
		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			//Instantiate excel engine.
			ExcelEngine excelEngine = new ExcelEngine();

			//Specify default application version.
			IApplication oExcel = excelEngine.Excel;

			//Workbook with 3 worksheets.
			IWorkbook workbook = oExcel.Workbooks.Create(3);
			//Accessing the first worksheet in the workbook.
			IWorksheet sheet = workbook.Worksheets[0];
			//Input text data to the cell "A1" of the worksheet.
			sheet.Range["A1"].Text = "Header footer";
			//Load the logo image for header.
			Image logoImage = System.Drawing.Image.FromFile("../../syncfusion_logo.gif");
			//Create the logo bitmap.
			Bitmap leftBitmap = new Bitmap(logoImage);
			//Access page setup of worksheet.
			IPageSetup page = sheet.PageSetup;
			//Assign the left header bitmap for the worksheet.
			page.LeftHeaderImage = leftBitmap;
			//Insert the left header bitmap in the literal string.
			page.LeftHeader = "&G";
			//Assign the right header image for the worksheet.
			page.RightHeaderImage = logoImage;
			//Insert the right header image in the literal string.
			page.RightHeader = "&G";
			//Insert the text and literal string combination in the center of the header of the worksheet.
			page.CenterHeader = "Riverton Municipality\rNetwork Reports\r";
			//Save the workbook to disk in xls format.
			workbook.SaveAs("Sample.xls");
			//Close the Workbook.
			workbook.Close();
			//No exception will be thrown if there were unsaved workbooks.
			excelEngine.ThrowNotSavedOnDestroy = false;
			//Dispose the XLS engine.
			excelEngine.Dispose();
			//Release the logo bitmap and the logo image file.
			leftBitmap.Dispose();
			logoImage.Dispose();
			//Message box confirmation to view the created spreadsheet.
			if (MessageBox.Show("Do you want to view the workbook?", "Workbook has been created", MessageBoxButtons.YesNo,
				MessageBoxIcon.Information) == DialogResult.Yes) 
			{
				//Launching the viewer application.
				Process.Start("Sample.xls");
				//Exit
				Close();
			} 
			else 
			{
				//Exit
				Close();
			}
		}
	}
}
