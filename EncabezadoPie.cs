/*
 * Draws a repeating header and footer on every page of an iTextSharp PDF by reacting to the
 * writer's page events. OnOpenDocument prepares the shared font, the direct content layer and a
 * small blank template. OnStartPage writes an optional title and a two-cell header table, and
 * OnEndPage writes the fiscal notice, both RFC lines and "Página N de ", placing the template
 * after that text. OnCloseDocument fills the template with the final page count, so every earlier
 * page shows the total without knowing it in advance.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;

namespace PribeZa
{
	/// <summary>
	/// The writer must register an instance as its page event before the document opens, and the
	/// properties must be set before the pages they should appear on.
	/// </summary>
	public class EncabezadoPie : PdfPageEventHelper
	{
		private DateTime PrintTime = DateTime.Now;

		private PdfContentByte cb;

		/// <summary>
		/// One template object is shared by every page, so writing into it once at close changes
		/// the total on all of them.
		/// </summary>
		private PdfTemplate template;

		private BaseFont bf = null;

		private string _Folio;
		public string Folio
		{
			get
			{
				return this._Folio;
			}
			set
			{
				this._Folio = value;
			}
		}

		private string _Emisor;
		public string Emisor
		{
			get
			{
				return this._Emisor;
			}
			set
			{
				this._Emisor = value;
			}
		}

		private string _Receptor;
		public string Receptor
		{
			get
			{
				return this._Receptor;
			}
			set
			{
				this._Receptor = value;
			}
		}

		/// <summary>
		/// Defaults to empty so that no title line is drawn unless a caller sets one.
		/// </summary>
		private string _Title = string.Empty;
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				this._Title = value;
			}
		}

		private string _HeaderLeft;
		public string HeaderLeft
		{
			get
			{
				return this._HeaderLeft;
			}
			set
			{
				this._HeaderLeft = value;
			}
		}

		private string _HeaderRight;
		public string HeaderRight
		{
			get
			{
				return this._HeaderRight;
			}
			set
			{
				this._HeaderRight = value;
			}
		}

		private Font _HeaderFont;
		public Font HeaderFont
		{
			get
			{
				return this._HeaderFont;
			}
			set
			{
				this._HeaderFont = value;
			}
		}

		private Font _FooterFont;
		public Font FooterFont
		{
			get
			{
				return this._FooterFont;
			}
			set
			{
				this._FooterFont = value;
			}
		}

		/// <summary>
		/// OnStartPage, OnEndPage and OnCloseDocument all draw through cb, bf and template, so this
		/// must run first.
		/// </summary>
		public override void OnOpenDocument(PdfWriter writer, Document document)
		{

			try
			{
				this.PrintTime = DateTime.Now;
				// The font is Helvetica with Cp1252 encoding and is not embedded; the same 6-point
				// use of it is measured later to place the page total.
				this.bf = BaseFont.CreateFont("Helvetica", "Cp1252", false);
				this.cb = writer.DirectContent;
				// A 50-by-50 point blank area that is stamped on each page now and written into
				// only when the document closes.
				this.template = this.cb.CreateTemplate(50f, 50f);
			}
			catch
			{
			}
		}

		public override void OnStartPage(PdfWriter writer, Document document)
		{
			base.OnStartPage(writer, document);
			Rectangle pageSize = document.PageSize;
			if (this.Title != string.Empty)
			{
				this.cb.BeginText();
				this.cb.SetFontAndSize(this.bf, 15f);
				this.cb.SetTextMatrix(pageSize.GetLeft(40f), pageSize.GetTop(40f));
				this.cb.ShowText(this.Title);
				this.cb.EndText();
			}
			// Concatenation treats null as empty, so the table is skipped only when both sides are
			// null or empty.
			if (this.HeaderLeft + this.HeaderRight != string.Empty)
			{
				PdfPTable pdfPTable = new PdfPTable(2);
				pdfPTable.DefaultCell.VerticalAlignment = 5;
				// This leaves 40-point margins on each side, for example a 612-point page gives a
				// 532-point table.
				pdfPTable.TotalWidth = pageSize.Width - 80f;
				pdfPTable.SetWidthPercentage(new float[]
				{
					45f,
					45f
				}, pageSize);
				PdfPCell pdfPCell = new PdfPCell(new Phrase(8f, this.HeaderLeft, this.HeaderFont));
				pdfPCell.Padding = 5f;
				pdfPCell.PaddingBottom = 8f;
				pdfPCell.BorderWidthRight = 0f;
				pdfPTable.AddCell(pdfPCell);
				PdfPCell pdfPCell2 = new PdfPCell(new Phrase(8f, this.HeaderRight, this.HeaderFont));
				pdfPCell2.HorizontalAlignment = 2;
				pdfPCell2.Padding = 5f;
				pdfPCell2.PaddingBottom = 8f;
				pdfPCell2.BorderWidthLeft = 0f;
				pdfPTable.AddCell(pdfPCell2);
				this.cb.SetRgbColorFill(0, 0, 0);
				// The table hangs down from 50 points below the top, under the title baseline at
				// 40.
				pdfPTable.WriteSelectedRows(0, -1, pageSize.GetLeft(40f), pageSize.GetTop(50f), this.cb);
			}
		}

		public override void OnEndPage(PdfWriter writer, Document document)
		{
			string text = "ESTE DOCUMENTO ES UNA REPRESENTACIÓN IMPRESA DE UN COMPROBANTE FISCAL DIGITAL A TRAVÉS DE INTERNET (CFDI)   [Folio: " + this.Folio + "]";
			base.OnEndPage(writer, document);
			Rectangle pageSize = document.PageSize;
			this.cb.BeginText();
			this.cb.SetFontAndSize(this.bf, 6f);
			this.cb.ShowTextAligned(0, text, pageSize.GetLeft(40f), pageSize.GetBottom(40f), 0f);
			this.cb.EndText();
			this.cb.BeginText();
			this.cb.SetFontAndSize(this.bf, 6f);
			this.cb.ShowTextAligned(0, "R.F.C. Emisor: " + this.Emisor, pageSize.GetLeft(40f), pageSize.GetBottom(30f), 0f);
			this.cb.EndText();
			this.cb.BeginText();
			this.cb.SetFontAndSize(this.bf, 6f);
			this.cb.ShowTextAligned(0, "R.F.C. Receptor: " + this.Receptor, pageSize.GetRight(117f), pageSize.GetBottom(30f), 0f);
			this.cb.EndText();
			int pageNumber = writer.PageNumber;
			string text2 = "Página " + pageNumber.ToString() + " de ";
			// Width of the "Página N de " text, used so the template lands right after it.
			float widthPoint = this.bf.GetWidthPoint(text2, 6f);
			// The grey fill stays active. OnStartPage sets black again only before the header
			// table.
			this.cb.SetRgbColorFill(100, 100, 100);
			this.cb.BeginText();
			this.cb.SetFontAndSize(this.bf, 6f);
			this.cb.SetTextMatrix(pageSize.GetRight(60f), pageSize.GetBottom(40f));
			this.cb.ShowText(text2);
			this.cb.EndText();
			this.cb.AddTemplate(this.template, pageSize.GetRight(60f) + widthPoint, pageSize.GetBottom(40f));
		}

		public override void OnCloseDocument(PdfWriter writer, Document document)
		{
			base.OnCloseDocument(writer, document);
			this.template.BeginText();
			this.template.SetFontAndSize(this.bf, 6f);
			this.template.SetTextMatrix(0f, 0f);
			// At close the writer's counter is one past the last page, so three pages give 4 and
			// "3" is written, making page 2 read "Página 2 de 3".
			this.template.ShowText("" + (writer.PageNumber - 1));
			this.template.EndText();
		}

	}
}
