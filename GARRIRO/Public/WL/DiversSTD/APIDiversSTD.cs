using System;
using System.Collections.Generic;
using System.Text;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.WL.DiversSTD;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core.Contexte;
using System.IO.IsolatedStorage;
using System.Globalization;
using GARRIRO.Interne.Core.Types;
using GARRIRO.Interne.Core;

namespace GARRIRO.Public.WL.DiversSTD
{
	/// <summary>
	/// Miscellaneous API
	/// </summary>
	public static class APIDiversSTD
	{
		/// <summary>
		/// Bit flag that callers add to the per-line byte count of BufferVersHexa to ask for
		/// big-endian word order; it is stripped before the count is used.
		/// </summary>
		private const int BIGENDIAN		= 512;
		#region URLEncode, URLDecode

		/// <summary>
		/// Converts a string to an URL-encoded string
		/// See http://msdn.microsoft.com/en-us/library/41sb0t37.aspx for more information about allowed/forbidden characters
		/// </summary>
		/// <param name="sURLToEncode">String to encode</param>
		/// <returns>The encoded string</returns>
		public static WDChaine GEN_URLEncode(string sURLToEncode)
		{
			using (new ContexteExecution.AutoNotifieFonctionWL(GARRIRO.MSG.WL.URLEncode, false))
			{
				// Null and empty input both give an empty string rather than reaching HttpUtility.
				if (string.IsNullOrEmpty(sURLToEncode))
					return new WDChaine();
				// On fait CA car HttpUtility "transforme" l'espace en + dans sa méthode Encode
				string sEncoded = System.Net.HttpUtility.UrlEncode(sURLToEncode);
				// les + doivent être transformés en %20
				sEncoded = sEncoded.Replace("+", "%20");
				return new WDChaine(sEncoded);
			}
		}

		/// <summary>
		/// Converts an URL-encoded string to a decoded one
		/// </summary>
		/// <param name="sURLToDecode">the string to decode</param>
		/// <returns>The decoded string</returns>
		public static WDChaine GEN_URLDecode(string sURLToDecode)
		{
			using (new ContexteExecution.AutoNotifieFonctionWL(GARRIRO.MSG.WL.URLDecode, false))
			{
				if (string.IsNullOrEmpty(sURLToDecode))
					return new WDChaine();
				return new WDChaine(System.Net.HttpUtility.UrlDecode(sURLToDecode));
			}
		}

		#endregion URLEncode, URLDecode

		#region Max, Min

		/// <summary>
		/// Returns the highest of several values
		/// </summary>
		/// <param name="tabParam">the values to compare</param>
		/// <returns>the highest value</returns>
		public static WDObjet GEN_Max(params WDObjet[] tabParam)
		{
			// With no arguments the result is an empty string, not null, so callers always get an
			// object back.
			if (tabParam == null || tabParam.Length == 0)
				return new WDChaine("");
			WDObjet retour = tabParam[0];
			// The loop starts at 0, so the first value is compared with itself; this is harmless
			// because a strict comparison never replaces it.
			for (int i = 0, nLen = tabParam.Length; i < nLen; i++)
			{
				// The first element is kept as given, while later winners are replaced by their
				// GetValeur result, so the returned object can be a reference or a resolved value.
				WDObjet valeur = tabParam[i].GetValeur();
				if (valeur != null && valeur.OpSup(retour))
					retour = valeur;
			}
			return retour;
		}

		/// <summary>
		/// Returns the lowest of several values
		/// </summary>
		/// <param name="tabParam">the values to compare</param>
		/// <returns>the lowest value</returns>
		public static WDObjet GEN_Min(params WDObjet[] tabParam)
		{
			// With no arguments the result is an empty string, the same as in Max.
			if (tabParam == null || tabParam.Length == 0)
				return new WDChaine("");
			WDObjet retour = tabParam[0];
			for (int i = 0, nLen = tabParam.Length; i < nLen; i++)
			{
				WDObjet valeur = tabParam[i].GetValeur();
				if (valeur != null && valeur.OpInf(retour))
					retour = valeur;
			}
			return retour;
		}

		#endregion

		#region DonneCouleur

		/// <summary>
		/// Returns a color from the default color sets.
		/// Calling DonneCouleur() without an index returns the next color of the sequence.
		/// </summary>
		/// <param name="nIndice">the 1-based color index. If 0 or negative, the next color of the sequence is returned.</param>
		/// <param name="nSerie">Color set. Use 0 for the default color set (some oranges, yellow, blue...), 1 for the contrasted color set (darker, and more intense color) or 2 for the pastel color set (suitable for filling)</param>
		/// <returns>The color</returns>
		public static WDObjet GEN_DonneCouleur(int nIndice = -1, int nSerie = 0)
		{
			using (new ContexteExecution.AutoNotifieFonctionWL(GARRIRO.MSG.WL.DonneCouleur, false))
			{
				// Zero or a negative index advances the shared automatic sequence, in the set asked.
				if (nIndice <= 0)
					return new WDEntier(ContexteDiversSTD.Instance.nGetNextCouleurSympa(nSerie));
				// The language index is 1-based, so it is converted to the 0-based index the
				// context expects before the lookup.
				return new WDEntier(ContexteDiversSTD.Instance.nGetCouleurSympa(UtilCore.s_nToIndiceC(nIndice), nSerie));
			}
		}
		#endregion DonneCouleur

		/// <summary>
		/// Returns a string representing a file size
		/// </summary>
		/// <param name="nTailleFichier">The size of the file</param>
		/// <param name="nFormatAffichage">Format that will be used to display the file size</param>
		/// <returns>The file size</returns>
		public static WDChaine GEN_TailleVersChaine(long nTailleFichier, int? nFormatAffichage = null)
		{
			decimal dTailleFichier = (decimal)nTailleFichier;
			return new WDChaine(UtilCore.sTailleVersChaine(dTailleFichier, (UtilCore.eFormatTailleFichier?)nFormatAffichage));
		}

		/// <summary>
		/// Returns a new identifier
		/// </summary>
		/// <returns>The identifier</returns>
		public static WDEntier GEN_DonneIdentifiant()
		{
			return new WDEntier(ContexteDiversSTD.Instance.nGetNextIdentifiant());
		}

		#region GEN_BufferVersHexa GEN_HexaVersBuffer

		/// <summary>
		/// Converts a buffer to a hexa string
		/// </summary>
		/// <param name="buffer">The buffer to convert</param>
		/// <param name="nNbOctetParMot">Specifies the number of bytes per word (1, 2 or 4) in the returned string</param>
		/// <param name="nNbOctetParLigne">Specifies the number of bytes per line in the returned string (leave 0 for 16). WL_BIGENDIAN can be added to change the byte ordering</param>
		/// <returns>The converted string</returns>
		public static WDChaine GEN_BufferVersHexa(WDObjet buffer, int nNbOctetParMot = 1, int nNbOctetParLigne = 16)
		{
			using (new ContexteExecution.AutoNotifieFonctionWL(GARRIRO.MSG.WL.BufferVersHexa, false))
			{
				if (nNbOctetParMot != 1 && nNbOctetParMot != 2 && nNbOctetParMot != 4)
					Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE, 2);

				var sb = new StringBuilder();

				// The high flag is read and then cleared, so the remaining value is a plain byte
				// count; for example, 16 + 512 gives big-endian with 16 bytes per line.
				bool bBigEndian = Option.bIsTrue(nNbOctetParLigne, BIGENDIAN);
				Option.SetFalse(ref nNbOctetParLigne, BIGENDIAN);
				if (nNbOctetParLigne == 0)
					nNbOctetParLigne = 16;

				// Bytes per line is rounded up to whole words; with 10 bytes per line and 4-byte
				// words, 10/4 = 2.5 rounds to 3 words, so a line break falls every 12 bytes.
				double iNbWParLigne = ((double)nNbOctetParLigne / nNbOctetParMot);
				iNbWParLigne = Math.Ceiling(iNbWParLigne);
				int iNbOctParLigne = (int)iNbWParLigne * nNbOctetParMot;

				byte[] bufOct = new byte[nNbOctetParMot];
				byte[] buf = buffer.GetDonneeBinaire();

				int i = 0;

				while (i < buf.Length)
				{
					if (i > 0)
					{
						if (i % iNbOctParLigne == 0)
							sb.Append("\r\n");
						else
							sb.Append(" ");
					}

					// When fewer bytes remain than a full word, the tail is written one byte at a
					// time, so a 5-byte buffer with 4-byte words gives one word and then one
					// single byte.
					var nBytesToCopy = nNbOctetParMot <= buf.Length - i ? nNbOctetParMot : 1;
					if (nBytesToCopy != bufOct.Length)
						bufOct = new byte[nBytesToCopy];
					Array.Copy(buf, i, bufOct, 0, nBytesToCopy);
					// Little-endian is the default, so each word is reversed to print its most
					// significant byte first.
					if (!bBigEndian)
						Array.Reverse(bufOct);

					foreach (byte b in bufOct)
					{
						sb.Append(b.ToString("X2"));
					}

					i += nBytesToCopy;
				}
				return new WDChaine(sb.ToString());
			}
		}

		/// <summary>
		/// Converts a hexa string to a buffer
		/// </summary>
		/// <param name="sChaine">The string to convert</param>
		/// <param name="nNbOctetParMot">Specifies the number of bytes per word (1, 2 or 4) in the source string</param>
		/// <returns>The converted buffer</returns>
		public static WDBuffer GEN_HexaVersBuffer(string sChaine, int nNbOctetParMot = 1)
		{
			using (new ContexteExecution.AutoNotifieFonctionWL(GARRIRO.MSG.WL.HexaVersBuffer, false))
			{
				if (nNbOctetParMot != 1 && nNbOctetParMot != 2 && nNbOctetParMot != 4)
					Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE, 2);
				// Line breaks and spaces produced by BufferVersHexa are removed so that its output
				// can be parsed back.
				sChaine = sChaine.Replace("\r\n", "");
				sChaine = sChaine.Replace(" ", "");
				if (sChaine.Length % 2 != 0)
					Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE, 1);
				var oBuffer = new WDBuffer();
				byte[] abOct = new byte[nNbOctetParMot];
				var sb = new StringBuilder();

				for (int i = 0; i < sChaine.Length; )
				{
					// A tail shorter than a full word is read one byte at a time, matching how
					// BufferVersHexa writes a partial word.
					if (sChaine.Length - i < 2 * nNbOctetParMot && abOct.Length > 1)
						abOct = new byte[1];
					for (int j = 0; j < abOct.Length; j++)
					{
						sb.Clear();
						sb.Append(sChaine[i++]);
						sb.Append(sChaine[i++]);
						if (!byte.TryParse(sb.ToString(), NumberStyles.HexNumber, null, out abOct[j]))
							Erreur.ThrowFatal(ErreurCore.PARAM_INVALIDE, 1);
					}
					// Words are always reversed, which reads text as little-endian; there is no
					// big-endian option on this side.
					Array.Reverse(abOct);
					oBuffer.Ajoute(ref abOct, abOct.Length);
				}
				return oBuffer;
			}
		}

		#endregion GEN_BufferVersHexa GEN_HexaVersBuffer

		#region GEN_SauveParametre, GEN_ChargeParametre, GEN_SupprimeParametre

		/// <summary>
		/// Slashes and backslashes in the name are mapped to dots, so "a/b" and "a\b" use the same
		/// key as "a.b".
		/// </summary>
		static private string __NormaliseNomPersistance(string Nom)
		{
			if (Nom == null)
				return null;
			char[] cSign = { '/', '\\' };
			return UtilChaine.Replace(Nom, cSign, ".");
		}

		/// <summary>
		/// Saves a value in persistent memory. <br/>
		/// Note that the value will be stored in the isolated storage by serializing its value.
		/// </summary>
		/// <param name="sNom">Identifier of the string the use to retrieve the value</param>
		/// <param name="valeur">The value to save. Can be a value of any datatype</param>
		public static void GEN_SauveParametre(string sNom, WDObjet valeur)
		{
			IsolatedStorageSettings parametre = IsolatedStorageSettings.ApplicationSettings;
			Throw.IfNull(parametre, "ApplicationSettings");

			// we prepend the type before the value, so we can rebuild the variable when retrieving the parameter
			string sValeur = string.Format("{0}§{1}", (int)valeur.GetTypeVar(), valeur.GetString());
			// Stored as "<type code>§<text>"; for example, an integer whose type code is 1 would
			// be stored as "1§42". The § separator is what Load searches for.
			parametre[__NormaliseNomPersistance(sNom)] = sValeur;
			// Saving immediately writes the value to disk so it is kept even if the application
			// ends abruptly.
			parametre.Save();
		}

		/// <summary>
		/// Retrieves a value from the persistent storage.
		/// </summary>
		/// <param name="sNom">Identifier of the value to retrieve</param>
		/// <param name="defaut">The default value to return if no value associated with <paramref name="sNom"/> is found</param>
		/// <returns>The value found. Will be <paramref name="defaut"/> if there was no value associated with that key.</returns>
		public static WDObjet GEN_ChargeParametre(string sNom, WDObjet defaut = null)
		{
			IsolatedStorageSettings parametre = IsolatedStorageSettings.ApplicationSettings;
			Throw.IfNull(parametre, "ApplicationSettings");
			string sValeur = null;

			if (!parametre.TryGetValue(__NormaliseNomPersistance(sNom), out sValeur))
				// no parameter found for this name, returns the default value
				return defaut ?? WDChaine.ChaineVide;

			// IndexOf finds the first §, so a § inside the value text itself is kept in the part
			// after the separator.
			int nIndexPar = sValeur.IndexOf("§");
			if (nIndexPar == -1)
				// malformed value, returns the default value
				return defaut ?? WDChaine.ChaineVide;

			WDObjet retour = null;
			try
			{
				// A type code that cannot be parsed or allocated falls back to the default value
				// instead of failing.
				int nType = int.Parse(sValeur.Substring(0, nIndexPar));
				retour = WDAllocateur.s_GetInstance((WDObjet.WLTYPE)nType);
			}
			catch (Exception)
			{
				return defaut ?? WDChaine.ChaineVide;
			}
			retour.SetValeur(sValeur.Substring(nIndexPar + 1));
			return retour;
		}

		/// <summary>
		/// Delete a parameter value from the persistent storage.
		/// </summary>
		/// <param name="sNom">Identifier of the parameter to remove. If omitted, all values previously saved will be removed.</param>
		/// <returns>True if there was a value associated with <paramref name="sNom"/> and it has been successfully deleted</returns>
		public static WDBooleen GEN_SupprimeParametre(string sNom = null)
		{
			IsolatedStorageSettings parametre = IsolatedStorageSettings.ApplicationSettings;
			Throw.IfNull(parametre, "ApplicationSettings");
			bool bRetour = false;
			// A null name clears every setting of the application, not only the ones written by
			// SauveParametre, and in that case the method always reports true.
			if (sNom == null)
			{
				parametre.Clear();
				bRetour = true;
			}
			else
				bRetour = parametre.Remove(__NormaliseNomPersistance(sNom));
			parametre.Save();
			return new WDBooleen(bRetour);
		}

		#endregion GEN_SauveParametre, GEN_ChargeParametre
	}
}
