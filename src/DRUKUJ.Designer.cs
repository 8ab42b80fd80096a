using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ADMIN;
namespace PDF_Cutter
{
partial class DRUKUJ {
				        
		System.Drawing.Rectangle selection;
		System.Drawing.Size selectionScaleSize;
		
		int pdfPageNumber=0;
		string file;
		
		string section="PDF_CUTTER_DRUK"; // rozszerzane w czasie o nnazwe komputera
		string printer="";
		string page="";
		bool default_prn=false;
		bool landscape=false;
		int marginesy=20;
		int kopie=1;
		bool dopasuj=true;
		int dpi=300;
		bool pion=true;
		bool poziom=true;
		string TMPfolder;
		
		System.Drawing.Bitmap img;
		
		public string[] PrinterList;
		public string[] PaperSizeList;
		public System.Drawing.Printing.PaperSize[] pkPaperSizeList;
		
private System.Windows.Forms.Button button1;
private System.Windows.Forms.Label labelDruk;
private System.Drawing.Printing.PrintDocument printDocument1;
private System.Windows.Forms.Button button2;
private System.Windows.Forms.Label labelNoGhs;
private System.Windows.Forms.RadioButton radioButtonLandscape;
private System.Windows.Forms.RadioButton radioButtonPortrait;
private System.Windows.Forms.NumericUpDown numericUpDownCopies;
private System.Windows.Forms.Label label5;
private System.Windows.Forms.Label label6;
private System.Windows.Forms.Label label2;
private System.Windows.Forms.Label label10;
private System.Windows.Forms.TextBox textBoxDPI;
private System.Windows.Forms.Label label9;
private System.Windows.Forms.CheckBox checkBoxFit;
private System.Windows.Forms.ComboBox comboBoxPrinterList;
private System.Windows.Forms.ComboBox comboBoxPaperList;
private System.Windows.Forms.Label label1;
private System.Windows.Forms.TextBox textBoxMargin;
private System.Windows.Forms.Button button3;
private System.Windows.Forms.CheckBox checkBoxDefPrinter;
private System.Windows.Forms.ErrorProvider errorProvider1;
private System.Windows.Forms.CheckBox checkBoxPion;
private System.Windows.Forms.CheckBox checkBoxPoziom;
private System.Windows.Forms.Label label3;
private System.Windows.Forms.Timer timer1;
private System.ComponentModel.IContainer components = null;
		public DRUKUJ(string _file,System.Drawing.Rectangle r, System.Drawing.Size size, int _pdfPageNumber)
		{
			InitializeComponent();
			file=_file;
			selection=new Rectangle(r.X,r.Y,r.Width,r.Height);
			selectionScaleSize = new Size(size.Width,size.Height);
			pdfPageNumber=_pdfPageNumber;
		}
		void DRUKUJ_Load(object sender, EventArgs e)
		{
			section+=Environment.MachineName;
			labelDruk.Visible=true;
			labelDruk.Text="Proszę czekać inicjalizacja ...";
			labelDruk.Top=5;labelDruk.Left=5;
			labelDruk.Width=this.ClientRectangle.Width-10;
			labelDruk.Height=this.ClientRectangle.Height-10;
			try
			{
				if (!Ghostscript.NET.GhostscriptVersionInfo.IsGhostscriptInstalled) labelNoGhs.Visible=true;
				this.MinimumSize=this.Size;
				PROCKI.loadFormSize(this);
				TMPfolder=PROCKI.addFolderSeparator(PROCKI.myPath)+"TEMPS";
				if(!System.IO.Directory.Exists(TMPfolder))System.IO.Directory.CreateDirectory(TMPfolder);
				TMPfolder=PROCKI.addFolderSeparator(TMPfolder);
			}catch(Exception exc){MessageBox.ShowError(exc);ADMIN.Log.AddException(exc);}
			
			timer1.Start();
			
			this.Text="Wydruk: "+System.IO.Path.GetFileName(file);
			if (pdfPageNumber>0) this.Text+=" strona: "+pdfPageNumber.ToString();
		}
		public void GetPrinterNames()
		{
			for (Int32 i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
				
				PrinterList[i] =
								System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
				comboBoxPrinterList.Items.Add(PrinterList[i]);
            }
			if(comboBoxPrinterList.Items.Count==0)return;
                this.comboBoxPrinterList.SelectedIndex = 0;
			
			printDocument1.PrinterSettings.PrinterName =comboBoxPrinterList.SelectedItem.ToString();
			
		}
		public void GetPaperSizes()
		{
			int i = 0;
                comboBoxPaperList.Items.Clear();
			if(comboBoxPrinterList.Items.Count==0)return;
			
			
			PaperSizeList = new string[printDocument1.PrinterSettings.PaperSizes.Count];
			pkPaperSizeList = new System.Drawing.Printing.PaperSize[printDocument1.PrinterSettings.PaperSizes.Count];
           foreach (System.Drawing.Printing.PaperSize pkPaperSize in
                            printDocument1.PrinterSettings.PaperSizes)
            {
                PaperSizeList[i] = pkPaperSize.PaperName;
				pkPaperSizeList[i]=pkPaperSize;
				comboBoxPaperList.Items.Add(PaperSizeList[i]);
                i++;
            }
			
			this.comboBoxPaperList.SelectedIndex = 0;
		}

		private void comboBox_printerList_SelectedIndexChanged(object sender, EventArgs e)
		{
			printDocument1.PrinterSettings.PrinterName =comboBoxPrinterList.SelectedItem.ToString();
			string paper="";
			if(comboBoxPaperList.SelectedItem!=null)paper=comboBoxPaperList.SelectedItem.ToString();
			GetPaperSizes();
			findPaper(paper);
		}
		
		private void comboBox_paperList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(comboBoxPaperList.SelectedItem==null)return;
			string paper=comboBoxPaperList.SelectedItem.ToString();
			foreach(System.Drawing.Printing.PaperSize pkPaperSize in pkPaperSizeList)
			{
				if(pkPaperSize.PaperName==paper)
				{
					printDocument1.DefaultPageSettings.PaperSize=pkPaperSize;
					break;
				}
			}
		}
		
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try
			{
				int w=e.MarginBounds.Width;
				int h=e.MarginBounds.Height;
		
				int tw = w;
				int th = h;
		
				int sw = img.Width;
				int sh =img.Height;
				double sr =  sw/(sh*1.0);		
				
				int wr=tw;
				int hr=Convert.ToInt32(wr/sr);
				if(hr>th)
				{
					hr=th;
					wr=Convert.ToInt32(hr*sr);
				}
				if(wr>tw)wr=tw;
				th=hr;tw=wr;
				if(tw>sw || th>sh)
				{
					tw=sw;
					th=sh;
				}
		
	
				try{
					e.Graphics.CompositingQuality=System.Drawing.Drawing2D.CompositingQuality.HighQuality;
					e.Graphics.InterpolationMode=System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				}
				catch{}
				int left=(w-tw)/2;
				int top=(h-th)/2;
				if(left<0) left=0;
				if(top<0) top=0;
				
				if(!poziom)left=0;
				if(!pion)top=0;
				e.Graphics.DrawImage(img,e.MarginBounds.X+left,e.MarginBounds.Y+top,tw,th);
			}catch(Exception err) { ADMIN.Log.AddException(err); }
		}
	
		void button3_Click(object sender, EventArgs e)
		{
			if(SAVE()) Close();
		}
		
		
		bool SAVE(bool force=false)
		{	
			int n=0;
			bool e1=false;
			bool e2=false;
			 this.errorProvider1.Clear();
			if (!int.TryParse(textBoxMargin.Text,out n))
				
			{
				errorProvider1.SetError(this.textBoxMargin, "Wprowadź poprawną liczbę");
				e1 = true;
			}
		else{
			if(n<0 || n>999)
			{
				errorProvider1.SetError(this.textBoxMargin, "Wprowadź poprawną liczbę z zakresu 0-999");
				e1=true;
	
			}
		}
		
			if (!int.TryParse(textBoxDPI.Text,out n))
				
			{
				errorProvider1.SetError(this.textBoxDPI, "Wprowadź poprawną liczbę");
				e2 = true;
			}
		else{
			if(n<50 || n>600)
			{
				errorProvider1.SetError(this.textBoxDPI, "Wprowadź poprawną liczbę z zakresu 50-600");
				e2=true;
	
			}
		}
		
		if((e1 || e2 )&& force==false)return false;

		string val="";
		if(comboBoxPrinterList.Items.Count>0)
		{
			if(comboBoxPrinterList.SelectedIndex>-1) val = comboBoxPrinterList.SelectedItem.ToString();
			else val = comboBoxPrinterList.Items[0].ToString();
		}
		ADMIN.Config.WriteValue(section,"PrinterName",val);
		
		val="";
		if(comboBoxPaperList.Items.Count>0)
		{
			if(comboBoxPaperList.SelectedIndex>-1) val = comboBoxPaperList.SelectedItem.ToString();
			else val = comboBoxPaperList.Items[0].ToString();
		}
		ADMIN.Config.WriteValue(section,"PageName",val);
		ADMIN.Config.WriteValue(section,"DefaultPrinter",checkBoxDefPrinter.Checked);
		ADMIN.Config.WriteValue(section,"Landscape",radioButtonLandscape.Checked);
		if(!e1)ADMIN.Config.WriteValue(section,"marginesy",textBoxMargin.Text);
		ADMIN.Config.WriteValue(section,"kopie",numericUpDownCopies.Value);
		ADMIN.Config.WriteValue(section,"dopasuj",checkBoxFit.Checked);
		if(!e2)ADMIN.Config.WriteValue(section,"DPI",textBoxDPI.Text);
		ADMIN.Config.WriteValue(section,"pion",checkBoxPion.Checked);
		ADMIN.Config.WriteValue(section,"poziom",checkBoxPoziom.Checked);
		
		
		ADMIN.Config.WriteConfig();
		LOAD(false,e1,e2);
		return true;
		}
		
		void button2_Click(object sender, EventArgs e)
		{
			this.errorProvider1.Clear();
			if(labelNoGhs.Visible)
			{errorProvider1.SetError(labelNoGhs,"Zainstaluj ghostscript !!!");return;}
			if(!SAVE())return;
			
			
			string info=file;
			if(info.Length>50)
			{
				info="";
				string o1="";
				string[] o=file.Split('\\');
				foreach(string s in o)
				{
					if(o1.Length<50)o1+=s+"\\";
					else{info+=o1+s+"\r\n\\";o1="";}
				}
				if(!string.IsNullOrEmpty(o1)) info+=o1;
				while(!string.IsNullOrEmpty(info) && info.LastIndexOf("\\")==info.Length-1)info=info.Remove(info.Length-1);
			}
			labelDruk.Visible=true;
			labelDruk.Text="Proszę czekać drukuję:\r\n \r\n "+info;
			labelDruk.Top=5;labelDruk.Left=5;
			labelDruk.Width=this.ClientRectangle.Width-10;
			labelDruk.Height=this.ClientRectangle.Height-10;
			Application.DoEvents();
			try
			{
				if(img!=null)img.Dispose();
				img=new System.Drawing.Bitmap(1,1);
				if (pdfPageNumber>0)
				{
					string pdf=TMPfolder+"TMP.PDF";
					System.IO.File.Copy(file,pdf,true);
					img=getPage(pdf,TMPfolder+"TMP.PNG",dpi,pdfPageNumber);	
				}
				else
				{
					System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(file));
		 			img=(System.Drawing.Bitmap)System.Drawing.Bitmap.FromStream(memoryStream);
		 		}
				img=brighness(cutIMG(img,selection));
				
				printDocument1.PrinterSettings.PrinterName =printer;
				foreach	(System.Drawing.Printing.PaperSize pkPaperSize in printDocument1.DefaultPageSettings.PrinterSettings.PaperSizes) if(pkPaperSize.PaperName==page) printDocument1.DefaultPageSettings.PaperSize=pkPaperSize;
				System.Drawing.RectangleF margin=printDocument1.DefaultPageSettings.PrintableArea;
				if(marginesy<margin.X)marginesy=(int)margin.X+1;
				printDocument1.DefaultPageSettings.Margins=new System.Drawing.Printing.Margins(marginesy,marginesy ,marginesy ,marginesy);
				printDocument1.DefaultPageSettings.Landscape=landscape;
				if(dopasuj)
				{
					int pw=printDocument1.DefaultPageSettings.PaperSize.Width;
					int ph=printDocument1.DefaultPageSettings.PaperSize.Height;
					if(landscape)
					{
						ph=printDocument1.DefaultPageSettings.PaperSize.Width;
						pw=printDocument1.DefaultPageSettings.PaperSize.Height;
					}
					if((pw>ph && img.Width<img.Height) ||(pw<ph && img.Width>img.Height)){
						img.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
					}
				}
				for(int i=1;i<=kopie;i++)printDocument1.Print();
				button2.Text="Wydrukowano";
				label3.Visible=true;
			}catch(Exception exc){MessageBox.ShowError(exc);}
			labelDruk.Visible=false;
		}
		System.Drawing.Bitmap brighness(System.Drawing.Bitmap bitmap)
		{
			if(!(brig.GAMMA==127 && brig.CONTRAST==127) || !(brig.BRIGHNESS==127))
			{
				float bright=brig.BRIGHNESS/127.0f-1;
				float contrast=brig.CONTRAST/127.0f;
				float gamma=brig.GAMMA/127.0f;
			
				float[][] colorMatrixElements = { 
			      new float[] {contrast,  0,  0,  0, 0}, // red 
			      new float[] {0,  contrast,  0,  0, 0}, // green
			      new float[] {0,  0,  contrast,  0, 0}, // blue 
			      new float[] {0,  0,  0,  1.0f,  0}, // alpha 
			      new float[] {    bright,      bright,      bright,          0, 1}};
				System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
				attributes.ClearColorMatrix();
				attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatrixElements), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
				if(gamma==0)gamma=0.01f;
				attributes.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);
				
				System.Drawing.Bitmap img=new System.Drawing.Bitmap(bitmap.Width,bitmap.Height);
				System.Drawing.Graphics grf=System.Drawing.Graphics.FromImage(img);
				grf.DrawImage(bitmap,new System.Drawing.Rectangle(0, 0, img.Width, img.Height), 0, 0, img.Width, img.Height, System.Drawing.GraphicsUnit.Pixel,attributes);
				grf.Dispose();attributes.Dispose();bitmap.Dispose();
				return img;
			}
			return bitmap;
		}
		System.Drawing.Bitmap cutIMG(System.Drawing.Bitmap img, System.Drawing.Rectangle sel)
		{
			if(sel.Width==0 || sel.Height==0)return img;
			if(pdfPageNumber>0)
			{
				if(
					selectionScaleSize.Width!=img.Width ||
					selectionScaleSize.Height!=img.Height)
				{
					double mso =1.0f*img.Width/selectionScaleSize.Width;
					sel = new Rectangle((int)((sel.X-1)* mso),(int) ((sel.Y-1)*mso) ,(int)((sel.Width+2)*mso),(int)((sel.Height+2)*mso));
					
				}
			}
			else{ sel.X=sel.X-1;sel.Y=sel.Y-1;sel.Width=sel.Width+2;sel.Height=sel.Height+2;}
			if (sel.X<0)sel.X=0;if (sel.Y<0)sel.Y=0;
			if (sel.X+sel.Width>img.Width)sel.Width=img.Width-sel.X;
			if (sel.Y+sel.Height>img.Height)sel.Height=img.Height-sel.Y;
			if(sel.Width==0 || sel.Height==0)return img;
			System.Drawing.Bitmap sImg=new System.Drawing.Bitmap(sel.Width,sel.Height);
			System.Drawing.Graphics grf=System.Drawing.Graphics.FromImage(sImg);
			grf.DrawImage(img,new System.Drawing.Rectangle(0,0,sel.Width,sel.Height),sel,System.Drawing.GraphicsUnit.Pixel);
			grf.Dispose();img.Dispose();
			
			return sImg;
		}
		
		public Bitmap getPage(string pdf, string png, int dpi, int page)
		  {
			  Ghostscript.NET.GhostscriptPngDevice dev = new Ghostscript.NET.GhostscriptPngDevice(Ghostscript.NET.GhostscriptPngDeviceType.Png16m);
			  dev.GraphicsAlphaBits = Ghostscript.NET.GhostscriptImageDeviceAlphaBits.V_2;
			  dev.TextAlphaBits = Ghostscript.NET.GhostscriptImageDeviceAlphaBits.V_2;
			  dev.BackgroundColor=System.Drawing.Color.White;
			  dev.ResolutionXY = new Ghostscript.NET.GhostscriptImageDeviceResolution(dpi, dpi);
			  dev.InputFiles.Add(pdf);
			  dev.Pdf.FirstPage = page;
			  dev.Pdf.LastPage = page;
			  dev.CustomSwitches.Add("-dDOINTERPOLATE");
			  dev.OutputPath = png;
			  
			  dev.Process();
			  System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(png));
 			  return (System.Drawing.Bitmap)System.Drawing.Bitmap.FromStream(memoryStream);
		  }
		
		private void checkBoxDefPrinter_CheckedChanged(object sender, EventArgs e)
		{
			comboBoxPrinterList.Enabled=!checkBoxDefPrinter.Checked;
			string paper="";
			if(checkBoxDefPrinter.Checked)
			{
			paper="";
			if(comboBoxPaperList.Items.Count>0)
			{
				if(comboBoxPaperList.SelectedIndex>-1) paper = comboBoxPaperList.SelectedItem.ToString();
			}
			}
			if(checkBoxDefPrinter.Checked) 
			{
				findPrinter ("",true);
				findPaper(paper);
			}
			
		}
		void LOAD(bool setFormElements=true,bool err1=false,bool err2=false)
		{
			printer=ADMIN.Config.ReadValue(section,"PrinterName",printer);
			page=ADMIN.Config.ReadValue(section,"PageName",page);
			default_prn=ADMIN.Config.ReadBoolValue(section,"DefaultPrinter",default_prn);
			landscape=ADMIN.Config.ReadBoolValue(section,"Landscape",landscape);
			if(!err1) marginesy=ADMIN.Config.ReadIntValue(section,"marginesy",marginesy);
			kopie=ADMIN.Config.ReadIntValue(section,"kopie",kopie);
			dopasuj=ADMIN.Config.ReadBoolValue(section,"dopasuj",dopasuj);
			if(!err2)dpi=ADMIN.Config.ReadIntValue(section,"DPI",dpi);
			pion=ADMIN.Config.ReadBoolValue(section,"pion",pion);
			poziom=ADMIN.Config.ReadBoolValue(section,"poziom",poziom);
			
			if(setFormElements)
			{
				findPrinter(printer,default_prn);
				checkBoxDefPrinter.Checked=default_prn;
				
				findPaper(page);
				
				radioButtonLandscape.Checked=landscape;
				textBoxMargin.Text=marginesy.ToString();
				numericUpDownCopies.Value=kopie;
				checkBoxFit.Checked=dopasuj;
				textBoxDPI.Text=dpi.ToString();
				checkBoxPion.Checked= pion;
				checkBoxPoziom.Checked=poziom;
			}
		}
		
		void findPaper(string paper)
		{
			if(comboBoxPaperList.Items.Count>0)
			      	{
      				for(int i=0;i<comboBoxPaperList.Items.Count;i++)
      				{
      					if(string.Equals(comboBoxPaperList.Items[i].ToString(),paper,StringComparison.CurrentCultureIgnoreCase))
      					{
      						comboBoxPaperList.SelectedIndex=i;
      						break;
      					}
      				}
      				
			      	}
		}
		
		void button1_Click(object sender, EventArgs e)
		{
			Close();
		}
		void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Stop();
			PrinterList = new string[System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count];
			GetPrinterNames();
			GetPaperSizes();
			LOAD();
			labelDruk.Visible=false;
		}
		void findPrinter(string printer, bool defaultPrn=false)
		{
			
			if(defaultPrn) printer=ADMIN.PRINT.printer.GetDefaultPrinterName();
			printer=printer.ToUpper();
			if(comboBoxPrinterList.Items.Count>0)
      			{
      				for(int i=0;i<comboBoxPrinterList.Items.Count;i++)
      				{
      					if(comboBoxPrinterList.Items[i].ToString().ToUpper()==printer)
      					{
      						comboBoxPrinterList.SelectedIndex=i;
      						break;
      					}
      				}
      				
      			}
		}
     /// <summary>
     /// Clean up any resources being used.
     /// </summary>
     protected override void Dispose( bool disposing )
     {
           if( disposing )
           {
                if (components != null) 
                {
                     components.Dispose();
                }
           }
           base.Dispose( disposing );
     }	
		/// <summary>
     /// Required method for Designer support - do not modify
     /// the contents of this method with the code editor.
     /// </summary>
     private void InitializeComponent() {
     	this.components = new System.ComponentModel.Container();this.button1 = new System.Windows.Forms.Button();
          this.labelDruk = new System.Windows.Forms.Label();
          this.printDocument1 = new System.Drawing.Printing.PrintDocument();
          this.button2 = new System.Windows.Forms.Button();
          this.labelNoGhs = new System.Windows.Forms.Label();
          this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
          this.radioButtonPortrait = new System.Windows.Forms.RadioButton();
          this.numericUpDownCopies = new System.Windows.Forms.NumericUpDown();
          this.label5 = new System.Windows.Forms.Label();
          this.label6 = new System.Windows.Forms.Label();
          this.label2 = new System.Windows.Forms.Label();
          this.label10 = new System.Windows.Forms.Label();
          this.textBoxDPI = new System.Windows.Forms.TextBox();
          this.label9 = new System.Windows.Forms.Label();
          this.checkBoxFit = new System.Windows.Forms.CheckBox();
          this.comboBoxPrinterList = new System.Windows.Forms.ComboBox();
          this.comboBoxPaperList = new System.Windows.Forms.ComboBox();
          this.label1 = new System.Windows.Forms.Label();
          this.textBoxMargin = new System.Windows.Forms.TextBox();
          this.button3 = new System.Windows.Forms.Button();
          this.checkBoxDefPrinter = new System.Windows.Forms.CheckBox();
          this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
          this.checkBoxPoziom = new System.Windows.Forms.CheckBox();
          this.checkBoxPion = new System.Windows.Forms.CheckBox();
          this.label3 = new System.Windows.Forms.Label();
          this.timer1 = new System.Windows.Forms.Timer(this.components);
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCopies)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
          this.SuspendLayout();
          // 
          // button1
          // 
          this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.button1.Location = new System.Drawing.Point(433, 417);
          this.button1.Name = "button1";
          this.button1.Size = new System.Drawing.Size(161, 34);
          this.button1.TabIndex = 5;
          this.button1.Text = "Zamknij";
          this.button1.UseVisualStyleBackColor = true;
          this.button1.Click += new System.EventHandler(this.button1_Click);
          // 
          // labelDruk
          // 
          this.labelDruk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
          this.labelDruk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.labelDruk.ForeColor = System.Drawing.Color.Red;
          this.labelDruk.Location = new System.Drawing.Point(3, 474);
          this.labelDruk.Name = "labelDruk";
          this.labelDruk.Padding = new System.Windows.Forms.Padding(10);
          this.labelDruk.Size = new System.Drawing.Size(304, 45);
          this.labelDruk.TabIndex = 6;
          this.labelDruk.Text = "Proszę czekać drukuję ...";
          this.labelDruk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          this.labelDruk.Visible = false;
          // 
          // printDocument1
          // 
          this.printDocument1.OriginAtMargins = false;
          this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
          // 
          // button2
          // 
          this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.button2.Location = new System.Drawing.Point(141, 417);
          this.button2.Name = "button2";
          this.button2.Size = new System.Drawing.Size(157, 34);
          this.button2.TabIndex = 27;
          this.button2.Text = "Drukuj";
          this.button2.UseVisualStyleBackColor = true;
          this.button2.Click += new System.EventHandler(this.button2_Click);
          // 
          // labelNoGhs
          // 
          this.labelNoGhs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.labelNoGhs.AutoSize = true;
          this.labelNoGhs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.labelNoGhs.ForeColor = System.Drawing.Color.Red;
          this.labelNoGhs.Location = new System.Drawing.Point(430, 494);
          this.labelNoGhs.Name = "labelNoGhs";
          this.labelNoGhs.Size = new System.Drawing.Size(284, 17);
          this.labelNoGhs.TabIndex = 31;
          this.labelNoGhs.Text = "BRAK GHOSTSCRIPT. ZAINSTALUJ !!!";
          this.labelNoGhs.Visible = false;
          // 
          // radioButtonLandscape
          // 
          this.radioButtonLandscape.AutoSize = true;
          this.radioButtonLandscape.Location = new System.Drawing.Point(295, 119);
          this.radioButtonLandscape.Name = "radioButtonLandscape";
          this.radioButtonLandscape.Size = new System.Drawing.Size(95, 24);
          this.radioButtonLandscape.TabIndex = 320;
          this.radioButtonLandscape.Text = "Poziomo";
          this.radioButtonLandscape.UseVisualStyleBackColor = true;
          // 
          // radioButtonPortrait
          // 
          this.radioButtonPortrait.AutoSize = true;
          this.radioButtonPortrait.Checked = true;
          this.radioButtonPortrait.Location = new System.Drawing.Point(178, 119);
          this.radioButtonPortrait.Name = "radioButtonPortrait";
          this.radioButtonPortrait.Size = new System.Drawing.Size(93, 24);
          this.radioButtonPortrait.TabIndex = 319;
          this.radioButtonPortrait.TabStop = true;
          this.radioButtonPortrait.Text = "Pionowo";
          this.radioButtonPortrait.UseVisualStyleBackColor = true;
          // 
          // numericUpDownCopies
          // 
          this.numericUpDownCopies.Location = new System.Drawing.Point(179, 219);
          this.numericUpDownCopies.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
          this.numericUpDownCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.numericUpDownCopies.Name = "numericUpDownCopies";
          this.numericUpDownCopies.Size = new System.Drawing.Size(65, 26);
          this.numericUpDownCopies.TabIndex = 318;
          this.numericUpDownCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // label5
          // 
          this.label5.AutoSize = true;
          this.label5.Location = new System.Drawing.Point(100, 228);
          this.label5.Name = "label5";
          this.label5.Size = new System.Drawing.Size(56, 20);
          this.label5.TabIndex = 317;
          this.label5.Text = "Kopie:";
          // 
          // label6
          // 
          this.label6.AutoSize = true;
          this.label6.Location = new System.Drawing.Point(93, 76);
          this.label6.Name = "label6";
          this.label6.Size = new System.Drawing.Size(63, 20);
          this.label6.TabIndex = 316;
          this.label6.Text = "Strona:";
          // 
          // label2
          // 
          this.label2.AutoSize = true;
          this.label2.Location = new System.Drawing.Point(80, 32);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(82, 20);
          this.label2.TabIndex = 314;
          this.label2.Text = "Drukarka:";
          // 
          // label10
          // 
          this.label10.AutoSize = true;
          this.label10.Location = new System.Drawing.Point(350, 293);
          this.label10.Name = "label10";
          this.label10.Size = new System.Drawing.Size(31, 20);
          this.label10.TabIndex = 313;
          this.label10.Text = "dpi";
          // 
          // textBoxDPI
          // 
          this.textBoxDPI.Location = new System.Drawing.Point(266, 287);
          this.textBoxDPI.Name = "textBoxDPI";
          this.textBoxDPI.Size = new System.Drawing.Size(71, 26);
          this.textBoxDPI.TabIndex = 312;
          // 
          // label9
          // 
          this.label9.AutoSize = true;
          this.label9.Location = new System.Drawing.Point(52, 296);
          this.label9.Name = "label9";
          this.label9.Size = new System.Drawing.Size(208, 20);
          this.label9.TabIndex = 311;
          this.label9.Text = "Rozdzielczość renderingu:";
          // 
          // checkBoxFit
          // 
          this.checkBoxFit.AutoSize = true;
          this.checkBoxFit.Location = new System.Drawing.Point(56, 341);
          this.checkBoxFit.Name = "checkBoxFit";
          this.checkBoxFit.Size = new System.Drawing.Size(671, 24);
          this.checkBoxFit.TabIndex = 310;
          this.checkBoxFit.Text = "Obróć i dopasuj jeśli to konieczne aby maksymalnie wykorzystac powierzchnię strony." +
    "";
          this.checkBoxFit.UseVisualStyleBackColor = true;
          // 
          // comboBoxPrinterList
          // 
          this.comboBoxPrinterList.FormattingEnabled = true;
          this.comboBoxPrinterList.Location = new System.Drawing.Point(178, 24);
          this.comboBoxPrinterList.Name = "comboBoxPrinterList";
          this.comboBoxPrinterList.Size = new System.Drawing.Size(350, 28);
          this.comboBoxPrinterList.Sorted = true;
          this.comboBoxPrinterList.TabIndex = 321;
          this.comboBoxPrinterList.SelectedIndexChanged += new System.EventHandler(this.comboBox_printerList_SelectedIndexChanged);
          // 
          // comboBoxPaperList
          // 
          this.comboBoxPaperList.FormattingEnabled = true;
          this.comboBoxPaperList.Location = new System.Drawing.Point(178, 68);
          this.comboBoxPaperList.Name = "comboBoxPaperList";
          this.comboBoxPaperList.Size = new System.Drawing.Size(190, 28);
          this.comboBoxPaperList.Sorted = true;
          this.comboBoxPaperList.TabIndex = 322;
          this.comboBoxPaperList.SelectedIndexChanged += new System.EventHandler(this.comboBox_paperList_SelectedIndexChanged);
          // 
          // label1
          // 
          this.label1.AutoSize = true;
          this.label1.Location = new System.Drawing.Point(71, 175);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(91, 20);
          this.label1.TabIndex = 323;
          this.label1.Text = "Marginesy:";
          // 
          // textBoxMargin
          // 
          this.textBoxMargin.Location = new System.Drawing.Point(178, 175);
          this.textBoxMargin.Name = "textBoxMargin";
          this.textBoxMargin.Size = new System.Drawing.Size(100, 26);
          this.textBoxMargin.TabIndex = 324;
          this.textBoxMargin.Text = "20";
          // 
          // button3
          // 
          this.button3.Location = new System.Drawing.Point(424, 287);
          this.button3.Name = "button3";
          this.button3.Size = new System.Drawing.Size(277, 32);
          this.button3.TabIndex = 325;
          this.button3.Text = "Zapisz ustawienia i zamknij";
          this.button3.UseVisualStyleBackColor = true;
          this.button3.Click += new System.EventHandler(this.button3_Click);
          // 
          // checkBoxDefPrinter
          // 
          this.checkBoxDefPrinter.AutoSize = true;
          this.checkBoxDefPrinter.Location = new System.Drawing.Point(552, 32);
          this.checkBoxDefPrinter.Name = "checkBoxDefPrinter";
          this.checkBoxDefPrinter.Size = new System.Drawing.Size(175, 24);
          this.checkBoxDefPrinter.TabIndex = 326;
          this.checkBoxDefPrinter.Text = "Drukarka domyślna";
          this.checkBoxDefPrinter.UseVisualStyleBackColor = true;
          this.checkBoxDefPrinter.CheckedChanged += new System.EventHandler(this.checkBoxDefPrinter_CheckedChanged);
          // 
          // errorProvider1
          // 
          this.errorProvider1.ContainerControl = this;
          // 
          // checkBoxPoziom
          // 
          this.checkBoxPoziom.AutoSize = true;
          this.checkBoxPoziom.Location = new System.Drawing.Point(433, 177);
          this.checkBoxPoziom.Name = "checkBoxPoziom";
          this.checkBoxPoziom.Size = new System.Drawing.Size(198, 24);
          this.checkBoxPoziom.TabIndex = 327;
          this.checkBoxPoziom.Text = "Wyśrodkuj w poziomie";
          this.checkBoxPoziom.UseVisualStyleBackColor = true;
          // 
          // checkBoxPion
          // 
          this.checkBoxPion.AutoSize = true;
          this.checkBoxPion.Location = new System.Drawing.Point(433, 219);
          this.checkBoxPion.Name = "checkBoxPion";
          this.checkBoxPion.Size = new System.Drawing.Size(175, 24);
          this.checkBoxPion.TabIndex = 328;
          this.checkBoxPion.Text = "Wyśrodkuj w pionie";
          this.checkBoxPion.UseVisualStyleBackColor = true;
          // 
          // label3
          // 
          this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.label3.AutoSize = true;
          this.label3.ForeColor = System.Drawing.Color.Gray;
          this.label3.Location = new System.Drawing.Point(138, 454);
          this.label3.Name = "label3";
          this.label3.Size = new System.Drawing.Size(256, 20);
          this.label3.TabIndex = 329;
          this.label3.Text = "Kliknij by wydrukować kolejny raz";
          this.label3.Visible = false;
          // 
          // timer1
          // 
          this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
          // 
          // DRUKUJ
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.BackColor = System.Drawing.Color.White;
          this.ClientSize = new System.Drawing.Size(765, 520);
          this.Controls.Add(this.labelDruk);
          this.Controls.Add(this.label3);
          this.Controls.Add(this.checkBoxPion);
          this.Controls.Add(this.checkBoxPoziom);
          this.Controls.Add(this.checkBoxDefPrinter);
          this.Controls.Add(this.button3);
          this.Controls.Add(this.textBoxMargin);
          this.Controls.Add(this.label1);
          this.Controls.Add(this.comboBoxPaperList);
          this.Controls.Add(this.comboBoxPrinterList);
          this.Controls.Add(this.radioButtonLandscape);
          this.Controls.Add(this.radioButtonPortrait);
          this.Controls.Add(this.numericUpDownCopies);
          this.Controls.Add(this.label5);
          this.Controls.Add(this.label6);
          this.Controls.Add(this.label2);
          this.Controls.Add(this.label10);
          this.Controls.Add(this.textBoxDPI);
          this.Controls.Add(this.label9);
          this.Controls.Add(this.checkBoxFit);
          this.Controls.Add(this.labelNoGhs);
          this.Controls.Add(this.button2);
          this.Controls.Add(this.button1);
          this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.MinimumSize = new System.Drawing.Size(645, 397);
          this.Name = "DRUKUJ";
          this.ShowIcon = false;
          this.ShowInTaskbar = false;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "Wydruk:";
          this.Load += new System.EventHandler(this.DRUKUJ_Load);
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCopies)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
          this.ResumeLayout(false);
          this.PerformLayout();

	}
	
}
}
