using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.SyvoRix
{

	/// <summary>
	/// Classe utilitaire servant a envoyer des donnees vers Astra.
	/// </summary>
	public class AdslByteTableHelper: DataTableHelper
	{
		/// <summary>
		/// This is raised with the file's byte count before any memory write, so listeners see the
		/// size first.
		/// </summary>
		public event OpeningFile OpeningFile;


		/// <summary>
		/// Creer un nouvel helper. Par defaut, permet d'envoyer vers Astra
		/// des nombres de 32 bits et invoquer la WriteData si des donnees sont
		/// a envoyer.
		/// </summary>
		/// <param name="iOController">Le controlleur IO.</param>
		/// <param name="parameters">Les parametres ADSL.</param>
		/// <param name="traductionKey">La translation key.</param>
		public AdslByteTableHelper( IIo iOController, AdslParameter[] parameters, string traductionKey) :
			base( iOController, parameters, traductionKey)
		{
			// Every constructor builds the same form and hooks the same handlers. Only the
			// read-only flag, the size and the display mode differ between them.
			this.tableForm = new ByteTableForm();
			( (ByteTableForm)this.tableForm).WriteData += new EventHandler( OnWriteData);
			( (ByteTableForm)this.tableForm).OpenFile += new EventHandler( OnOpenFile);
			( (ByteTableForm)this.tableForm).DataReadOnly = true;
			this.tableForm.Text = LVLanguage.GetText( traductionKey, Assembly.GetExecutingAssembly());
			// This hook is attached after the form is configured, so closing behaves the same
			// whatever the options.
			this.tableForm.Closing += new CancelEventHandler( this.tableForm_Closing);			
		}

		/// <summary>
		/// Construit un nouveau helper en permettant de specifier si la table dont les parametres passes en parametres
		/// est en lecture seulement ou non.
		/// </summary>
		/// <param name="iOController">Le controlleur IO.</param>
		/// <param name="parameters">Les parametres ADSL.</param>
		/// <param name="traductionKey">La translation key.</param>
		/// <param name="width">Largeur du formulaire.</param>
		/// <param name="height">Hauteur du formulaire.</param>
		/// <param name="isReadOnly">Si le contenu est en ecriture ou non.</param>
		public AdslByteTableHelper( IIo iOController, AdslParameter[] parameters, string traductionKey, int width, int height, bool isReadOnly) :
			base( iOController, parameters, traductionKey)
		{
			this.tableForm = new ByteTableForm();
			( (ByteTableForm)this.tableForm).WriteData += new EventHandler( OnWriteData);
			( (ByteTableForm)this.tableForm).OpenFile += new EventHandler( OnOpenFile);
			( (ByteTableForm)this.tableForm).DataReadOnly = isReadOnly;
			this.tableForm.Text = LVLanguage.GetText( traductionKey, Assembly.GetExecutingAssembly());
			this.tableForm.Width = width;
			this.tableForm.Height = height;
			this.tableForm.Closing += new CancelEventHandler( this.tableForm_Closing);			
		}


		/// <summary>
		/// With no read-only flag given, this overload always makes the table read-only.
		/// </summary>
		public AdslByteTableHelper( IIo iOController, AdslParameter[] parameters, string traductionKey, int width, int height) :
			base( iOController, parameters, traductionKey)
		{
			this.tableForm = new ByteTableForm();
			(	(ByteTableForm)this.tableForm).WriteData += new EventHandler( OnWriteData);
				(	(ByteTableForm)this.tableForm).OpenFile += new EventHandler( OnOpenFile);
			(	(ByteTableForm)this.tableForm).DataReadOnly = true;
			this.tableForm.Text = LVLanguage.GetText( traductionKey, Assembly.GetExecutingAssembly());
			this.tableForm.Width = width;
			this.tableForm.Height = height;
			this.tableForm.Closing += new CancelEventHandler( this.tableForm_Closing);			
		}

		/// <summary>
		/// Construit un nouveau helper en permettant de specifier si les parametres passes en parametres sont des 
		/// donnees de type Word ( 16 bits).
		/// </summary>
		/// <param name="iOController">Le controlleur IO.</param>
		/// <param name="parameters">Les parametres ADSL.</param>
		/// <param name="traductionKey">La translation key.</param>
		/// <param name="isWordData">Si c'est des donnees Word ou non.</param>
		public AdslByteTableHelper( IIo iOController, AdslParameter[] parameters, string traductionKey, bool isWordData) :
			base( iOController, parameters, traductionKey)
		{
			this.tableForm = new ByteTableForm();
			( (ByteTableForm)this.tableForm).WriteData += new EventHandler( OnWriteData);
			( (ByteTableForm)this.tableForm).OpenFile += new EventHandler( OnOpenFile);
			( (ByteTableForm)this.tableForm).DataReadOnly = true;
			this.tableForm.Text = LVLanguage.GetText( traductionKey, Assembly.GetExecutingAssembly());
			this.tableForm.Closing += new CancelEventHandler( this.tableForm_Closing);

			// The display mode only changes how values are shown. Reads and writes use
			// BytePerValue from the parameters.
			if ( isWordData)
			{
				( (ByteTableForm)this.tableForm).DisplayByte = ByteTableForm.ByteMode.WORD;
			}
			else
			{
				( (ByteTableForm)this.tableForm).DisplayByte = ByteTableForm.ByteMode.BYTE;
			}
		}


		/// <summary>
		/// Construit un nouveau helper en permettant de specifier si les parametres passes en parametres sont des 
		/// donnees de type Word ( 16 bits).
		/// </summary>
		/// <param name="iOController">Le controlleur IO.</param>
		/// <param name="parameters">Les parametres ADSL.</param>
		/// <param name="traductionKey">La translation key.</param>
		/// <param name="isWordData">Si c'est des donnees Word ou non.</param>
		public AdslByteTableHelper( IIo iOController, AdslParameter[] parameters, string traductionKey, bool isWordData, int width, int height) :
			base( iOController, parameters, traductionKey)
		{
			this.tableForm = new ByteTableForm();
			( (ByteTableForm)this.tableForm).WriteData += new EventHandler( OnWriteData);
			( (ByteTableForm)this.tableForm).OpenFile += new EventHandler( OnOpenFile);
			( (ByteTableForm)this.tableForm).DataReadOnly = true;
			this.tableForm.Text = LVLanguage.GetText( traductionKey, Assembly.GetExecutingAssembly());
			this.tableForm.Width = width;
			this.tableForm.Height = height;
			this.tableForm.Closing += new CancelEventHandler( this.tableForm_Closing);

			if ( isWordData)
			{
				( (ByteTableForm)this.tableForm).DisplayByte = ByteTableForm.ByteMode.WORD;
			}
			else
			{
				( (ByteTableForm)this.tableForm).DisplayByte = ByteTableForm.ByteMode.BYTE;
			}
		}

		/// <summary>
		/// Construit un nouveau helper en realisant tous les choix possible en Set et Get.
		/// </summary>
		/// <param name="iOController">Le controlleur IO.</param>
		/// <param name="parameters">Les parametres ADSL.</param>
		/// <param name="traductionKey">La translation key.</param>
		/// <param name="isWordData">Si c'est des donnees Word ou non.</param>
		/// <param name="width">Largeur du formulaire.</param>
		/// <param name="height">Hauteur du formulaire.</param>
		/// <param name="isReadOnly">Si le contenu est en ecriture ou non.</param>
		public AdslByteTableHelper( IIo iOController, AdslParameter[] parameters, string traductionKey, bool isWordData, int width, int height, bool isReadOnly) :
			base( iOController, parameters, traductionKey)
		{
			this.tableForm = new ByteTableForm();
			( (ByteTableForm)this.tableForm).WriteData += new EventHandler( OnWriteData);
			( (ByteTableForm)this.tableForm).OpenFile += new EventHandler( OnOpenFile);
			( (ByteTableForm)this.tableForm).DataReadOnly = isReadOnly;
			this.tableForm.Text = LVLanguage.GetText( traductionKey, Assembly.GetExecutingAssembly());
			this.tableForm.Width = width;
			this.tableForm.Height = height;
			this.tableForm.Closing += new CancelEventHandler( this.tableForm_Closing);

			if ( isWordData)
			{
				( (ByteTableForm)this.tableForm).DisplayByte = ByteTableForm.ByteMode.WORD;
			}
			else
			{
				( (ByteTableForm)this.tableForm).DisplayByte = ByteTableForm.ByteMode.BYTE;
			}
		}

		/// <summary>
		/// Permet de set le nom de la variable.
		/// </summary>
		public override string VariableName
		{
			// There is no getter; the name is pushed straight to the form.
			set
			{
				( (ByteTableForm)this.tableForm).VariableName = value;
			}
		}


		/// <summary>
		/// Permet de rafraichir les donnees a partir de la memoire du DSP.
		/// </summary>
		public override void RefreshData()
		{			
			// Memory is read as 32-bit words. Each word is split into 1, 2 or 4 table values
			// depending on BytePerValue.
			uint[] dataRead;

			int[] dataWrite;
			uint dim1 = this.Dimension1;
			uint dim2 = this.Dimension2;
			uint bytePerValue = this.BytePerValue;


			// Nothing is read when either dimension is zero. Only one-dimensional tables (dim2 ==
			// 1) are shown.
			if( dim1 > 0 && dim2 > 0)
			{
				// The number of words read is rounded up so a partial last word is still read. For
				// example, 10 values of 1 byte are 10 / 4 = 2.5, which becomes 3 words.
				dataRead = ( (IRtmController) iO).ReadMemory( (uint)this.Address, (int)Math.Ceiling( (float) ( dim1 * dim2 * bytePerValue)/4));

				if ( dim2 == 1) 
				{
					dataWrite = new int[dim1];

			
		
					// Values are unpacked low byte first. The last word may hold more values than
					// the table has, so each index is checked against dim1 and the excess is
					// dropped.
					for ( int i = 0; i < dataRead.Length; i++)
					{
						if (bytePerValue == 1)
						{
							if ( i*4 < dataWrite.Length) dataWrite[i*4] = (int)dataRead[i] & 0xFF;
							if ( i*4+1 < dataWrite.Length) dataWrite[i*4 + 1] = (int)((dataRead[i] & 0xFF00) >> 8);
							if ( i*4+2 < dataWrite.Length) dataWrite[i*4 + 2] = (int)((dataRead[i] & 0xFF0000) >> 16);
							if ( i*4+3 < dataWrite.Length) dataWrite[i*4 + 3] = (int)((dataRead[i] & 0xFF000000) >> 24);
						}
						else if (bytePerValue == 2)
						{
							if ( i*2 < dataWrite.Length) dataWrite[i*2] = (int)dataRead[i] & 0xFFFF;
							if ( i*2+1 < dataWrite.Length) dataWrite[i*2 + 1] = (int)((dataRead[i] & 0xFFFF0000) >> 16);
						}
						else if (bytePerValue == 4)
						{
							if ( i < dataWrite.Length) dataWrite[i] = (int)dataRead[i];
						}
						else
						{
							// Any size other than 1, 2 or 4 leaves the matching entries at zero.
							Trace.WriteLine("ADSL : Erreur de lecture de donnés");
						}
					}		
					//Update byte content in table.
					( (ByteTableForm)this.tableForm).StoreData( dataWrite);
				}		
			}
		}

		/// <summary>
		/// Affiche la table.
		/// </summary>
		public override void Show()
		{
			// The table is filled before base.Show, so the form never appears with stale contents.
			if( this.tableForm != null) 
			{		
				( (ByteTableForm)this.tableForm).ShowTable();

				base.Show();
			}
		}

		/// <summary>
		/// Ecrit les donnees en memoire..
		/// </summary>
		protected override void WriteData()
		{
			int[] dataWrite, mirrorArray;
			ArrayList arrayWrite = new ArrayList();
			uint dim1 = this.Dimension1;
			uint dim2 = this.Dimension2;
			uint bytePerValue = this.BytePerValue;
			int byteSize = 0;
			int byteSizeValueLength =0;
			int unaligned = 0;
				
			// Only one-dimensional tables are written; otherwise nothing is sent.
			if(dim2 == 1) 
			{
				//Get array with user entry.
				mirrorArray = ( (ByteTableForm)this.tableForm).Table.UserEntryData;

				//Realign data. Data array passed must be aligned on 4 byte values.
				unaligned = (int) (mirrorArray.Length%(4/bytePerValue));
				// The user entries are padded with zeros to a whole number of 32-bit words. For
				// example, 10 byte values give 4 / 1 = 4 per word, 10 % 4 = 2 left over, so 2
				// zeros are added to make 12.
				int alignPad = (int) (4/bytePerValue - unaligned);

				if( unaligned != 0)
				{
					dataWrite = new int[mirrorArray.Length + alignPad];
					mirrorArray.CopyTo( dataWrite, 0);
					// The new array already holds zeros, so this loop only makes the padding
					// explicit.
					for( int i = dataWrite.Length - alignPad; i < dataWrite.Length; i++)
					{
						dataWrite[i] = 0;
					}
				}
				else
				{
					dataWrite = new int[mirrorArray.Length];
					mirrorArray.CopyTo( dataWrite, 0);
				}

                
				//Convert all bytes to 32 bits data.
				if ( dataWrite.Length <= dim1) byteSize = (int) Math.Ceiling( (float)( dataWrite.Length * ( (float)bytePerValue/4) ));
				else byteSize = (int) Math.Ceiling( (float)( dim1 * ( (float)bytePerValue/4) ));
		
				//Calculer le nombre d'array de Uint requis pour ecrire les donnees.
				byteSizeValueLength = byteSize;
				// The data is split into blocks of at most 250 words. For example, 600 words
				// become blocks of 250, 250 and 100.
				while( byteSizeValueLength > 0)
				{
					if( byteSizeValueLength > 250)
					{
						
						arrayWrite.Add( new uint[250]);
						byteSizeValueLength -= 250;
					}
					else
					{
						arrayWrite.Add( new uint[byteSizeValueLength]);
						// This sets the count to zero, which ends the loop.
						byteSizeValueLength = byteSizeValueLength - byteSizeValueLength;
					}
				}

				//Remplissage des array avec les donnees. 
				for( int i = 0; i < byteSize; i++)
				{
					// Values are packed low byte first, the same order RefreshData unpacks them.
					// The masks keep a value larger than its slot from spilling into its
					// neighbours.
					if (bytePerValue == 1)
					{
						( (uint[])arrayWrite[i/250])[i%250] =  
							(uint) ((( dataWrite[i*4+3] << 24 )& unchecked((int) 0xFF000000)) 
							+ (( dataWrite[i*4+2] << 16 )& 0xFF0000)
							+ (( dataWrite[i*4+1] << 8 )& 0xFF00)
							+ ( dataWrite[i*4] & 0xFF));
	
					}
					else if (bytePerValue == 2)
					{
						( (uint[])arrayWrite[i/250])[i%250] =  
							(uint) ((( dataWrite[i*2+1] << 16 ) & unchecked((int)0xFFFF0000)) + ( dataWrite[i*2] & unchecked((int)0xFFFF)));
						
					}
					else if (bytePerValue == 4)
					{
						(( (uint[])arrayWrite[i/250])[i%250]) = (uint) dataWrite[i];
					}
					else
					{
						// For any other size, the words of that block stay zero.
						Trace.WriteLine("ADSL : Erreur de lecture de donnés");
					}
				}

				//Ecriture des arrays dans l'algorithme IO.
				for( int i = 0; i < arrayWrite.Count; i++)
				{
					( (IRtmController) iO).WriteMemory( (uint) ( this.Address + ( i)*1000), (uint[])arrayWrite[i]);
				}

				//Invoke of write data.
				base.WriteData();

			}

		}
		
		/// <summary>
		/// Gere l'evenement sur l'invokation d'ecriture en memoire.
		/// </summary>
		/// <param name="sender">Le sender.</param>
		/// <param name="e">Les args.</param>
		private void OnWriteData( object sender, EventArgs e)
		{
			// This is called from the form's write request.
			this.WriteData();
		}

		/// <summary>
		/// Gere l'evenement sur l'ouverture de fichier.
		/// </summary>
		/// <param name="sender">Le sender.</param>
		/// <param name="e">Les args.</param>
		private void OnOpenFile( object sender, EventArgs e)
		{
			
			//On recupere les donnees.
			byte[] backup = ( (ByteTableForm) this.tableForm).OpenedData;
			// Listeners hear the file size before anything is written to memory.
			if(this.OpeningFile != null)
			{
				this.OpeningFile( this, new OpeningFileEventArgs( backup.Length));
			}
			// The whole table length dim1 is written, not just the file length. Words past the end
			// of the file are written as zero.
			ArrayList arrayWrite = new ArrayList();
			uint dim1 = this.Dimension1;
			uint dim2 = this.Dimension2;
			uint bytePerValue = this.BytePerValue;

			//On calcu les donnees a serialiser.
			if( dim1 > 0 && dim2 > 0 && dim2 == 1)
			{
				// This is the word count for the full table, rounded up. For example, dim1 = 6
				// with 2-byte values gives 6 × 0.5 = 3 words.
				int byteSize = (int) Math.Ceiling( (float)( dim1 * dim2 * ( (float)bytePerValue/4) ));
				uint data;

				//On calcul les array requis pour serialiser les donnees.
				int arrayByteSize = byteSize;
				// The data is cut into 250-word blocks, following the same rule as WriteData.
				while( arrayByteSize > 0)
				{
					if( arrayByteSize > 250)
					{
						
						arrayWrite.Add( new uint[250]);
						arrayByteSize -= 250;
					}
					else
					{
						arrayWrite.Add( new uint[arrayByteSize]);
						arrayByteSize = arrayByteSize - arrayByteSize;
					}
				}

				//Remplissage des arrays de donnees. Les donnees sont des uint. Si on pad des
				//donnees byte ou word a 32, on conserve la wordness au reset.
					
							 
				for( int i = 0; i < byteSize; i++)
				{
					// Parts of a word with no file byte behind them stay zero, so a short file
					// clears the rest of the table.
					data = 0;
					// Each file byte becomes one table value at the same index as in RefreshData,
					// so the width used is the table's, not two or four file bytes per value.
					if (bytePerValue == 1)
					{
						if ( i*4 < backup.Length) data = (uint) (backup[i*4] & 0xFF);
						if ( i*4+1 < backup.Length) data += ( (uint) ((backup[i*4 + 1] << 8) & 0xFF00));
						if ( i*4+2 < backup.Length) data += ( (uint) ((backup[i*4 + 2] << 16) & 0xFF0000));
						if ( i*4+3 < backup.Length) data += ( (uint) ((backup[i*4 + 3] << 24) & unchecked((int) 0xFF000000)));
					}
					else if (bytePerValue == 2)
					{
						if ( i*2 < backup.Length) data = (uint) (backup[i*2] & 0xFFFF);
						if ( i*2+1 < backup.Length) data += ( (uint) ((backup[i*2 + 1] << 16) & unchecked((int) 0xFFFF0000)));
					}
					else if (bytePerValue == 4)
					{
						if ( i < backup.Length) data = (uint) (backup[i]);
					}
					else
					{
						Trace.WriteLine("ADSL : Erreur de lecture de donnés");
					}

					((uint[])arrayWrite[i/250])[i%250] =  data;
				}

				//Ecriture en memoire.
				for( int i = 0; i < arrayWrite.Count; i++)
				{
					( (IRtmController) iO).WriteMemory( (uint)this.Address + (uint) ( i*1000), (uint[])arrayWrite[i]);
				}

				//Invoke of write data.
				base.WriteData();
				

			}
			//affichage avec le traitement necessaire
			this.RefreshData();
		}
	}
}
