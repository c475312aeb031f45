using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.Core.Navigation;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Core.Exception;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core.Navigation;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Public.Core.Animation;
using GARRIRO.Interne.Util;

namespace GARRIRO.Public.Core
{
public partial class WDProjet : Application, IVisitable {

public delegate void FenetreEventHandler(IWDFenetre Fenetre);

///<summary>
///	Notifie la création d'une fenêtre.
///</summary>
public event FenetreEventHandler CreationFenetre;

///<summary>
///	Notifie la destruction d'une fenêtre.
///</summary>
public event FenetreEventHandler DestructionFenetre;

/// <summary>
/// Window names are matched with the logical-name comparer, while global variable names use the
/// default string comparison.
/// </summary>
private Dictionary<string, Type> m_Fenetres = new Dictionary<string, Type>(ComparateurChaine.CompareNomLogique);
private Dictionary<string, WDObjet> m_VariablesGlobales = new Dictionary<string, WDObjet>();

///<summary>
///	Déclaration d'une fenêtre.
///</summary>	
protected void GEN_DeclareFenetre(string Nom, Type TypeFenetre) {
	// Dictionary.Add throws if the name has already been declared.
	m_Fenetres.Add(Nom, TypeFenetre);
	ContexteFenetres.Instance.NotifieDeclareFenetre(Nom);
}//GEN_DeclareFenetre

///<summary>
///	Récupère une référence sur la fenêtre dont le nom logique est donné.
///</summary>	
protected IWDFenetre GEN_GetFenetre(string sNomLogique, bool bFenetreOuverte) {
	IWDFenetre fen = ContexteFenetres.Instance.GetFenetreByNom(sNomLogique);
	if(fen == null) {
		Erreur.ThrowFatal(ErreurCore.FENETRE_INCONNUE, sNomLogique);
		return null;
	}
	// An Identifiant of 0 is treated as a window that is not open.
	if(bFenetreOuverte && fen.Identifiant == 0) {
		Erreur.ThrowFatal(ErreurCore.FENETRE_PAS_OUVERTE, sNomLogique);
		return null;
	}
	return fen;
}//GEN_GetFenetre

///<summary>
///	Crée une fenêtre à partir de son nom logique.
///</summary>	
IWDFenetre __CreeFenetre(string sNomLogique) {
	Type TypeFenetre = null;
	// An undeclared name yields null, and OuvreFenetre then does nothing.
	if(m_Fenetres.TryGetValue(sNomLogique, out TypeFenetre)) {
		Throw.IfNull(TypeFenetre); //TypeFenetre == null -> Fenêtre non déclarée
		IWDFenetre fenetre = (IWDFenetre)Activator.CreateInstance(TypeFenetre);
		fenetre.InitialiserObjetFenetre();
		if(this.CreationFenetre != null)
			this.CreationFenetre(fenetre);
		return fenetre;
	}
	return null;
}//__CreeFenetre

///<summary>
///	Teste si la fenêtre dont on donne le nom logique est déclarée.
///</summary>	
public bool bFenetreExiste(string sNomLogique) {
	return m_Fenetres.ContainsKey(sNomLogique);
}//bFenetreExiste

///<summary>
///	Ouvre une fenêtre à partir de son nom logique.
///</summary>	
public void OuvreFenetre(string sNomLogique, params WDObjet[] args) {
	IWDFenetre fenetre = __CreeFenetre(sNomLogique);
	if(fenetre != null) {
		// The window is initialized with its arguments and the forward transition is set before
		// navigation starts.
		fenetre.vInitialise(args);
		SetTransitionForward();
		RootFrame.Navigate(new UriFenetre(fenetre));
	}
}//WDOuvreFenetre

///<summary>
///	Notifie la fin de la destruction d'une fenêtre à partir de son nom logique.
///</summary>	
public void NotifieDestructionFenetre(IWDFenetre fen) {
	if(DestructionFenetre != null)
		DestructionFenetre(fen);
}//NotifieDestructionFenetre

///<summary>
///	Ferme la fenêtre courante.
///</summary>
public bool bGoPrecedent() {
	// Returns false, without navigating, when there is no previous page.
	if(!RootFrame.CanGoBack)
		return false;
	RootFrame.GoBack();
	return true;
}//bGoPrecedent

///<summary>
///	Déclaration d'une variable globale.
///</summary>	
protected void GEN_AjouteVariableGlobale(string sNom, WDObjet Variable) {
	m_VariablesGlobales.Add(sNom, Variable);
}//GEN_AjouteVariableGlobale

///<summary>
///	Récupère une variable globale en fonction de son nom.
///</summary>	
public WDObjet GetVariableGlobale(string sNom) {
	WDObjet res = null;
	if (m_VariablesGlobales.TryGetValue(sNom, out res))
		return res;
	Erreur.ThrowFatal(ErreurCore.VARIABLE_GLOBALE_INEXISTANTE, sNom);
	return null;
}//GetVariable

///<summary>
///	Récupère un élément (fenêtre, champ, variable locale/globale) en fonction
///	de son nom et du type d'élément cherché.
///</summary>
public WDObjet GetElementParIndirection(string sNom, TypeElementRecherche eRecherche){
	WDObjet res = null;
	if(!bTryGetElementParIndirection(sNom, eRecherche, out res)){
		Erreur.ThrowFatal(ErreurCore.ELEMENT_INCONNU, sNom);
		return null;
	}
	return res;
}//GetElementParIndirection

public bool bTryGetElementParIndirection(string sNom, TypeElementRecherche eRecherche, out WDObjet objet){
	ContexteExecution contexte = ContexteExecution.s_GetContexteExecutionCourant();
	//Le champ courant
	if (String.IsNullOrEmpty(sNom)){
		objet = contexte.ChampEnCours as WDObjet;
		return objet != null;
	}

	VisiteurIndirectionAscendant visiteur = new VisiteurIndirectionAscendant(sNom, eRecherche);
	CObjetAPCode objetApcodeEnCours = contexte.ObjetAPCodeEnExecution;

	// The search starts from the object whose code is running, or from the project when none is
	// running.
	if (objetApcodeEnCours != null)
		objetApcodeEnCours.Visite(visiteur);
	else
		visiteur.VisiteProjet(this);

	objet = visiteur.Resultat;
	return visiteur.Trouve;
}//GetElementParIndirectionImpl

///<summary>
///	Visite les objets déclarés à la racine du projet et tous les objets atteignables
///	depuis ceux-ci.
///</summary>
public eResultatVisite Visite(IVisiteur visiteur) {
	eResultatVisite res = visiteur.VisiteProjet(this);
	// Children are visited only when VisiteProjet returns the default result. Abandon at any step
	// is returned at once; otherwise the result is Termine.
	if(res == default(eResultatVisite)){
		//S'occupe des variables globales
		if(visiteur.bVisiteVariables()){
			foreach(KeyValuePair<string, WDObjet> kv in m_VariablesGlobales){
				res = visiteur.VisiteVariableGlobale(kv.Key, kv.Value);
				if(res == eResultatVisite.Abandon)
					return res;
			}//foreach
		}//if(visiteur.bVisiteVariables())

		if(visiteur.bVisiteCollections()){
			res = ContexteCollections.Instance.VisiteCollections(visiteur);
			if(res == eResultatVisite.Abandon)
				return res;
		}//if(visiteur.bVisiteCollections())

		if(visiteur.bVisiteFenetres()){
			res = ContexteFenetres.Instance.VisiteFenetresAffichees(visiteur);
			if(res == eResultatVisite.Abandon)
				return res;
		}//if(visiteur.bVisiteFenetres())
	}//if(res == default(eResultatVisite))
	return eResultatVisite.Termine;
}//Visite

///<summary>
///	Déclaration d'une collection.
///</summary>	
protected void GEN_DeclareCollection(string Nom, Type TypeCollection) {
	ContexteCollections.Instance.DeclareCollection(Nom, TypeCollection);
}//GEN_DeclareCollection

///<summary>
///	Récupère une collection à partir de son nom logique.
///</summary>	
protected WDCollectionProcedure GEN_GetCollection(string sNomLogique) {
	WDCollectionProcedure proc = ContexteCollections.Instance.GetCollectionByNom(sNomLogique);
	if(proc == null) {
		Erreur.ThrowFatal(ErreurCore.ELEMENT_INCONNU, sNomLogique);
		return null;
	}
	return proc;
}//GEN_GetCollection

///<summary>
///	Récupère une procédure (externe ou interne) en fonction de son nom.
///</summary>
public WDCallback GetProcedureParIndirection(string sNom, int nNbParametres = -1){
	WDCallback res = null;
	if(!bTryGetProcedureParIndirection(sNom, nNbParametres, out res)){
		Erreur.ThrowFatal(ErreurCore.PROCEDURE_INCONNUE, sNom);
		return null;
	}
	return res;
}//GetProcedureParIndirection

public bool bTryGetProcedureParIndirection(string sNom, int nNbParametres, out WDCallback procedure){
	ContexteExecution contexte = ContexteExecution.s_GetContexteExecutionCourant();
	VisiteurProcedureAscendant visiteur = new VisiteurProcedureAscendant(sNom, nNbParametres);
	CObjetAPCode objetApcodeEnCours = contexte.ObjetAPCodeEnExecution;

	if(objetApcodeEnCours != null)
		objetApcodeEnCours.Visite(visiteur);
	else
		visiteur.VisiteProjet(this);

	procedure = visiteur.Resultat;
	return visiteur.Trouve;
}//GetProcedureParIndirectionImpl

//Méthode virtuelle à redéfinir pour le traitement de projet initialisation.
protected virtual void GEN_vOnInit() {
}

#region PCODE

//Méthode virtuelle à redéfinir pour les traitements de projet en situation initialisation.
protected virtual WDObjet GEN_vPCODE_InitialisationProjet(PCodeEnCours PCode) {
	return WDVoid.Instance;
}

//Méthode virtuelle à redéfinir pour les traitement de projet en situation fermeture.
protected virtual WDObjet GEN_vPCODE_FermetureProjet(PCodeEnCours PCode) {
	return WDVoid.Instance;
}

#endregion

}//class WDProjet
}//namespace GARRIRO.Public.Core.WDProjet
