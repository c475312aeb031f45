using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace GARRIRO.Public.Core.Types
{
	/// <BUFFER>
	///		<NAME>BUFFER</NAME>
	///		<NAME lang="en">BUFFER</NAME>
	///		<DESCRIPTION>Le type BUFFER permet de manipuler des objets binaires, c'est-à-dire des objets comportant des valeurs non alphanumériques. Un objet de type BUFFER peut notamment contenir une image, un son ou un extrait de fichier exécutable</DESCRIPTION>
	///		<DESCRIPTION lang="en">BUFFER type objects are used to manipulate binary objects, that is objects containing non-alphanumeric values. A BUFFER type object can for example contain an image, a sound or a file executable excerpt</DESCRIPTION>
	///	</BUFFER>
	public class WDBuffer : WDTypeSimple
	{
		//Instance

		private byte[] m_donneeBinaire;

		/// <CONSTRUCTEUR>
		///		<ANNOTATION>Constructeur</ANNOTATION>
		///		<ANNOTATION lang="en">Constructor</ANNOTATION>
		/// </CONSTRUCTEUR>
		public WDBuffer()
		{
			m_donneeBinaire = new byte[0];
		}

		public WDBuffer(string sBuffer)
		{
			m_donneeBinaire = new byte[0];
			SetValeur(sBuffer);
		}

		public WDBuffer(byte[] donneesBinaires)
		{
			// The array is stored without copying, so the caller and the buffer share it.
			m_donneeBinaire = donneesBinaires;
		}

		public WDBuffer(WDObjet obj)
		{
			m_donneeBinaire = new byte[0];
			SetValeur(obj);
		}

		public WDBuffer(Stream stream)
		{
			m_donneeBinaire = new byte[0];
			SetValeur(stream);
		}


		public override WDObjet Valeur
		{
			set
			{
				m_donneeBinaire = (value.GetValeur()).GetDonneeBinaire();
			}
		}

		public void SetValeur(byte[] bytes)
		{
			// Stored without copying, as in the constructor.
			m_donneeBinaire = bytes;
		}

		public override void SetValeur(string sChaine)
		{
			m_donneeBinaire = WDConvertisseur.s_ChaineVersByteArray(sChaine);
		}

		public new void SetValeur(Stream flux)
		{
			// A null stream empties the buffer rather than failing.
			if (flux == null)
				RazVariable();
			else
			{
				LectureFlux lectureFlux = new LectureFlux(flux);
				lectureFlux.LitTout(this);
			}
		}

		public byte[] GetBytes()
		{
			return m_donneeBinaire;
		}

		public override void RazVariable()
		{
			m_donneeBinaire = new byte[0];
		}

		public override WDObjet Clone()
		{
			// Overridden so the clone has its own array; MemberwiseClone would share it.
			return new WDBuffer(m_donneeBinaire.Clone() as byte[]);
		}

		public override void Release()
		{
			// After Release the array is null, so most members throw until a new value is set.
			m_donneeBinaire = null;
		}

		public override string GetNomType()
		{
			return MSG.Core.IDS_WLT_BIN;
		}

		public override WLTYPE GetTypeVar()
		{
			return WLTYPE.WLT_BIN;
		}

		public override string GetString()
		{
			return WDConvertisseur.s_ByteArrayVersChaine(m_donneeBinaire);
		}

		public override byte[] GetDonneeBinaire()
		{
			return m_donneeBinaire;
		}





		// Méthodes statiques

		/// <METHODE>
		///		<ANNOTATION>Compare deux Buffer fournis sous forme de byte[]</ANNOTATION>
		///		<ANNOTATION lang="en">Compare two Buffers passed as byte[]</ANNOTATION>
		///		<PARAM_ENTREE>
		///			<NOM>Valeur1</NOM>
		///			<NOM lang="en">Value1</NOM>
		///			<DESCRIPTION>Première valeur à comparer</DESCRIPTION>
		///			<DESCRIPTION lang="en">First value to compare</DESCRIPTION>
		///		</PARAM_ENTREE>
		///		<PARAM_ENTREE>
		///			<NOM>Valeur2</NOM>
		///			<NOM lang="en">Value2</NOM>
		///			<DESCRIPTION>Deuxième valeur à comparer</DESCRIPTION>
		///			<DESCRIPTION lang="en">Second value to compare</DESCRIPTION>
		///		</PARAM_ENTREE>
		///		<PARAM_SORTIE>
		///			<NOM>?</NOM>
		///			<NOM lang="en">?</NOM>
		///			<DESCRIPTION>0 si Valeur1 = Valeur2 ; -1 si Valeur1 < Valeur2 ; 1 si Valeur1 > Valeur2</DESCRIPTION>
		///			<DESCRIPTION lang="en">0 if Value1 = Value2; -1 if Value1 < Value2; 1 if Value1 > Value2</DESCRIPTION>
		///		</PARAM_SORTIE>
		///		<EXEMPLE>
		///			<CODE>
		///				<LIGNE>//La cellule Arg0 est un octet de valeur 0x5b :</LIGNE>
		///				<LIGNE lang="en">{TECHNICAL}//The Arg0 cell contains a byte with value 0x5b:{END}</LIGNE>
		///				<LIGNE>//La cellule Arg1 est un octet de valeur 0x7b :</LIGNE>
		///				<LIGNE lang="en">{TECHNICAL}//The Arg1 cell contains a byte with value 0x7b:{END}</LIGNE>
		///				<LIGNE></LIGNE>
		///				<LIGNE>//M vaut 1, Arg0 < Arg1 :</LIGNE>
		///				<LIGNE lang="en">{TECHNICAL}//M equals 1, Arg0 < Arg1:{END}</LIGNE>
		///				<LIGNE>nComparBuffer = BUFFER.Compare(Arg0, Arg1)</LIGNE>
		///			</CODE>
		///		</EXEMPLE>
		///	</METHODE>
		public static int s_nCompare(byte[] Valeur1, byte[] Valeur2)
		{
			// The comparison is lexicographic over unsigned bytes. When one buffer is a prefix of
			// the other, the longer one is greater. For example, {1,2} against {1,2,0} gives -1.
			// Both arguments must be non-null.
			int nTailleV1 = Valeur1.Length;
			int nTailleV2 = Valeur2.Length;
			int nTailleCommune = nTailleV1 < nTailleV2 ? nTailleV1 : nTailleV2;
			if (nTailleCommune > 0)
			{
				for (int i = 0; i < nTailleCommune; i++)
				{
					int nResult = Valeur1[i].CompareTo(Valeur2[i]);
					if (nResult != 0)
					{
						// The sign comes from byte.CompareTo, which returns the byte difference,
						// so callers should test only whether the result is below zero, zero, or
						// above zero.
						return nResult;
					}
				}
			}
			if (nTailleCommune < nTailleV1)
				return 1;
			if (nTailleCommune < nTailleV2)
				return -1;
			return 0;
		}

		/// <METHODE>
		///		<ANNOTATION>Compare deux Buffer fournis sous forme de byte[]</ANNOTATION>
		///		<ANNOTATION lang="en">Compare two Buffers passed as byte[]</ANNOTATION>
		///		<PARAM_ENTREE>
		///			<NOM>Arg0</NOM>
		///			<NOM lang="en">Arg0</NOM>
		///			<DESCRIPTION>Première valeur à comparer</DESCRIPTION>
		///			<DESCRIPTION lang="en">First value to compare</DESCRIPTION>
		///		</PARAM_ENTREE>
		///		<PARAM_ENTREE>
		///			<NOM>Arg1</NOM>
		///			<NOM lang="en">Arg1</NOM>
		///			<DESCRIPTION>Deuxième valeur à comparer</DESCRIPTION>
		///			<DESCRIPTION lang="en">Second value to compare</DESCRIPTION>
		///		</PARAM_ENTREE>
		///		<PARAM_SORTIE>
		///			<NOM>?</NOM>
		///			<NOM lang="en">?</NOM>
		///			<DESCRIPTION>TRUE si la première valeur commence par la deuxième</DESCRIPTION>
		///			<DESCRIPTION lang="en">TRUE if the first value begins with the second one</DESCRIPTION>
		///		</PARAM_SORTIE>
		///		<EXEMPLE>
		///			<CODE>
		///				<LIGNE>//La cellule Arg0 est un {EXTERNAL=Buffer}Buffer{END} de valeur "a0"</LIGNE>
		///				<LIGNE lang="en">{TECHNICAL}//The Arg0 cell contains a {EXTERNAL=Buffer object}Buffer{END} with value "a0"{END}</LIGNE>
		///				<LIGNE>//La cellule Arg1 est un {EXTERNAL=Buffer}Buffer{END} de valeur "a"</LIGNE>
		///				<LIGNE lang="en">{TECHNICAL}//The Arg1 cell contains a {EXTERNAL=Buffer object}Buffer{END} with value "a"{END}</LIGNE>
		///				<LIGNE></LIGNE>
		///				<LIGNE>//B vaut VRAI, "a0" commence par "a" :</LIGNE>
		///				<LIGNE lang="en">{TECHNICAL}//B equals TRUE, "a0" begins with "a":{END}</LIGNE>
		///				<LIGNE>B = CommenceParBuffer(Arg0, Arg1)</LIGNE>
		///			</CODE>
		///		</EXEMPLE>
		///	</METHODE>
		public static bool s_bCommencePar(byte[] Valeur1, byte[] Valeur2)
		{
			int nTailleV1 = Valeur1.Length;
			int nTailleV2 = Valeur2.Length;
			// An empty second buffer always matches.
			if (nTailleV1 < nTailleV2)
				return false;
			for (int i = 0; i < nTailleV2; i++)
			{
				int nResult = Valeur1[i].CompareTo(Valeur2[i]);
				if (nResult != 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <SYNTAXE>
		///		<ACTION>Ajoute à partir de la fin du buffer la donnée indiquée</ACTION>
		///		<ACTION lang="en">Adds the indicated datum starting at the end of the buffer</ACTION>
		///	</SYNTAXE>
		///	<PARAMETRES>
		///		<ENTREE>
		///			<NOM>donnees</NOM>
		///			<NOM lang="en">datum</NOM>
		///			<DESCRIPTION>Donnée à ajouter</DESCRIPTION>
		///			<DESCRIPTION lang="en">Datum to add</DESCRIPTION>
		///		</ENTREE>
		///		<ENTREE>
		///			<NOM>nTaille</NOM>
		///			<NOM lang="en">nSize</NOM>
		///			<DESCRIPTION>Taille de la donnée</DESCRIPTION>
		///			<DESCRIPTION lang="en">Size of the datum</DESCRIPTION>
		///		</ENTREE>
		///	</PARAMETRES>
		public void Ajoute(ref byte[] donnees, int nTaille)
		{
			int nTailleAvant = m_donneeBinaire.Length;
			// nTaille bytes are appended from the start of donnees; nTaille must not exceed
			// donnees.Length.
			System.Array.Resize<byte>(ref m_donneeBinaire, nTailleAvant + nTaille);
			System.Array.Copy(donnees, 0, m_donneeBinaire, nTailleAvant, nTaille);
		}
		
		protected override void _vSerialise(Queue<object> file)
		{
			base._vSerialise(file);
			file.Enqueue(m_donneeBinaire);
		}

		protected override void _vDeserialise(Queue<object> file)
		{
			base._vDeserialise(file);
			m_donneeBinaire = (byte[])file.Dequeue();
		}
	}
}
