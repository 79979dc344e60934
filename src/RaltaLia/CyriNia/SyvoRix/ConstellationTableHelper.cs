using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// Shows, tone by tone, the values a constellation stage holds for each tone: the tone order
	/// and bits per tone tables come from the first two parameters (as for the tone tables), the
	/// values from the four data parameters (address, bytes per value, values per tone, and the
	/// second dimension).
	/// </summary>
	public class ConstellationTableHelper : DataTableHelper
	{
		protected const int NB_TONE = 32;

		protected AdslParameter[] dataParameters;

		public ConstellationTableHelper(IIo iOController, AdslParameter[] parameters, string traductionKey, AdslParameter[] dataParameters)
			: base(iOController, parameters, traductionKey)
		{
			this.dataParameters = dataParameters;
			tableForm = new ConstellationTableForm();
			tableForm.Text = LVLanguage.GetText(traductionKey, Assembly.GetExecutingAssembly());
			tableForm.Closing += new CancelEventHandler(tableForm_Closing);
		}

		public ConstellationTableForm.EditMode DisplayMode
		{
			get { return ((ConstellationTableForm)tableForm).DisplayMode; }
			set { ((ConstellationTableForm)tableForm).DisplayMode = value; }
		}

		public override string VariableName
		{
			set { ((ConstellationTableForm)tableForm).VariableName = value; }
		}

		/// <summary>
		/// Reads the tone order, the bits per tone and the values, and shows a row per tone.
		/// </summary>
		public override void RefreshData()
		{
			uint[] toneOrder = ReadTones(BytePerValue);
			uint[] bitPerTone = ReadTones(Address);

			uint address = (uint)iO.Read(dataParameters[0]);
			uint bytePerValue = (uint)iO.Read(dataParameters[1]);
			uint dim1 = (uint)iO.Read(dataParameters[2]);
			uint dim2 = (uint)iO.Read(dataParameters[3]);
			int[] values = new int[0];
			if (dim1 > 0 && dim2 > 0 && (bytePerValue == 1 || bytePerValue == 2 || bytePerValue == 4))
			{
				values = new int[dim1 * dim2];
				uint[] data = ((IRtmController)iO).ReadMemory(address, (int)Math.Ceiling((float)(values.Length * bytePerValue) / 4));
				int perWord = (int)(4 / bytePerValue);
				for (int i = 0; i < values.Length; i++)
				{
					uint word = data[i / perWord] >> (int)(8 * bytePerValue * (i % perWord));
					values[i] = bytePerValue == 4 ? (int)word : (int)(word & ((1u << (int)(8 * bytePerValue)) - 1));
				}
			}

			// One value per tone (or dim2 of them) when the table holds a row for every tone.
			int perTone = dim1 >= NB_TONE ? (int)(values.Length / NB_TONE) : 0;
			ArrayList rows = new ArrayList();
			ConstellationTableForm form = (ConstellationTableForm)tableForm;
			for (int i = 0; i < NB_TONE; i++)
			{
				int tone = (int)toneOrder[i] % NB_TONE;
				ArrayList row = new ArrayList();
				row.Add((int)bitPerTone[tone]);
				for (int k = 0; k < perTone; k++)
				{
					row.Add(values[tone * perTone + k]);
				}
				rows.Add(row);
				form.Table.RowTitleText(i, tone.ToString());
			}
			form.StoreData(rows);
		}

		public override void Show()
		{
			if (tableForm != null)
			{
				((ConstellationTableForm)tableForm).ShowTable();
				base.Show();
			}
		}

		/// <summary>
		/// Reads a table of <see cref="NB_TONE"/> 16-bit entries, two to a word, low half first.
		/// </summary>
		private uint[] ReadTones(uint address)
		{
			uint[] words = ((IRtmController)iO).ReadMemory(address, NB_TONE / 2);
			uint[] tones = new uint[NB_TONE];
			for (int k = 0; k < words.Length && k * 2 + 1 < NB_TONE; k++)
			{
				tones[k * 2] = words[k] & 0xFFFF;
				tones[k * 2 + 1] = (words[k] >> 16) & 0xFFFF;
			}
			return tones;
		}
	}
}
