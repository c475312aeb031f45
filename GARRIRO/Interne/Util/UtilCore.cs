using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Windows;
using System.Windows.Controls;
using GARRIRO.Interne.Core;

using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using Microsoft.Phone.Controls;

namespace GARRIRO.Interne.Util
{
	/// <summary>Classe d'utilitaires génériques</summary>	
	/// <GenererDoc></GenererDoc>
	/// <Icon>/Images/DPIEdition.ico</Icon>
	/// <Internal></Internal>
	/// <Categorie>Utilitaires</Categorie>
	/// <Synthese>Outils internes internes a Windev</Synthese>
	/// <Description>Tout pleins</Description>
	/// <SeeAlso></SeeAlso>
	/// <Remarque></Remarque>
	/// <Exemple>Aucun</Exemple>
	/// <NoNamespace></NoNamespace>
	/// <NoExemple></NoExemple>
	/// <noinclude></noinclude>
	/// <NotIDL></NotIDL>
	public static class UtilCore
	{
		/// <summary>Retourne le numéro de version majeure du système</summary>
		/// <returns>Version majeure du système</returns>
		public static int s_nGetOSVersionMajor()
		{
			// Only the part before the first dot is parsed, so a version string of "8.0.10211.0"
			// gives 8.
			string sVersion = Environment.OSVersion.Version.ToString();
			int nVersionMajeure = int.Parse(sVersion.Split(new char[] { '.' })[0]);
			return nVersionMajeure;
		}

		/// <summary>Conversion entre le nouvel indice et l'ancien indice (-1, au lieu de 0 pour le premier indice)</summary>
		/// <param name="nIndiceWL">Indice à convertir</param>
		/// <returns>L'indice convertit en C#</returns>
		/// <Return>L'indice convertit en C#</Return>
		/// <Title>nToIndiceC</Title>
		/// <Description>
		/// <DescParagraph>
		/// Cette méthode permet la conversion depuis un indice WL (à partir de 1) en un indice C# (à partir de 0).
		/// </DescParagraph>
		/// </Description>
		/// <Example>
		/// </Example>
		/// <SeeAlso>Indice à partir de 0 - Liste des éléments non maîtrisés - Fonctions disponibles sur les indices - Fonction - Champ - Indices</SeeAlso>
		public static int s_nToIndiceC(int nIndiceWL)
		{
			// The assert runs only in debug builds; in release an index of 0 silently returns -1.
			Debug.Assert(1 <= nIndiceWL);
			return nIndiceWL - 1;
		}

		/// <summary>Conversion entre le nouvel indice et l'ancien indice (+1, au lieu de 0 pour le premier indice)</summary>
		/// <param name="nIndiceC">Indice (C#) à convertir</param>
		/// <returns>L'indice converti en valeur WL</returns>
		/// <Return>L'indice convertit en WL</Return>
		/// <Title>nToIndiceWL</Title>
		/// <Description>
		/// <DescParagraph>
		/// Cette méthode permet la conversion depuis un indice C# (à partir de 0) en un indice WL (à partir de 1).
		/// </DescParagraph>
		/// </Description>
		/// <Example>
		/// </Example>
		/// <SeeAlso>Indice à partir de 0 - Liste des éléments non maîtrisés - Fonctions disponibles sur les indices - Fonction - Champ - Indices</SeeAlso>
		public static int s_nToIndiceWL(int nIndiceC)
		{
			// Debug-only check; in release a negative C# index still gets 1 added, so -1 becomes
			// 0.
			Debug.Assert(nIndiceC >= 0);
			return nIndiceC + 1;
		}

		/// <summary>Indique si le numéro d'indice à partir de 1 (WinDev) existe</summary>
		/// <param name="nIndiceWL">indice à vérifier</param>
		/// <param name="nMaxCount">Nombre max de l'indiçage</param>
		/// <returns>true si l'indice est valide</returns>
		/// <Return>true si l'indice est valide</Return>
		/// <Title>bIndiceWLValide</Title>
		/// <Description>
		/// <DescParagraph>
		/// Retourne <i>true</i> si l'élement existe.
		/// </DescParagraph>
		/// <DescParagraph>
		/// Pour les indices à partir de 0, il suffit d'utiliser l'opérateur <i>0 >= nIndice && nIndice &lt; nMaxCount</i>.
		/// </DescParagraph>
		/// </Description>
		/// <SeeAlso>Indice à partir de 0</SeeAlso>
		#region WL 18.1
		public static bool s_bIndiceWLValide(int nIndiceWL, int nMaxCount)
		{
			// Valid one-based range is 1 to nMaxCount inclusive; with nMaxCount of 0 every index
			// is rejected.
			return nIndiceWL >= 1 && nIndiceWL <= nMaxCount;
		}
		#endregion

		/// <summary>Indique si l'appel de méthode est fait dans le thread UI ou pas</summary>
		public static bool bDansThreadUI()
		{
			// True only when called on the thread owning the deployment dispatcher, which is the
			// UI thread.
			return Deployment.Current.Dispatcher.CheckAccess();
		}
		/// <summary>Vérifier l'appel d'une méthode synchrone si le thread est le même que le thread UI
		/// S'il est le même lève une exception fatale</summary>
		[Conditional("DEBUG")]
		[DebuggerNonUserCode]
		public static void ThrowMethodeDansThreadUI(string nomFonction)
		{
			// Compiled only in DEBUG builds because of the Conditional attribute, so release
			// builds never make this check.
			if (bDansThreadUI()) {
				Erreur.ThrowFatal(ErreurCore.METHODESYNCHONE_DANS_UITHREAD, nomFonction);
			}
		}

		/// <summary>Lève une exception si l'exécution se fait dans le thread d'interface</summary>
		/// <param name="sNomFonction">Nom de la fonction (utilisé pour l'éretour dans l'exception)</param>
		[DebuggerHidden]
		public static void ThrowMethodeDansThreadSecondaire(string sNomFonction)
		{
			// Unlike the method above, this check runs in every build configuration.
			if (!bDansThreadUI()) {
				Erreur.ThrowFatal(ErreurCore.METHODE_DANS_THREADSECONDAIRE, sNomFonction);
			}
		}

		/// <summary>Donne le focus a un champ ou mettre le focus sur le champ courant</summary>
		/// <param name="champ">Le champ ou donner le focus, null pour l'actif</param>
		public static void s_DonneFocus(WDObjet champ)
		{
			ContexteExecution ctxExec;
			if (champ == null) {
				// With no field given, the focus goes to the current field of the execution
				// context, and nothing happens when there is none.
				ctxExec = ContexteManager.Current.GetContexte(TypeContexte.CTX_EXEC) as ContexteExecution;
				IWDChamp champActif = ctxExec.ChampEnCours;
				if (champActif != null) {
					champActif.Focus();
				}
				return;
			}
			// Objects that cannot be seen as a UI element are ignored without error.
			IWDElementIHM element = champ.ToIWDElementIHM();
			if (element == null) {
				return;
			}
			element.Focus();
		}

		/// <summary>Indique si deux tableaux sont égaux</summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="a1">Premier tableau à comparer</param>
		/// <param name="a2">Second tableau à comparer</param>
		/// <returns>True si les deux sont égaux</returns>
		public static bool ArraysEqual<T>(T[] a1, T[] a2)
		{
			// Covers both arrays null and the same instance, so two nulls compare equal.
			if (ReferenceEquals(a1, a2))
				return true;
			if (a1 == null || a2 == null)
				return false;
			if (a1.Length != a2.Length)
				return false;
			// The default comparer handles null elements and uses IEquatable<T> when T implements
			// it.
			EqualityComparer<T> comparer = EqualityComparer<T>.Default;
			for (int i = 0; i < a1.Length; i++) {
				if (!comparer.Equals(a1[i], a2[i])) return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Type de format de fichier avec lequel on souhaite convertir un poids en octet
		/// </summary>
		public enum eFormatTailleFichier
		{
			/// <summary>
			/// Conversion en Octet
			/// </summary>
			nTailleO = 1,
			/// <summary>
			/// Conversion en Kilo Octet
			/// </summary>
			nTailleKo = 2,
			/// <summary>
			/// Conversion en Mega Octet
			/// </summary>
			nTailleMo = 3,
			/// <summary>
			/// Conversion en Giga Octet
			/// </summary>
			nTailleGo = 4,
			/// <summary>
			/// Conversion en Téra Octet
			/// </summary>
			nTailleTo = 5
		}
		
		/// <summary>
		/// Conversions en octets
		/// </summary>
		private const UInt64 KILOOCTET = 1024;
		/// <summary>
		/// 1024 squared.
		/// </summary>
		private const UInt64 MEGAOCTET = 1048576;
		/// <summary>
		/// 1024 cubed.
		/// </summary>
		private const UInt64 GIGAOCTET = 1073741824;
		/// <summary>
		/// 1024 to the fourth power.
		/// </summary>
		private const UInt64 TERAOCTET = 1099511627776;
		
		/// <summary>
		/// Convertit un decimal en un formatage pour fichier
		/// </summary>
		/// <param name="dValeur">valeur à convertir</param>
		/// <param name="nTypeTaille">Type de format à appliquer - extrait du valeur brute si non défini</param>
		/// <returns>Valeur sous forme chaine</returns>
		public static string sTailleVersChaine(decimal dValeur, eFormatTailleFichier? nTypeTaille = null)
		{
			// Without an explicit unit, the largest unit giving at least 1 is chosen, so 1536
			// bytes becomes 1.50 in kilobytes.
			if (!nTypeTaille.HasValue)
				nTypeTaille = __eCalculeFormatAdapte(dValeur);

			UInt64 nConversionOctet = 0;
			string typeTaille = "";
			
			switch (nTypeTaille) {
					case eFormatTailleFichier.nTailleO:
						nConversionOctet = 1;
						// The singular label is used for 0 and 1 bytes, the plural only above 1.
						typeTaille = dValeur > 1 ? GARRIRO.MSG.Core.IDS_OCTETS : GARRIRO.MSG.Core.IDS_OCTET;
						break;
					case eFormatTailleFichier.nTailleKo:
						nConversionOctet = KILOOCTET;
						typeTaille = GARRIRO.MSG.Core.IDS_KILOOCTET;
						break;
					case eFormatTailleFichier.nTailleMo:
						nConversionOctet = MEGAOCTET;
						typeTaille = GARRIRO.MSG.Core.IDS_MEGAOCTET;
						break;
					case eFormatTailleFichier.nTailleGo:
						nConversionOctet = GIGAOCTET;
						typeTaille = GARRIRO.MSG.Core.IDS_GIGAOCTET;
						break;
					case eFormatTailleFichier.nTailleTo:
						nConversionOctet = TERAOCTET;
						typeTaille = GARRIRO.MSG.Core.IDS_TERAOCTET;
						break;
			}
						
			// An undefined enum value leaves the divisor at 0 and this division throws
			// DivideByZeroException.
			decimal dResultat = dValeur / nConversionOctet;
			// Bytes are printed without forced decimals, and every other unit always with two, so
			// 1048576 bytes gives 1.00 with the megabyte label.
			return string.Format("{0} {1}", Math.Round(dResultat, 2).ToString(nTypeTaille == eFormatTailleFichier.nTailleO ? "":"F2"), typeTaille);
		}
		
		/// <summary>
		/// Déduit le format de fichier à appliquer en fonction d'une valeur en octet
		/// </summary>
		/// <param name="dValeur">Valeur à analyser</param>
		/// <returns>Format déduit</returns>
		private static eFormatTailleFichier __eCalculeFormatAdapte(decimal dValeur)
		{
			// Units are tested from largest to smallest so the first whole quotient other than
			// zero wins; negative sizes are matched by magnitude.
			decimal nRestant = dValeur / TERAOCTET;
			if (Decimal.Truncate(nRestant) != 0)
				return eFormatTailleFichier.nTailleTo;
			nRestant = dValeur / GIGAOCTET;
			if (Decimal.Truncate(nRestant) != 0)
				return eFormatTailleFichier.nTailleGo;
			nRestant = dValeur / MEGAOCTET;
			if (Decimal.Truncate(nRestant) != 0)
				return eFormatTailleFichier.nTailleMo;
			nRestant = dValeur / KILOOCTET;
			if (Decimal.Truncate(nRestant) != 0)
				return eFormatTailleFichier.nTailleKo;
			
			return eFormatTailleFichier.nTailleO;
		}
		
		/// <summary>
		/// Permet d'ajouter tous les éléments d'un tableau à une liste
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="collection">Liste qui reçois l'élément du tableau</param>
		/// <param name="array">Tableau qui fournit les éléments à copier</param>
		/// <param name="nOffset">Index de départ dans le tableau</param>
		/// <param name="nCount">Nombre d'élément</param>
		public static void AddArray<T>(this List<T> collection, T[] array, int nOffset = 0, int nCount = -1)
		{
			// Fast path for the whole array; any other offset or count goes through a segment.
			if (nOffset == 0 && nCount == -1) {
				collection.AddRange(array);
				return;
			}
			
			// A count of -1 means everything from nOffset to the end of the array; ArraySegment
			// throws when offset plus count goes past the end.
			var segment = new ArraySegmentEnumerable<T>(array, nOffset, nCount != -1 ? nCount : array.Length - nOffset);
			collection.AddRange(segment);
		}
		
		/// <summary>
		/// Recherche les éléments d'un tableau dans un autre tableau et renvoi l'index ou il est trouvé
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="array">Tableau dans laquelle il recherche</param>
		/// <param name="recherche">Tableau de valeur recherché</param>
		/// <returns>Index ou il est trouvé, -1 sinon</returns>
		public static int IndexOf<T>(this T[] array, T[] recherche)
		{
			// An empty pattern is reported as not found instead of matching at 0.
			if (recherche.Length == 0)
				return -1;
			
			int index = Array.IndexOf<T>(array, recherche[0]);
			if (index == -1)
				return index;
			if (recherche.Length == 1)
				return index;
			
			// Each candidate start comes from a match on the first element; candidates too close
			// to the end are skipped before the segment is built, because ArraySegment would throw
			// there.
			while ((index + recherche.Length > array.Length || !new ArraySegmentEnumerable<T>(array, index, recherche.Length).Equals(new ArraySegmentEnumerable<T>(recherche))) && index != -1) {
				index = Array.IndexOf<T>(array, recherche[0], index+1);
				if (index == -1)
					return index;
			}
			
			return index;
		}

		/// <summary>
		/// Recherche les éléments d'un tableau dans un autre tableau (du bas vers le haut) et renvoi l'index ou il est trouvé
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="array">Tableau dans laquelle il recherche</param>
		/// <param name="recherche">Tableau de valeur recherché</param>
		/// <returns>Index ou il est trouvé, -1 sinon</returns>
		public static int LastIndexOf<T>(this T[] array, T[] recherche)
		{
			if (recherche.Length == 0)
				return -1;
			
			int index = Array.LastIndexOf<T>(array, recherche[0]);
			if (index == -1)
				return index;
			if (recherche.Length == 1)
				return index;
			
			while ((index + recherche.Length > array.Length || !new ArraySegmentEnumerable<T>(array, index, recherche.Length).Equals(new ArraySegmentEnumerable<T>(recherche))) && index != -1) {
				// At index 0 there is nowhere left to search backward, and LastIndexOf with a
				// start of -1 would throw.
				if (index == 0) {
					return -1;
				}

				// The backward search starts one position before the rejected candidate.
				index = Array.LastIndexOf<T>(array, recherche[0], index-1);
				if (index == -1)
					return index;
			}
			
			return index;
		}
	}
}
