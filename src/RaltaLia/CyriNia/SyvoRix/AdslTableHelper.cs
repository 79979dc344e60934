/*
 * Reads a two-dimensional table of values from controller memory and shows it in a TableForm with
 * row and column titles. Each constructor creates the form, sets its title from the translation
 * key and hooks its Closing event; some constructors also fix its size, column width or memory
 * order. The header and row arrays are read one way throughout: an empty array gives automatic
 * titles with an empty prefix, one entry gives automatic titles using that entry as the prefix,
 * and two or more give an explicit list. RefreshData reads the memory words, unpacks floats or
 * signed 16-bit values into rows, writes the titles and hands the rows to StoreData.
 */
using System;
using System.Diagnostics;
using System.Collections;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.SyvoRix { 
	public class AdslTableHelper : DataTableHelper
	{
        #region MEMBRE DE CLASSE (AdslTableHelper) protégées

        /// <summary>
        /// This is used only when isHeaderAuto is false. Entry 0 labels the first title slot, which
        /// the automatic branch leaves blank above the row titles, so n data columns need n + 1
        /// entries.
        /// </summary>
        protected String[] headerTable;
        protected String headerAuto;
        protected bool isHeaderAuto;
        protected String[] rowTable;
        protected String rowAuto;
        protected bool isRowAuto;
        /// <summary>
        /// When true, Dimension2 becomes the row count, Dimension1 the column count, and memory is
        /// read column by column.
        /// </summary>
        protected bool inverted = false;
        #endregion

        #region CONSTRUCTEUR

        // Constructeur		
		public AdslTableHelper(
			RaltaLia.Acq.IIo iOController,
			AdslParameter[] parameters,
			string traductionKey):base(iOController, parameters, traductionKey)
		{
			// The form's title is the translation of traductionKey, looked up in this assembly.
			this.tableForm = new TableForm();
            this.tableForm.Text = RaltaLia.Localization.LVLanguage.GetText(traductionKey,System.Reflection.Assembly.GetExecutingAssembly());
			this.tableForm.Closing += new System.ComponentModel.CancelEventHandler(this.tableForm_Closing);
            this.headerAuto = "";
            this.isHeaderAuto = true;            
            this.rowAuto = "";
            this.isRowAuto = true;          
		}

        public AdslTableHelper(
            RaltaLia.Acq.IIo iOController,
            AdslParameter[] parameters,
            string traductionKey,
            String[] headers,
            String[] rows) : base(iOController, parameters, traductionKey)
        {
            this.tableForm = new TableForm();
			this.tableForm.Text =RaltaLia.Localization.LVLanguage.GetText(traductionKey,System.Reflection.Assembly.GetExecutingAssembly());
			this.tableForm.Closing += new System.ComponentModel.CancelEventHandler(this.tableForm_Closing);
            // A null headers or rows array throws at the Length check. For example, headers { "T"
            // } sets headerAuto to "T", and RefreshData then titles the columns "", "T0", "T1",
            // and so on.
            if (headers.Length < 1)
            {
                this.headerAuto = "";
                this.isHeaderAuto = true;
            }
            else if (headers.Length == 1)
            {
                this.headerAuto = headers[0];
                this.isHeaderAuto = true;
            }
            else
            {
                this.headerTable = headers;
            }

            if (rows.Length < 1)
            {
                this.rowAuto = "";
                this.isRowAuto = true;
            }
            else if (rows.Length == 1)
            {
                this.rowAuto = rows[0];
                this.isRowAuto = true;
            }
            else
            {
                // The array is kept by reference. RefreshData labels rows 0 to rows.Length - 1
                // whatever the row count is.
                this.rowTable = rows;
            }
        }

        /// <summary>
        /// This constructor and those after it also turn off AutoResizeOnShow along with setting an
        /// explicit width and height.
        /// </summary>
        public AdslTableHelper(
			RaltaLia.Acq.IIo iOController,
			AdslParameter[] parameters,
			string traductionKey,
			int width,
			int height):base(iOController, parameters, traductionKey)
		{
			this.tableForm = new TableForm();
			this.tableForm.Text = RaltaLia.Localization.LVLanguage.GetText(traductionKey,System.Reflection.Assembly.GetExecutingAssembly());
			this.tableForm.Width = width;
			this.tableForm.Height = height;
			((TableForm)this.tableForm).AutoResizeOnShow = false;
			this.tableForm.Closing += new System.ComponentModel.CancelEventHandler(this.tableForm_Closing);
            this.headerAuto = "";
            this.isHeaderAuto = true;
            this.rowAuto = "";
            this.isRowAuto = true;
		}

        public AdslTableHelper(
            RaltaLia.Acq.IIo iOController,
            AdslParameter[] parameters,
            string traductionKey,
            String[] headers,
            String[] rows,
            int width,
            int height) : base(iOController, parameters, traductionKey)
        {
            this.tableForm = new TableForm();
			this.tableForm.Text = RaltaLia.Localization.LVLanguage.GetText(traductionKey,System.Reflection.Assembly.GetExecutingAssembly());
			this.tableForm.Width = width;
			this.tableForm.Height = height;
            ((TableForm)this.tableForm).AutoResizeOnShow = false;
			this.tableForm.Closing += new System.ComponentModel.CancelEventHandler(this.tableForm_Closing);  

            if (headers.Length < 1)
            {
                this.headerAuto = "";
                this.isHeaderAuto = true;
            }
            else if (headers.Length == 1)
            {
                this.headerAuto = headers[0];
                this.isHeaderAuto = true;
            }
            else
            {
                this.headerTable = headers;
            }

            if (rows.Length < 1)
            {
                this.rowAuto = "";
                this.isRowAuto = true;
            }
            else if (rows.Length == 1)
            {
                this.rowAuto = rows[0];
                this.isRowAuto = true;
            }
            else
            {
                this.rowTable = rows;
            }
        }

        /// <summary>
        /// This constructor also sets the form's ColumnWidth before sizing it.
        /// </summary>
        public AdslTableHelper(
            RaltaLia.Acq.IIo iOController,
            AdslParameter[] parameters,
            string traductionKey,
            String[] headers,
            String[] rows,
            int width,
            int height,
            int columnWidth) : base(iOController, parameters, traductionKey)
        {
            this.tableForm = new TableForm();
			this.tableForm.Text = RaltaLia.Localization.LVLanguage.GetText(traductionKey,System.Reflection.Assembly.GetExecutingAssembly());
            ((TableForm)this.tableForm).ColumnWidth = columnWidth;
            this.tableForm.Width = width;
			this.tableForm.Height = height;
            ((TableForm)this.tableForm).AutoResizeOnShow = false;
			this.tableForm.Closing += new System.ComponentModel.CancelEventHandler(this.tableForm_Closing);  

            if (headers.Length < 1)
            {
                this.headerAuto = "";
                this.isHeaderAuto = true;
            }
            else if (headers.Length == 1)
            {
                this.headerAuto = headers[0];
                this.isHeaderAuto = true;
            }
            else
            {
                this.headerTable = headers;
            }

            if (rows.Length < 1)
            {
                this.rowAuto = "";
                this.isRowAuto = true;
            }
            else if (rows.Length == 1)
            {
                this.rowAuto = rows[0];
                this.isRowAuto = true;
            }
            else
            {
                this.rowTable = rows;
            }
        }
        
        
        /// <summary>
        /// invert is stored first and changes only how RefreshData maps memory onto rows and
        /// columns.
        /// </summary>
        public AdslTableHelper(
            RaltaLia.Acq.IIo iOController,
            AdslParameter[] parameters,
            string traductionKey,
            String[] headers,
            String[] rows,
            int width,
            int height,
            bool invert) : base(iOController, parameters, traductionKey)
        {
            this.inverted = invert;
            this.tableForm = new TableForm();
			this.tableForm.Text = RaltaLia.Localization.LVLanguage.GetText(traductionKey,System.Reflection.Assembly.GetExecutingAssembly());
			this.tableForm.Width = width;
			this.tableForm.Height = height;
            ((TableForm)this.tableForm).AutoResizeOnShow = false;
			this.tableForm.Closing += new System.ComponentModel.CancelEventHandler(this.tableForm_Closing);

            if (headers.Length < 1)
            {
                this.headerAuto = "";
                this.isHeaderAuto = true;
            }
            else if (headers.Length == 1)
            {
                this.headerAuto = headers[0];
                this.isHeaderAuto = true;
            }
            else
            {
                this.headerTable = headers;
            }

            if (rows.Length < 1)
            {
                this.rowAuto = "";
                this.isRowAuto = true;
            }
            else if (rows.Length == 1)
            {
                this.rowAuto = rows[0];
                this.isRowAuto = true;
            }
            else
            {
                this.rowTable = rows;
            }
        }
        #endregion

        #region FONCTIONS MEMBRES (AstTablHelper), publiques et protégées

        /// <summary>
        /// The name is only forwarded to the form.
        /// </summary>
        public override String VariableName
        {
            set
            {
                ((TableForm)this.tableForm).VariableName = value;
            }
        }
		
		/// <summary>
		/// Rebuilds the form's contents from a fresh memory read each time it is called.
		/// </summary>
		public override void RefreshData()
		{
			uint[] data;
            // Only 4 (float) and 2 (signed 16-bit) are decoded.
            uint bytePerValue = this.BytePerValue;
            // The table's byte offset in the word that holds its first value.
            uint offset = this.Address % 0x04;
            int idx = 0;
            int inv = 0;
            uint row, column;
            // When inverted, the displayed rows follow the second dimension.
            if (this.inverted)
            {
                row = this.Dimension2;
                column = this.Dimension1;
            }
            else
            {
                row = this.Dimension1;
                column = this.Dimension2;
            }


            // If either dimension is zero, nothing is read and the form keeps its old contents.
            if ((row > 0) && (column > 0))
            {
                // The read starts at the word that holds the first value and its length is counted
                // in 32-bit words, rounded up. For example, 3 rows by 5 columns of 2-byte values
                // is 30 bytes, and 30 / 4 = 7.5 rounds up to 8 words (9 from an address that is
                // not divisible by 4).
                data = ((IRtmController)this.iO).ReadMemory(
                    this.Address - offset,
                    (int)Math.Ceiling((float)(offset + row * column * bytePerValue) / 4));
                
                // This holds one ArrayList per row, each holding that row's column values in
                // order.
                ArrayList arrayData = new ArrayList();
                for (int i = 0; i < row; i++)
                {
                    //Get the ArrayList and add into the ArrayList
                    idx = arrayData.Add(new ArrayList());
                    for (int j = 0; j < column; j++)
                    {
                        //Change the way reading data via ReadMemory
                        if (bytePerValue == 4)
                        {
                            unsafe
                            {
                                // Each 4-byte value fills a whole word and its bits are
                                // reinterpreted as an IEEE float. The index is the value's
                                // position in row-major order, or column-major order when
                                // inverted.
                                int intValue = (int)data[this.inverted ? j * row + i : i * column + j];
                                float floatValue = *(float*)&intValue;
                                ((ArrayList)arrayData[idx]).Add(floatValue);
                            }
                        }
                        else if (bytePerValue == 2)
                        {
                            if (this.inverted)
                            {
                                // Two 16-bit values share each word, so the word index is the
                                // value's byte offset from the first word, divided by 4. When
                                // inverted, memory is laid out column by column, giving a value
                                // index of j * row + i.
                                inv = (int)((offset + bytePerValue * (j * row + i)) / 4);
                                // A value whose byte address is divisible by 4 is taken from the
                                // word's low half, otherwise from its high half, and the cast to
                                // short sign-extends it. For example, with Address 0x102 the
                                // offset is 2: value 0 is in word 0 at address 0x102, so it takes
                                // the high half, and value 1 is in word 1 at address 0x104, so it
                                // takes the low half.
                                if ((this.Address + (bytePerValue * (j * row + i))) % 0x04 == 0)//low
                                {
                                    ((ArrayList)arrayData[idx]).Add((int)(short)(data[inv] & 0xffff));
                                }
                                else
                                {
                                    ((ArrayList)arrayData[idx]).Add((int)(short)((data[inv] >> 16) & 0xffff));
                                }
                            }
                            else
                            {
                                // This is the row-major case: value index i * column + j, then the
                                // same word and half selection.
                                inv = (int)((offset + bytePerValue * (i * column + j)) / 4);
                                if ((this.Address + (bytePerValue * (i * column + j))) % 0x04 == 0)//low
                                {
                                    ((ArrayList)arrayData[idx]).Add((int)(short)(data[inv] & 0xffff));
                                }
                                else
                                {
                                    ((ArrayList)arrayData[idx]).Add((int)(short)((data[inv] >> 16) & 0xffff));
                                }
                            }
                            
                        }
                        else
                        {
                            // For other widths a trace line is written and no value is added,
                            // which leaves the rows empty.
                            Trace.WriteLine("ADSL : Erreur de lecture de donnés");
                        }
                    }
                }
                //Set the row header to array (for each row write its value)
                if (this.isRowAuto)
                {
                    ((TableForm)this.tableForm).Table.RowTitleTextAuto(this.rowAuto, arrayData.Count);
                }
                else
                {
                    // Explicit row titles are applied by index from the stored array.
                    for (int i = 0; i < this.rowTable.Length; i++)
                    {
                        ((TableForm)this.tableForm).Table.RowTitleText(i, this.rowTable[i]);
                    }
                }

                // The number of automatic column titles comes from the first row's value count.
                // That count is zero when the width is unsupported, which leaves only the blank
                // title.
                if (this.isHeaderAuto)
                {
                    // Set the first colums the header has no title
                    ((TableForm)this.tableForm).Table.HeaderTitleText(0, "");
                    // Add header from second colums
                    for (int i = 1; i < ((ArrayList)arrayData[0]).Count + 1; i++)
                    {
                        ((TableForm)this.tableForm).Table.HeaderTitleText(i, this.headerAuto + ((i - 1).ToString()));
                    }
                }
                else
                {
                    // Explicit headers are written from slot 0, after which the rows are stored in
                    // the form's grid.
                    for(int i = 0; i < this.headerTable.Length; i++)
                    {
                        ((TableForm)this.tableForm).Table.HeaderTitleText(i, this.headerTable[i]);
                    }
                }
                //Store in the datagrid
                ((TableForm)this.tableForm).StoreData(arrayData);
            }           
        }

		/// <summary>
		/// Nothing happens without a form. Otherwise the table is shown before the base display
		/// logic runs.
		/// </summary>
		public override void Show()
		{
			if(this.tableForm != null)
			{
				((TableForm)this.tableForm).ShowTable();
				base.Show();
			}
		}

        /// <summary>
        /// Writing is left entirely to the base class.
        /// </summary>
        protected override void WriteData()
        {
            base.WriteData();            
        }
        #endregion
	}
}
