using System;
using System.Reflection;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;

namespace GARRIRO.Interne.Util.UtilPOO
	{
	////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Utilitaire sur la programmation objet
	/// </summary>
	////////////////////////////////////////////////////////////////////////////
	public class UtilPOO
		{
		private const String PREFIXE_GEN = "GWD";
		private const String PREFIXE_GEN_CLASSE = PREFIXE_GEN + "C";			// Préfixe des classes générées (Ex : GWDC3_Fenetre)
		private const String PREFIXE_GEN_PROCEDURE = "fWD_";		// Préfixe des procédures générées (Ex : fWD_MaProc)

		////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Obtient tous les membres sous forme de FieldInfo
		/// </summary>
		/// <param name="classe">La classe</param>
		/// <param name="bHeritage">L'héritage</param>
		/// <param name="bMembreStatique">Les membres statiques</param>
		/// <returns>Les membres</returns>
		////////////////////////////////////////////////////////////////////////////
		public static System.Reflection.FieldInfo[] s_GetAllFields(System.Type classe, bool bHeritage, bool bMembreStatique)
			{
			BindingFlags eFlag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
			if (bMembreStatique)
				{
				eFlag |= BindingFlags.Static;
				}

			if (!bHeritage)
				{
				// Without inheritance, only fields declared on this type are returned; inherited
				// private fields are never returned by GetFields in either case.
				eFlag |= BindingFlags.DeclaredOnly;
				}
			FieldInfo[] fields = classe.GetFields(eFlag);
			return fields;
			}

		////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Obtient une paire Nom/Valeur sous forme de FieldInfo
		/// </summary>
		/// <param name="type">Type de la paire Nom/Valeur</param>
		/// <param name="strNomMembre">Nom du membre </param>
		/// <returns>Le champ (FieldInfo) obtenu ou null s'il n'existe pas</returns>
		////////////////////////////////////////////////////////////////////////////
		public static FieldInfo s_GetField(Type type, String strNomMembre)
			{
			// Static fields are not searched, and inherited private fields are not found.
			BindingFlags eFlag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
			return type.GetField(strNomMembre, eFlag);
			}

		////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Obtient le constructeur de la classe d'un élément de tableau
		/// </summary>
		/// <param name="classe">Classe des éléments du tableau</param>
		/// <param name="bDynamique">true si tableau est dynamique</param>
		/// <returns>Le constructeur obtenu</returns>
		////////////////////////////////////////////////////////////////////////////
		public static ConstructorInfo s_GetConstructeurClasseTableau(System.Type classe, bool bDynamique)
			{
			try
				{
				if (bDynamique)
					{
					// Un tableau dynamique peut avoir plusieurs dimensions donc une classe avec plusieurs constructeurs
					return s_GetPremierConstructeur(classe);
					}
				else
					{
					return s_GetConstructeurSansParametre(classe);
					}
				}
			catch (Exception)
				{
				// Any exception from either lookup is reported as the same array-element
				// constructor error.
				Erreur.ThrowFatal(ErreurCore.CONSTR_CLASS_IN_TAB);
				return null;
				}
			}

		////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Obtient le 1er constructeur déclaré pour une classe
		/// </summary>
		/// <param name="classe">La classe</param>
		/// <returns>Le 1er constructeur déclaré pour une classe</returns>
		////////////////////////////////////////////////////////////////////////////
		public static ConstructorInfo s_GetPremierConstructeur(System.Type classe)
			{
			if (classe == null)
				{
				Erreur.ThrowFatal(ErreurCore.POO_CLASSE_INCONNUE, String.Empty);
				return null;
				}

			// Non-public constructors are included. The order GetConstructors returns is not
			// guaranteed by the standard library, so "first" is whichever comes first in that
			// array.
			ConstructorInfo[] constructeurs = classe.GetConstructors(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (constructeurs.Length > 0)
				{
				ConstructorInfo constructeurRetenu = constructeurs[0];
				return constructeurRetenu;
				}
			else
				{
				Erreur.ThrowFatal(ErreurCore.CONSTR_CLASS_IN_TAB);
				return null;
				}
			}

		////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Obtient le constructeur sans paramètre d'une classe
		/// </summary>
		/// <param name="classe">La classe</param>
		/// <returns>Le constructeur sans paramètre d'une classe</returns>
		////////////////////////////////////////////////////////////////////////////
		public static ConstructorInfo s_GetConstructeurSansParametre(System.Type classe)
			{
			if (classe == null)
				{
				Erreur.ThrowFatal(ErreurCore.POO_CLASSE_INCONNUE, String.Empty);
				return null;
				}

			ConstructorInfo[] constructeurs = classe.GetConstructors(BindingFlags.Instance | BindingFlags.Public);
			foreach (ConstructorInfo constructeur in constructeurs)
				{
				// Le constructeur sans paramètre doit être seul (sauf le premier p.ex. si le 1er est int = Taille du tableau)
				if (constructeur.GetParameters().Length == 0 || constructeur.GetParameters()[0].IsOptional)
					{
					return constructeur;
					}
				}
			// Unlike the other lookups, no error is raised here; null means no suitable
			// constructor, and the caller must check for it.
			return null;
			}

		////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Obtient une classe générée (cast assuré d'erreur)
		/// </summary>
		/// <param name="sNomClasse">Le nom de la classe</param>
		/// <returns>La classe (Type) obtenue ou null en cas d'erreur</returns>
		////////////////////////////////////////////////////////////////////////////
		public static Type s_GetClasseGeneree(String sNomClasse)
			{
			try
				{
				// Type.GetType searches the calling assembly and mscorlib only unless the name is
				// assembly-qualified; an unknown name gives null rather than an exception.
				return System.Type.GetType(sNomClasse);
				}
			catch (Exception)
				{
				return null;
				}
			}

		////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Appelle une méthode d'un objet.
		/// </summary>
		/// <param name="objet">Objet val (pas référence)</param>
		/// <param name="sNomMethode">Le nom de la méthode</param>
		/// <param name="lstParam">La liste des paramètres de cette méthode</param>
		/// <returns>La valeur de retour de la méthode</returns>
		////////////////////////////////////////////////////////////////////////
		public static WDObjet s_AppelerMethode(WDObjet objet, string sNomMethode, WDObjet[] lstParam)
			{
			// An empty or null method name falls through to the final null return without raising
			// any error; callers must handle a null result.
			if (sNomMethode != null && !"".Equals(sNomMethode))
				{
				System.Type[] lstType = null;
				if (lstParam != null)
					{
					lstType = new System.Type[lstParam.Length];
					for (int i=0; i<lstType.Length; i++)
						{
						lstType[i] = typeof(WDObjet);
						}
					}

				try
					{
					// Every argument is typed as WDObjet, so only methods whose parameters are all
					// declared WDObjet are found. A null lstParam passes a null type array to
					// GetMethod, which the standard library rejects, so that case lands in the
					// catch below.
					MethodInfo methode = objet.GetType().GetMethod(sNomMethode, lstType);
					if (methode == null)
						{
						// Names in the message have their generated prefixes removed so the user
						// sees the names as written in the application.
						Erreur.ThrowFatal(ErreurCore.METHODE_INCONNUE, s_GetNomMethodeSansPrefixe(sNomMethode), s_GetNomClasseSansPrefixe(objet));
						return null;
						}

					WDObjet valeurRetour = (WDObjet)methode.Invoke(objet, lstParam);
					// A method returning void or null still yields an object, so callers never
					// receive null from a successful call.
					return (valeurRetour == null) ? new WDVoid(sNomMethode) : valeurRetour;
					}
				catch (GARRIRO.Public.Core.WDException)
					{
					// The unknown-method error above is passed on as it is.
					throw;
					}
				catch (TargetInvocationException e) when (e.InnerException is GARRIRO.Public.Core.WDException)
					{
					// A WL error raised inside the called method is passed on with its own message.
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					return null;
					}
				catch (Exception)
					{
					Erreur.ThrowFatal(ErreurCore.ECHEC_INVOCATION, s_GetNomMethodeSansPrefixe(sNomMethode), s_GetNomClasseSansPrefixe(objet));
					return null;
					}
				}
			return null;
			}

		////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Obtient le nom d'une classe sans le préfixe de prog objet généré
		/// </summary>
		/// <param name="objet">Objet dont on veut le nom de la classe</param>
		/// <returns>Le nom de la classe (sans préfixe) ou "" si erreur</returns>
		////////////////////////////////////////////////////////////////////////////
		public static String s_GetNomClasseSansPrefixe(Object objet)
			{
			String strNomClasse = "";
			if (objet != null)
				{
				// Uses the short type name, without the namespace, before removing the prefix.
				strNomClasse = s_GetNomClasseSansPrefixe(objet.GetType().Name);
				}
			return strNomClasse;
			}

		////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Obtient le nom d'une classe sans le préfixe de prog objet généré
		/// </summary>
		/// <param name="sNomClasse">Nom de la classe dont on veut le nom sans le préfixe de prog objet généré</param>
		/// <returns>Le nom de la classe sans le préfixe de prog objet généré</returns>
		////////////////////////////////////////////////////////////////////////////
		public static String s_GetNomClasseSansPrefixe(String sNomClasse)
		{
			String strNomClasse = "";
			if (sNomClasse != null)
			{
				strNomClasse = sNomClasse;
				// Only the exact prefix GWDC is removed, once. For example, "GWDC3_Fenetre" gives
				// "3_Fenetre"; a name without the prefix is returned unchanged.
				if (strNomClasse.StartsWith(PREFIXE_GEN_CLASSE))
				{
					strNomClasse = strNomClasse.Substring(PREFIXE_GEN_CLASSE.Length);
				}
			}
			return strNomClasse;
		}

		////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Obtient le nom d'une méthode sans le préfixe de prog objet généré
		/// </summary>
		/// <param name="sNomMethode">Le nom de la méthode dont on veut l'appelant</param>
		/// <returns>Le nom de la méthode sans le préfixe de prog objet généré</returns>
		////////////////////////////////////////////////////////////////////////////
		public static String s_GetNomMethodeSansPrefixe(String sNomMethode)
			{
			// sNomMethode must not be null here. For example, "fWD_MaProc" gives "MaProc".
			if (sNomMethode.StartsWith(PREFIXE_GEN_PROCEDURE))
				{
				sNomMethode = sNomMethode.Substring(PREFIXE_GEN_PROCEDURE.Length);
				}
			return sNomMethode;
			}
		}
	}
