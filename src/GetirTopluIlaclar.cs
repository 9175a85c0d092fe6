/*
 * Lets the user search a remote service by typing into three text boxes, shows the parsed XML
 * reply in a grid, and returns the chosen row's GLNNO cell through the GLN property when the
 * dialog closes with OK. Each key release in any of the boxes runs the search, but only once the
 * first box holds three or more characters. Pressing Enter or double-clicking picks a row. The
 * remaining classes are plain property holders whose Table attributes from BTNetwork.Attributes
 * name a table: 13 name a primary key, 10 of those also an identity column, and two are marked
 * composite tables. Three classes extend another class with extra fields, and one of them can copy
 * four of its values into a new Karekod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using BTNetwork.Attributes;

namespace TalreTo
{
	/// <summary>
	/// Dialog whose result is read by the caller: after it closes with DialogResult.OK, GLN holds
	/// the picked row's value.
	/// </summary>
	public class EczaneAramaForm : Form
	{
		/// <summary>
		/// Shows only the five columns added in InitializeComponent, because EczaneAramaForm_Load
		/// turns off automatic column generation.
		/// </summary>
		private DataGridView dataGridView1;
		private TextBox txtAdi;
		private TextBox txtSehir;
		private TextBox txtIlce;
		private Label label1;
		private Label label2;
		private Label label3;
		/// <summary>
		/// Its Name "GLNNO" is the key both selection handlers use in Cells["GLNNO"], so renaming
		/// the column breaks them.
		/// </summary>
		private DataGridViewTextBoxColumn GLNNO;
		private DataGridViewTextBoxColumn EczaneAdi;
		private DataGridViewTextBoxColumn EczaciAdi;
		private DataGridViewTextBoxColumn Sehir;
		private DataGridViewTextBoxColumn Ilce;
		private IContainer components;
		public EczaneAramaForm() :
				base()
		{
			this.InitializeComponent();
			return;
		}
		
		/// <summary>
		/// Written only by the two selection handlers and null until a row has been picked.
		/// </summary>
		public string GLN
		{
			get;
			set;
		}
		
		/// <summary>
		/// Shared KeyUp handler for txtAdi, txtSehir and txtIlce. It sends the three texts with a
		/// hash as form-style parameters, turns every Eczane element of the reply into a DataTable
		/// row, and rebinds the grid.
		/// </summary>
		private void textBox1_KeyUp(Object sender, KeyEventArgs e)
		{
			// Enter is passed to the grid handler, so it can pick the grid's current row and close
			// the dialog. The search below still runs afterwards.
			if (e.KeyCode == Keys.Return)
			{
				this.dataGridView1_KeyUp(sender, e);
			}
			// Below three characters in txtAdi nothing is sent and the grid keeps its last
			// results. The three-character check looks only at txtAdi, even when the key went to
			// txtSehir or txtIlce.
			if (this.txtAdi.Text.Length >= 3)
			{
				// The three texts are joined with no separator. For example, "abc", "X" and ""
				// give "abcX".
				String aramaMetni = String.Format("{0}{1}{2}", this.txtAdi.Text, this.txtSehir.Text, this.txtIlce.Text);
				// The hash input is Tools.PublicIPAddress followed by the joined text, so it
				// changes with every edit to any box.
				String hash = Tools.CreateHash(Tools.PublicIPAddress + aramaMetni);
				// The values are placed as typed. With the example above the string becomes
				// "eczaneAdi=abc&sehir=X&ilce=&Hash=" followed by the hash.
				String parametreler = String.Format("eczaneAdi={0}&sehir={1}&ilce={2}&Hash={3}", new Object[]
				{
								this.txtAdi.Text,
								this.txtSehir.Text,
								this.txtIlce.Text,
								hash
				});
				String cevap = Tools.AdreseVeriGonder<String>("http://vendor.example/destek/EczaneArama", parametreler);
				XmlDocument xmlDocument = new XmlDocument();
				// The order of these nine columns must match the order of the nine values in each
				// row array below, because Rows.Add fills them by position.
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add("GlnNo");
				dataTable.Columns.Add("EczaneAdi");
				dataTable.Columns.Add("Ilce");
				dataTable.Columns.Add("Sehir");
				dataTable.Columns.Add("Telefon");
				dataTable.Columns.Add("EczaciAdiSoyadi");
				dataTable.Columns.Add("Adres");
				dataTable.Columns.Add("Eposta");
				dataTable.Columns.Add("SehirId");
				// An empty or null reply skips parsing, so the grid is bound to an empty table and
				// earlier results disappear.
				if (!String.IsNullOrEmpty(cevap))
				{
					xmlDocument.LoadXml(cevap);
					// The first child node of the document is taken as the container, and only its
					// direct children named Eczane are read.
					XmlNode kokNode = xmlDocument.FirstChild;
					foreach (XmlNode eczaneNode in kokNode.SelectNodes("Eczane"))
					{
						// Every Eczane element must carry all nine attributes; a missing one
						// yields null and .Value then throws. The reply attribute "EPosta" fills
						// the column named "Eposta".
						dataTable.Rows.Add(new Object[]
						{
													eczaneNode.Attributes["GlnNo"].Value,
													eczaneNode.Attributes["EczaneAdi"].Value,
													eczaneNode.Attributes["Ilce"].Value,
													eczaneNode.Attributes["Sehir"].Value,
													eczaneNode.Attributes["Telefon"].Value,
													eczaneNode.Attributes["EczaciAdiSoyadi"].Value,
													eczaneNode.Attributes["Adres"].Value,
													eczaneNode.Attributes["EPosta"].Value,
													eczaneNode.Attributes["SehirId"].Value
						});
					}
				}
				// A new DataTable is bound on every search rather than the old one being updated.
				this.dataGridView1.DataSource = dataTable;
			}
			return;
		}
		
		private void dataGridView1_KeyUp(Object sender, KeyEventArgs e)
		{
			// CurrentRow is null when the grid has no rows, so Enter on an empty grid does
			// nothing.
			if (this.dataGridView1.CurrentRow != null && e.KeyCode == Keys.Return)
			{
				// Reads the GLNNO cell of the current row; a null cell value makes ToString throw.
				this.GLN = this.dataGridView1.CurrentRow.Cells["GLNNO"].Value.ToString();
				// Setting DialogResult on a form shown with ShowDialog closes it, so the caller's
				// ShowDialog call returns OK.
				this.DialogResult = DialogResult.OK;
			}
			return;
		}
		
		/// <summary>
		/// Picks CurrentRow rather than e.RowIndex. This works because a double-click on a cell
		/// first makes that cell's row current.
		/// </summary>
		private void dataGridView1_CellDoubleClick(Object sender, DataGridViewCellEventArgs e)
		{
			if (this.dataGridView1.CurrentRow != null)
			{
				this.GLN = this.dataGridView1.CurrentRow.Cells["GLNNO"].Value.ToString();
				this.DialogResult = DialogResult.OK;
			}
			return;
		}
		
		private void EczaneAramaForm_Load(Object sender, EventArgs e)
		{
			// Without this, binding the nine-column DataTable would add grid columns for the
			// fields the five designer columns do not cover.
			this.dataGridView1.AutoGenerateColumns = false;
			return;
		}
		
		/// <summary>
		/// Disposes the designer container only on explicit disposal, then hands over to
		/// Form.Dispose.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
			return;
		}
		
		/// <summary>
		/// Creates the grid, its five read-only columns, three text boxes and three labels, and
		/// wires the grid's KeyUp and CellDoubleClick, each box's KeyUp and the form's Load. Each
		/// column finds its DataTable column through DataPropertyName. BeginInit/EndInit and
		/// SuspendLayout/ResumeLayout bracket the setup so the grid and layout are not recomputed
		/// after every property change.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridView1 = new DataGridView();
			this.GLNNO = new DataGridViewTextBoxColumn();
			this.EczaneAdi = new DataGridViewTextBoxColumn();
			this.EczaciAdi = new DataGridViewTextBoxColumn();
			this.Sehir = new DataGridViewTextBoxColumn();
			this.Ilce = new DataGridViewTextBoxColumn();
			this.txtAdi = new TextBox();
			this.txtSehir = new TextBox();
			this.txtIlce = new TextBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			this.SuspendLayout();
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
			this.dataGridView1.BackgroundColor = Color.White;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			DataGridViewColumn[] columns = new DataGridViewColumn[5];
			columns[0] = this.GLNNO;
			columns[1] = this.EczaneAdi;
			columns[2] = this.EczaciAdi;
			columns[3] = this.Sehir;
			columns[4] = this.Ilce;
			this.dataGridView1.Columns.AddRange(columns);
			this.dataGridView1.Location = new Point(12, 56);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.Size = new Size(686, 341);
			this.dataGridView1.TabIndex = 3;
			this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			this.dataGridView1.KeyUp += new KeyEventHandler(this.dataGridView1_KeyUp);
			this.GLNNO.DataPropertyName = "GLNNo";
			this.GLNNO.HeaderText = "GLN";
			this.GLNNO.Name = "GLNNO";
			this.GLNNO.ReadOnly = true;
			this.EczaneAdi.DataPropertyName = "EczaneAdi";
			this.EczaneAdi.HeaderText = "Eczane Adı";
			this.EczaneAdi.Name = "EczaneAdi";
			this.EczaneAdi.ReadOnly = true;
			this.EczaciAdi.DataPropertyName = "EczaciAdiSoyadi";
			this.EczaciAdi.HeaderText = "Eczaci Adı";
			this.EczaciAdi.Name = "EczaciAdi";
			this.EczaciAdi.ReadOnly = true;
			this.Sehir.DataPropertyName = "Sehir";
			this.Sehir.HeaderText = "Şehir";
			this.Sehir.Name = "Sehir";
			this.Sehir.ReadOnly = true;
			this.Ilce.DataPropertyName = "Ilce";
			this.Ilce.HeaderText = "İlçe";
			this.Ilce.Name = "Ilce";
			this.Ilce.ReadOnly = true;
			this.txtAdi.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.txtAdi.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.txtAdi.ForeColor = SystemColors.HotTrack;
			this.txtAdi.Location = new Point(12, 24);
			this.txtAdi.Name = "txtAdi";
			this.txtAdi.Size = new Size(383, 26);
			this.txtAdi.TabIndex = 0;
			this.txtAdi.KeyUp += new KeyEventHandler(this.textBox1_KeyUp);
			this.txtSehir.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.txtSehir.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.txtSehir.ForeColor = SystemColors.HotTrack;
			this.txtSehir.Location = new Point(401, 24);
			this.txtSehir.Name = "txtSehir";
			this.txtSehir.Size = new Size(143, 26);
			this.txtSehir.TabIndex = 1;
			this.txtSehir.KeyUp += new KeyEventHandler(this.textBox1_KeyUp);
			this.txtIlce.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.txtIlce.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.txtIlce.ForeColor = SystemColors.HotTrack;
			this.txtIlce.Location = new Point(550, 24);
			this.txtIlce.Name = "txtIlce";
			this.txtIlce.Size = new Size(148, 26);
			this.txtIlce.TabIndex = 2;
			this.txtIlce.KeyUp += new KeyEventHandler(this.textBox1_KeyUp);
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 12.25f);
			this.label1.ForeColor = SystemColors.HotTrack;
			this.label1.Location = new Point(26, 4);
			this.label1.Name = "label1";
			this.label1.Size = new Size(112, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Adı veya GLN";
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Microsoft Sans Serif", 12.25f);
			this.label2.ForeColor = SystemColors.HotTrack;
			this.label2.Location = new Point(397, 2);
			this.label2.Name = "label2";
			this.label2.Size = new Size(48, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Şehir";
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Microsoft Sans Serif", 12.25f);
			this.label3.ForeColor = SystemColors.HotTrack;
			this.label3.Location = new Point(546, 2);
			this.label3.Name = "label3";
			this.label3.Size = new Size(35, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "İlçe";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(710, 409);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.txtIlce);
			base.Controls.Add(this.txtSehir);
			base.Controls.Add(this.txtAdi);
			base.Controls.Add(this.dataGridView1);
			base.Name = "EczaneAramaForm";
			this.Text = "EczaneAramaForm";
			base.Load += new EventHandler(this.EczaneAramaForm_Load);
			((ISupportInitialize)this.dataGridView1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
			return;
		}
	}
	
	/// <summary>
	/// Mapped to table "Akibet" with AkibetId as key and identity column. AkibetIlgiliTipi and
	/// AkibetTipi are bytes, so they hold 0 to 255.
	/// </summary>
	[Table(TableName = "Akibet", PrimaryKey = "AkibetId", IdentityColumn = "AkibetId")]
	public class Akibet
	{
		public Int32 AkibetKKId
		{
			get;
			set;
		}
		
		public Int32 AkibetId
		{
			get;
			set;
		}
		
		public Byte AkibetIlgiliTipi
		{
			get;
			set;
		}
		
		public Int32 AkibetIlgiliId
		{
			get;
			set;
		}
		
		public Byte AkibetTipi
		{
			get;
			set;
		}
		
		public Nullable<DateTime> AkibetTarihi
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Mapped to table "Barkod". The key is BarkodId and no identity column is named.
	/// </summary>
	[Table(TableName = "Barkod", PrimaryKey = "BarkodId")]
	public class Barkod
	{
		public Int32 BarkodId
		{
			get;
			set;
		}
		
		public Nullable<Int32> BarkodUrunId
		{
			get;
			set;
		}
		
		public String BarkodAdi
		{
			get;
			set;
		}
		
		public Nullable<Boolean> BarkodSilme
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Same four properties as Barkod, mapped to table "BarkodEski".
	/// </summary>
	[Table(TableName = "BarkodEski", PrimaryKey = "BarkodId")]
	public class BarkodEski
	{
		public Int32 BarkodId
		{
			get;
			set;
		}
		
		public Nullable<Int32> BarkodUrunId
		{
			get;
			set;
		}
		
		public String BarkodAdi
		{
			get;
			set;
		}
		
		public Nullable<Boolean> BarkodSilme
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Mapped to table "Depo" with DepoId as key and identity column. Only DepoId is non-nullable
	/// among the value-type properties.
	/// </summary>
	[Table(TableName = "Depo", PrimaryKey = "DepoId", IdentityColumn = "DepoId")]
	public class Depo
	{
		public Int32 DepoId
		{
			get;
			set;
		}
		
		public Nullable<Int32> DepoMerkezId
		{
			get;
			set;
		}
		
		public Nullable<Int32> DepoDEFId
		{
			get;
			set;
		}
		
		public String DepoAdi
		{
			get;
			set;
		}
		
		public String DepoYetkili
		{
			get;
			set;
		}
		
		public String DepoAdresi
		{
			get;
			set;
		}
		
		public String DepoTelSiparis
		{
			get;
			set;
		}
		
		public String DepoTelGSM
		{
			get;
			set;
		}
		
		public String DepoTelSantral
		{
			get;
			set;
		}
		
		public String DepoTelFax
		{
			get;
			set;
		}
		
		public String DepoWeb
		{
			get;
			set;
		}
		
		public String DepoGLN
		{
			get;
			set;
		}
		
		public String DepoEczaneKodu
		{
			get;
			set;
		}
		
		public String DepoKullaniciKodu
		{
			get;
			set;
		}
		
		public String DepoSifre
		{
			get;
			set;
		}
		
		public String DepoEmail
		{
			get;
			set;
		}
		
		public Nullable<DateTime> DepoSonOkuma
		{
			get;
			set;
		}
		
		public Nullable<Boolean> DepoSilme
		{
			get;
			set;
		}
		
		public String DepoVD
		{
			get;
			set;
		}
		
		public String DepoVN
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Mapped to table "DepoEFatura" with DEFId as key and identity. The date formats and discount
	/// fields are all held as strings.
	/// </summary>
	[Table(TableName = "DepoEFatura", PrimaryKey = "DEFId", IdentityColumn = "DEFId")]
	public class DepoEFatura
	{
		public Int32 DEFId
		{
			get;
			set;
		}
		
		public String DEFDepoAdi
		{
			get;
			set;
		}
		
		public String DEFGLN
		{
			get;
			set;
		}
		
		public String DEFXMLTarihFormati
		{
			get;
			set;
		}
		
		public String DEFXMLBaslik
		{
			get;
			set;
		}
		
		public String DEFDepoKisaAdi
		{
			get;
			set;
		}
		
		public String DEFSubeKodu
		{
			get;
			set;
		}
		
		public Nullable<Int32> DEFDepoKodu
		{
			get;
			set;
		}
		
		public String DEFSorguTarihFormati
		{
			get;
			set;
		}
		
		public String DEFEczaneIskontosu
		{
			get;
			set;
		}
		
		public String DEFTicariIskonto
		{
			get;
			set;
		}
		
		public String DEFKamuIskontosu
		{
			get;
			set;
		}
		
		public String DEFPesinIskonto
		{
			get;
			set;
		}
		
		public String DEFYedekIskonto1
		{
			get;
			set;
		}
		
		public String DEFYedekIskonto2
		{
			get;
			set;
		}
		
		public String DEFEczKod
		{
			get;
			set;
		}
		
		public String DEFKullKod
		{
			get;
			set;
		}
		
		public String DEFShifre
		{
			get;
			set;
		}
		
		public Nullable<Boolean> DEFSilme
		{
			get;
			set;
		}
		
	}
	
	[Table(TableName = "Doktor", PrimaryKey = "DoktorId", IdentityColumn = "DoktorId")]
	public class Doktor
	{
		public Int32 DoktorId
		{
			get;
			set;
		}
		
		public Nullable<Int32> DoktorMerkezId
		{
			get;
			set;
		}
		
		public String DoktorTCKN
		{
			get;
			set;
		}
		
		public String DoktorAdi
		{
			get;
			set;
		}
		
		public String DoktorSoyadi
		{
			get;
			set;
		}
		
		public String DoktorDipTesNo
		{
			get;
			set;
		}
		
		public String DoktorDipNo
		{
			get;
			set;
		}
		
		public String DoktorAdresi
		{
			get;
			set;
		}
		
		public String DoktorTelIs
		{
			get;
			set;
		}
		
		public String DoktorTelGSM
		{
			get;
			set;
		}
		
		public Nullable<Boolean> DoktorSilme
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Marked as a composite table, so it names no primary key or identity column. Each row pairs
	/// DoktorBransDoktorId with DoktorBransBransId.
	/// </summary>
	[Table(TableName = "DoktorBrans", TableType = TableType.CompositeTable)]
	public class DoktorBrans
	{
		public Int32 DoktorBransDoktorId
		{
			get;
			set;
		}
		
		public Int32 DoktorBransBransId
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Composite table like DoktorBrans, pairing DoktorSertifikaDoktorId with
	/// DoktorSertifikaSertifikaId.
	/// </summary>
	[Table(TableName = "DoktorSertifika", TableType = TableType.CompositeTable)]
	public class DoktorSertifika
	{
		public Int32 DoktorSertifikaDoktorId
		{
			get;
			set;
		}
		
		public Int32 DoktorSertifikaSertifikaId
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Mapped to table "Eczaneler" with EczaneId as key and identity. Its four Boolean properties
	/// are nullable.
	/// </summary>
	[Table(TableName = "Eczaneler", PrimaryKey = "EczaneId", IdentityColumn = "EczaneId")]
	public class Eczaneler
	{
		public Int32 EczaneId
		{
			get;
			set;
		}
		
		public String EczaneAdi
		{
			get;
			set;
		}
		
		public String EczaneEczaciAdi
		{
			get;
			set;
		}
		
		public String EczaneEczaciSoyadi
		{
			get;
			set;
		}
		
		public String EczaneAdres
		{
			get;
			set;
		}
		
		public String EczaneTelefon
		{
			get;
			set;
		}
		
		public String EczaneCep
		{
			get;
			set;
		}
		
		public String EczaneGLN
		{
			get;
			set;
		}
		
		public String EczaneITSKullaniciAdi
		{
			get;
			set;
		}
		
		public String EczaneITSSifre
		{
			get;
			set;
		}
		
		public String EczaneEmail
		{
			get;
			set;
		}
		
		public Nullable<Boolean> EczaneSilme
		{
			get;
			set;
		}
		
		public Nullable<Boolean> EczaneSelravikci
		{
			get;
			set;
		}
		
		public Nullable<Boolean> EczaneMiadGorsun
		{
			get;
			set;
		}
		
		public Nullable<Boolean> EczaneStokGorsun
		{
			get;
			set;
		}
		
		public Nullable<Int32> EczaneMerkezId
		{
			get;
			set;
		}
		
		public String EczaneVD
		{
			get;
			set;
		}
		
		public String EczaneVN
		{
			get;
			set;
		}
		
		public String EczaneIli
		{
			get;
			set;
		}
		
		public String EczaneIlcesi
		{
			get;
			set;
		}
		
	}
	
	[Table(TableName = "Eczanem", PrimaryKey = "EczanemId", IdentityColumn = "EczanemId")]
	public class Eczanem
	{
		public Int32 EczanemId
		{
			get;
			set;
		}
		
		public String EczanemAdi
		{
			get;
			set;
		}
		
		public String EczanemTCKN
		{
			get;
			set;
		}
		
		public String EczanemEczaciAdi
		{
			get;
			set;
		}
		
		public String EczanemEczaciSoyadi
		{
			get;
			set;
		}
		
		public String EczanemAdres
		{
			get;
			set;
		}
		
		public String EczanemVD
		{
			get;
			set;
		}
		
		public String EczanemVN
		{
			get;
			set;
		}
		
		public String EczanemOdaSicil
		{
			get;
			set;
		}
		
		public String EczanemBolgesi
		{
			get;
			set;
		}
		
		public String EczanemTelIs
		{
			get;
			set;
		}
		
		public String EczanemTelCep
		{
			get;
			set;
		}
		
		public String EczanemTelFax
		{
			get;
			set;
		}
		
		public String EczanemIlcesi
		{
			get;
			set;
		}
		
		public String EczanemIli
		{
			get;
			set;
		}
		
		public String EczanemGLN
		{
			get;
			set;
		}
		
		public String EczanemITSKullaniciAdi
		{
			get;
			set;
		}
		
		public String EczanemITSSifre
		{
			get;
			set;
		}
		
		public String EczanemEmail
		{
			get;
			set;
		}
		
		public String EczanemSgkSicil
		{
			get;
			set;
		}
		
		public String EczanemSgkSifre
		{
			get;
			set;
		}
		
	}
	
	[Table(TableName = "EldenAna", PrimaryKey = "RxId", IdentityColumn = "RxId")]
	public class EldenAna
	{
		public Int32 RxId
		{
			get;
			set;
		}
		
		public Nullable<Int32> RxDoktorId
		{
			get;
			set;
		}
		
		public Nullable<Int32> RxMusteriId
		{
			get;
			set;
		}
		
		public Nullable<Int32> RxYanCariId
		{
			get;
			set;
		}
		
		public Nullable<Int32> RxPersonelId
		{
			get;
			set;
		}
		
		public Nullable<Int32> RxHastaneId
		{
			get;
			set;
		}
		
		public Nullable<Int32> RxDokumId
		{
			get;
			set;
		}
		
		public Nullable<DateTime> RxReceteTarihi
		{
			get;
			set;
		}
		
		public Nullable<DateTime> RxKayitTarihi
		{
			get;
			set;
		}
		
		public Nullable<DateTime> RxIslemTarihi
		{
			get;
			set;
		}
		
		public Nullable<Boolean> RxCevapKodu
		{
			get;
			set;
		}
		
		public Nullable<Boolean> RxITSBildirim
		{
			get;
			set;
		}
		
		public Nullable<Boolean> RxSilme
		{
			get;
			set;
		}
		
		public Nullable<Int32> RxKasaKapamaId
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Mapped to table "EldenHesap" with RHRxId as key and no identity column, unlike "EldenAna"
	/// and "EldenIlaclari".
	/// </summary>
	[Table(TableName = "EldenHesap", PrimaryKey = "RHRxId")]
	public class EldenHesap
	{
		public Int32 RHRxId
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RHEtiketToplam
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RHIadeToplam
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RHIskontoToplam
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RHHastaEldenOdemesi
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RHKDV8
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RHKDV18
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RHNakitOdenen
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RHPosOdenen
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RHYuvarlama
		{
			get;
			set;
		}
		
		public Nullable<Boolean> RHSilme
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Mapped to table "EldenIlaclari". RIKKAdet and RIRecetelenenAdet are not nullable, so a new
	/// instance starts them at 0 rather than null.
	/// </summary>
	[Table(TableName = "EldenIlaclari", PrimaryKey = "RIId", IdentityColumn = "RIId")]
	public class EldenIlaclari
	{
		public Int32 RIId
		{
			get;
			set;
		}
		
		public Nullable<Int32> RIRxId
		{
			get;
			set;
		}
		
		public String RIOzellik
		{
			get;
			set;
		}
		
		public Nullable<Int32> RIUrunId
		{
			get;
			set;
		}
		
		public Nullable<Int32> RIMuadilId
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RIEtiketFiyati
		{
			get;
			set;
		}
		
		public Nullable<Int32> RIAdet
		{
			get;
			set;
		}
		
		public Int32 RIKKAdet
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RIToplam
		{
			get;
			set;
		}
		
		public Nullable<Decimal> RIIskonto
		{
			get;
			set;
		}
		
		public Byte RIRecetelenenAdet
		{
			get;
			set;
		}
		
		public Nullable<Boolean> RISilme
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Adds a barkod string to the EldenIlaclari properties and declares no Table attribute of its
	/// own.
	/// </summary>
	public class EldenIlaclariEczanem : EldenIlaclari
	{
		public String barkod
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Unlike most mapped classes here, every property except EmanetSonucTarihi is non-nullable, so
	/// unset values default to 0, false or DateTime.MinValue.
	/// </summary>
	[Table(TableName = "Emanet", PrimaryKey = "EmanetId", IdentityColumn = "EmanetId")]
	public class Emanet
	{
		public Int32 EmanetId
		{
			get;
			set;
		}
		
		public Int32 EmanetMusteriId
		{
			get;
			set;
		}
		
		public Int32 EmanetYanCariId
		{
			get;
			set;
		}
		
		public Int32 EmanetUrunId
		{
			get;
			set;
		}
		
		public Int32 EmanetKKId
		{
			get;
			set;
		}
		
		public DateTime EmanetIslemTarihi
		{
			get;
			set;
		}
		
		public Nullable<DateTime> EmanetSonucTarihi
		{
			get;
			set;
		}
		
		public Byte EmanetIslemTipi
		{
			get;
			set;
		}
		
		public Int32 EmanetIslemId
		{
			get;
			set;
		}
		
		public Boolean EmanetSilme
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Emanet plus UrunAdi, with no Table attribute of its own.
	/// </summary>
	public class EmanetGosterim : Emanet
	{
		public String UrunAdi
		{
			get;
			set;
		}
		
	}
	
	/// <summary>
	/// Emanet plus AktarimMusteriId and the four strings that ToKarekod copies.
	/// </summary>
	public class EmanetAktarim : Emanet
	{
		public Int32 AktarimMusteriId
		{
			get;
			set;
		}
		
		public String GTIN
		{
			get;
			set;
		}
		
		public String SN
		{
			get;
			set;
		}
		
		public String XD
		{
			get;
			set;
		}
		
		public String BN
		{
			get;
			set;
		}
		
		/// <summary>
		/// Copies only BN, SN, GTIN and XD into a new Karekod; the Emanet values and
		/// AktarimMusteriId are not carried over. Later changes to this object do not update the
		/// returned Karekod.
		/// </summary>
		public Karekod ToKarekod()
		{
			Karekod karekod = new Karekod();
			karekod.BN = this.BN;
			karekod.SN = this.SN;
			karekod.GTIN = this.GTIN;
			karekod.XD = this.XD;
			return karekod;
		}
		
	}
	
	/// <summary>
	/// Mapped to table "FaturaGiris" with FGId as key and identity. Every property other than FGId
	/// is nullable, including all the amount fields.
	/// </summary>
	[Table(TableName = "FaturaGiris", PrimaryKey = "FGId", IdentityColumn = "FGId")]
	public class FaturaGiris
	{
		public Int32 FGId
		{
			get;
			set;
		}
		
		public Nullable<Int32> FGIlgiliTipi
		{
			get;
			set;
		}
		
		public Nullable<Int32> FGIlgiliId
		{
			get;
			set;
		}
		
		public Nullable<DateTime> FGFaturaTarihi
		{
			get;
			set;
		}
		
		public Nullable<DateTime> FGVadeTarihi
		{
			get;
			set;
		}
		
		public Nullable<Byte> FGFaturaTipi
		{
			get;
			set;
		}
		
		public String FGFaturaNo
		{
			get;
			set;
		}
		
		public Nullable<Boolean> FGStokIsleme
		{
			get;
			set;
		}
		
		public Nullable<Boolean> FGITSBildirim
		{
			get;
			set;
		}
		
		public Nullable<DateTime> FGOnayTarihi
		{
			get;
			set;
		}
		
		public Nullable<Int32> FGPersonelId
		{
			get;
			set;
		}
		
		public Nullable<Boolean> FGSilme
		{
			get;
			set;
		}
		
		public Nullable<Decimal> FGEtiketTutar
		{
			get;
			set;
		}
		
		public Nullable<Decimal> FGMFTutar
		{
			get;
			set;
		}
		
		public Nullable<Decimal> FGKurumIskontosu
		{
			get;
			set;
		}
		
		public Nullable<Decimal> FGEczaciIskontosu
		{
			get;
			set;
		}
		
		public Nullable<Decimal> FGKDVTutar
		{
			get;
			set;
		}
		
		public Nullable<Decimal> FGToplamTutar
		{
			get;
			set;
		}
		
		public Nullable<DateTime> FGIptalTarihi
		{
			get;
			set;
		}
		
		public Nullable<Boolean> FGKDVEkle
		{
			get;
			set;
		}
		
		public Nullable<Boolean> FGBFIskonto
		{
			get;
			set;
		}
		
	}
}
