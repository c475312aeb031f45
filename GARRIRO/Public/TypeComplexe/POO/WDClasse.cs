using System;
using System.Collections.Generic;
using GARRIRO.Interne;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core.Types;
namespace GARRIRO.Public.TypeComplexe.POO
{
	/// <summary>
	/// Génération de la classe WDClasse
	/// </summary>
	public class WDClasse : WDTypeComplexe, IWDClasse, IWDInstanciable
	{
		/// <summary>
		/// Retourne un membre par son nom
		/// </summary>
		/// <param name="sNomMembre">Nom du membre</param>
		/// <returns>Le membre, ou null s'il n'existe pas</returns>		
		public WDObjet GetMembreByName( string sNomMembre)
		{
			// Lookup ignores accents and case: the name is stripped of accents and lowercased
			// before the generated lookup, so overrides of GEN_vGetMembreByName receive only that
			// normalized form.
			sNomMembre = Interne.Util.UtilChaine.SansAccents(sNomMembre).ToLower();

			return GEN_vGetMembreByName(sNomMembre); 
		}
		/// <summary>
		/// Retourne un membre par son nom
		/// </summary>
		/// <param name="sNomMembre">Nom du membre</param>
		/// <returns>Le membre (erreur fatale s'il n'existe pas)</returns>		
		public override WDObjet GetMembre(string sNomMembre)
		{
			WDObjet obj = GetMembreByName(sNomMembre);
			if (obj == null)
			{
				// Unlike GetMembreByName, an unknown member is a fatal error here rather than a
				// null result.
				Erreur.ThrowFatal(ErreurCore.POO_MEMBRE_INCONNU, sNomMembre, GetType().Name);
			}
			return obj;
		}
		/// <summary>
		/// Retourne un membre par son nom
		/// </summary>
		/// <param name="sNom">Nom du membre</param>
		/// <returns>Le membre (erreur fatale s'il n'existe pas)</returns>		
		public override WDObjet GetSousElement(string sNom)
		{
			return GetMembre(sNom);
		}
		/// <summary>
		/// Retourne un membre par son nom
		/// </summary>
		/// <param name="sNomMembre">Nom du membre</param>
		/// <returns>Le membre, ou null s'il n'existe pas</returns>		
		protected virtual WDObjet GEN_vGetMembreByName(string sNomMembre)
		{
			// Base class has no members; generated classes override this to map normalized names
			// to fields.
			return null;
		}
		/// <summary>
		/// Retourne un membre par son index 
		/// </summary>
		/// <param name="nIndice">Indice du membre</param>
		/// <param name="membre">Membre</param>
		/// <param name="sNomMembre">Nom du membre</param>
		/// <param name="bMembreStatique">Vrai si c'est un membre statique</param>
		/// <returns>Vrai si l'indice existe</returns>		
		protected virtual bool GEN_vGetMembreByIndex(int nIndice, out WDObjet membre, out string sNomMembre, out bool bMembreStatique)
		{
			// Default ends every index walk at 0, so loops over members run zero times unless
			// overridden.
			membre = null;
			sNomMembre = "";
			bMembreStatique = false;
			return false; //par défaut
		}

		/// <summary>
		/// Obtient ou définit la valeur de la variable
		/// </summary>
		public override WDObjet Valeur 
		{
			get
			{
				return this;
			}
			set
			{
				WDClasse valeurTmp;
				valeurTmp = value.vCheckType(typeof(WDClasse)) as WDClasse;
				WDObjet membreTmp1;
				WDObjet membreTmp2;
				string sNomMembre;
				bool bMembreStatique;
				// Copy member by member only when both sides report the same WLTYPE and the same
				// runtime class name; otherwise fall through to the list case or the fatal error.
				if (valeurTmp != null && valeurTmp.GetTypeVar() == GetTypeVar()
					&& GetType().Name.Equals(valeurTmp.GetType().Name))
				{
					int compteurTmp = 0;
					while (valeurTmp.GEN_vGetMembreByIndex(compteurTmp, out membreTmp1, out sNomMembre, out bMembreStatique))
					{
						// Static members are shared, so they are skipped and never copied between
						// instances.
						if (bMembreStatique)
						{
							compteurTmp++;
							continue;
						}
						if (GEN_vGetMembreByIndex(compteurTmp, out membreTmp2, out sNomMembre, out bMembreStatique))
						{
							// Each member is cloned so the two instances do not share member
							// objects afterwards.
							WDObjet nouvelObj = membreTmp1.Clone();
							if (nouvelObj != null)
							{
								// The field is found by the member name from the index walk; a
								// member with no public field of that name is left unchanged.
								System.Reflection.FieldInfo prop = GetType().GetField(sNomMembre);
								if (prop != null)
								{
									prop.SetValue(this, nouvelObj);
								}
							}
						}
						compteurTmp++;
					}
					return ;
				}
				// Values from a list are assigned in order to non-static members only; surplus
				// values are ignored and surplus members keep their value. E.g. 2 values for 3
				// members fill the first two.
				if (value is WDSerie)
				{
					int compteurTmp = 0;
					WDObjet[] tabWD;
					tabWD = ((WDSerie) value).GetTabValeurs();
					int nTaille = tabWD.Length;
					int i = 0;

					while (GEN_vGetMembreByIndex(compteurTmp, out membreTmp1, out sNomMembre, out bMembreStatique))
					{
						// Incremented before the static check so the walk always advances, even on
						// skipped members.
						compteurTmp++;
						if (bMembreStatique)
						{
							continue;
						}
						if(i >= nTaille)
						{
							break;
						}
						if (membreTmp1 != null)
						{
							membreTmp1.Valeur = tabWD[i];
						}
						i++;
					}
					return ;
				}
				Erreur.ThrowFatal(ErreurCore.POO_AFFECTATION_INTERDITE);
			}
		}
		/// <summary>
		/// Retourne la variable à son état initial
		/// </summary>		
		public override void RazVariable()
		{
			WDObjet membre;
			string sNomMembre;
			bool bMembreStatique;
			for (int i = 0; GEN_vGetMembreByIndex(i, out membre, out sNomMembre, out bMembreStatique); i++)
			{
				if (!bMembreStatique && membre != null)
					membre.RazVariable();
			}
		}
		/// <summary>
		/// Libère les ressources mémoires
		/// </summary>
		public override void Release()
		{
		}
		/// <summary>
		/// Retourne le type de la variable
		/// </summary>
		/// <returns>Type</returns>
		public override string GetNomType()
		{
			return GARRIRO.MSG.Core.IDS_WLT_OBJ;
		}
		/// <summary>
		/// Retourne le WLTYPE de la variable
		/// </summary>
		/// <returns>WLTYPE</returns>
		public override WLTYPE GetTypeVar()
		{
			return WLTYPE.WLT_OBJ;
		}
		/// <summary>
		/// Clone la variable
		/// </summary>
		/// <returns>Le clone</returns>
		public override WDObjet Clone()
		{
			WDObjet retour;
			// Members are copied individually after the base clone so the copy gets its own clone
			// of each member, null members staying null.
			retour = base.Clone();
			WDObjet membre;
			string sNomMembre;
			bool bMembreStatique;
			for (int i = 0; GEN_vGetMembreByIndex(i, out membre, out sNomMembre, out bMembreStatique); i++)
			{
				// Static members are also walked here; each matching field on the copy is set to a
				// clone of this instance's member.
				System.Reflection.FieldInfo champ = Interne.Util.UtilPOO.UtilPOO.s_GetField(GetType(), sNomMembre);
				if (champ != null)
				{
					champ.SetValue(retour, membre?.Clone());
				}
			}
			return retour;
		}
		/// <summary>
		/// Retourne une chaine contenant les valeurs de membres séparés par des tabulations.
		/// </summary>
		/// <returns></returns>
		public string MembresVersChaine()
		{
			WDObjet membre;
			string sNomMembre;
			bool bMembreStatique;
			System.Text.StringBuilder sbTmp = new System.Text.StringBuilder();
			bool bPremier = true;
			for (int i = 0; GEN_vGetMembreByIndex(i, out membre, out sNomMembre, out bMembreStatique); i++)
			{
				if (membre != null && !bMembreStatique)
				{
					// A tab goes before every value but the first one written, so skipped static
					// or null members leave no empty field.
					if (!bPremier)
					{
						sbTmp.Append("\t");
					}
					bPremier = false;
					sbTmp.Append(membre.GetString());
				}
			}

			return sbTmp.ToString();
		}
		/// <summary>
		/// Affecte les valeurs à partir du tableau.
		/// </summary>
		/// <param name="tabValeurMembre"></param>
		public void ChaineVersMembre(string[] tabValeurMembre)
		{
			int indexCorrect = 0;
			int nValeur = 0;
			int nValeurIndexCorrect = 0;
			WDObjet membre;
			string sNomMembre;
			bool bMembreStatique;
			while (GEN_vGetMembreByIndex(indexCorrect, out membre, out sNomMembre, out bMembreStatique))
			{
				// Static and null members are skipped, as MembresVersChaine writes no value for them.
				if (bMembreStatique || membre == null)
				{
					indexCorrect++;
					continue;
				}
				// Extra text values beyond the non-static members are handled after the loop.
				if (nValeur >= tabValeurMembre.Length)
				{
					break;
				}
				if (membre != null)
				{
					membre.SetValeur(tabValeurMembre[nValeur]);
				}
				nValeurIndexCorrect = indexCorrect;
				nValeur++;
				indexCorrect++;
			}

			// on analyse si on a l'ensemble des valeurs 
			if (nValeur > 0 && nValeur < tabValeurMembre.Length)
			{

				// on met le reste dans le dernier membre valeur
				
				System.Text.StringBuilder sbValeur = new System.Text.StringBuilder(tabValeurMembre[nValeur - 1]);
				while (nValeur < tabValeurMembre.Length)
				{
					sbValeur.Append("\t");
					sbValeur.Append(tabValeurMembre[nValeur++]);
				}
				if (GEN_vGetMembreByIndex(nValeurIndexCorrect, out membre, out sNomMembre, out bMembreStatique) && !bMembreStatique)
				{
					membre.SetValeur(sbValeur.ToString());
				}
			}
		}
		/// <summary>
		/// Invoque une méthode de l'objet
		/// </summary>
		/// <param name="sNomMethode">Le nom de la méthode</param>
		/// <param name="lstParam">Les paramètres</param>
		/// <returns>Le résultat de l'appel</returns>
		public override WDObjet vInvoquerMethode(string sNomMethode, WDObjet[] lstParam)
		{
			// The methods declared by the generated class are registered on the first call; a
			// declared logical name calls its generated method.
			if (m_Procedures == null)
			{
				m_Procedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				GEN_vDeclareProcedures();
			}
			string sNomGenere;
			if (sNomMethode != null && m_Procedures.TryGetValue(sNomMethode, out sNomGenere))
			{
				sNomMethode = sNomGenere;
			}
			return Interne.Util.UtilPOO.UtilPOO.s_AppelerMethode(this, sNomMethode, lstParam);
		}

		#region PROVISOIRE
		private Dictionary<string, string> m_Procedures;
		/// <summary>
		/// Déclare une procedure du code WinDev utilisant le mécanisme de POO.
		/// </summary>
		/// <param name="sNomLogique">Nom logique utilisé dans le programme WinDev</param>
		/// <param name="sNomGenere">Nom de la méthode en langage .NET</param>
		protected void GEN_DeclareProcedure(string sNomLogique, string sNomGenere)
		{
			// Only called from GEN_vDeclareProcedures, once the map exists; duplicate logical names
			// make Dictionary.Add throw.
			m_Procedures.Add(sNomLogique, sNomGenere);
		}
		protected virtual void GEN_vDeclareProcedures()
		{
		}		
		#endregion
	}
}
