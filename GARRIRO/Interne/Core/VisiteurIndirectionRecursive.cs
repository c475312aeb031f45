/*
 * Resolves a dotted logical name, such as a window followed by one of its controls, to the runtime
 * object it designates by walking the project's element tree with visitors.
 * VisiteurIndirectionBase holds the searched name, the kinds of element allowed (a
 * TypeElementRecherche flag set) and the result, and tells the walker which element kinds to
 * visit. VisiteurIndirectionAscendant compares only the first segment at each element it is given.
 * It hands the rest of the path to a strict descendant visitor started at the matching element, or
 * searches an element with a loose descendant visitor when the root does not match.
 * VisiteurIndirectionDescendantBase consumes the segments in order from a queue, going down one
 * level per match, and stores the object matched by the last segment in Resultat.
 */
using System;
using System.Collections.Generic;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core;

namespace GARRIRO.Interne.Core
{
  /// <summary>
  /// Search state shared by the indirection visitors: a non-null Resultat means the name was
  /// resolved, and visit methods that store the target there return Abandon.
  /// </summary>
  public abstract class VisiteurIndirectionBase : IVisiteur
  {
    String m_sNomRecherche;
    /// <summary>
    /// Bit flags selecting which kinds of element (variables, windows, controls) may match; each
    /// test masks one flag with a bitwise AND.
    /// </summary>
    TypeElementRecherche m_eRecherche;
    
    public abstract eResultatVisite VisiteProjet(WDProjet projet);
    public abstract eResultatVisite VisiteFenetre(IWDFenetre fenetre);
    public abstract eResultatVisite VisiteChamp(IWDChamp champ);
    public abstract eResultatVisite VisiteVariableGlobale(String sNom, WDObjet variable);
    public abstract eResultatVisite VisiteCollection(WDCollectionProcedure collection);
    public abstract eResultatVisite VisiteMenu(IWDMenuPrincipal menu);
    public abstract eResultatVisite VisiteOptionMenu(IWDOptionMenu OptionMenu);

    public String NomRecherche
    {
      get
      {
        return m_sNomRecherche;
      }
    }

    public TypeElementRecherche Recherche
    {
      get
      {
        return m_eRecherche;
      }
    }

    public WDObjet Resultat
    {
      get;
      protected set;
    }

    public Boolean Trouve
    {
      get
      {
        return this.Resultat != null;
      }
    }

    protected VisiteurIndirectionBase(String sRecherche, TypeElementRecherche eRecherche)
    {
      m_sNomRecherche = sRecherche;
      m_eRecherche = eRecherche;
    }

    public bool bVisiteFenetres()
    {
      return 0 != (this.m_eRecherche & TypeElementRecherche.IND_VARIABLE | TypeElementRecherche.IND_FENETRE | TypeElementRecherche.IND_CHAMP);
    }

    public bool bVisiteChamps()
    {
      return (TypeElementRecherche.IND_CHAMP == (this.m_eRecherche & TypeElementRecherche.IND_CHAMP));
    }

    public bool bVisiteVariables()
    {
      return (TypeElementRecherche.IND_VARIABLE == (this.m_eRecherche & TypeElementRecherche.IND_VARIABLE));
    }

    /// <summary>
    /// Collections are visited under the IND_VARIABLE flag, the same test as bVisiteVariables.
    /// </summary>
    public bool bVisiteCollections()
    {
      return (TypeElementRecherche.IND_VARIABLE == (this.m_eRecherche & TypeElementRecherche.IND_VARIABLE));
    }
    
    /// <summary>
    /// Procedures are never visited by indirection searches, and VisiteProcedure just answers
    /// Termine if it is called anyway.
    /// </summary>
    public bool bVisiteProcedures()
    {
      return false;
    }
    
    /// <summary>
    /// Main menus and their options count as controls here: they are visited only when IND_CHAMP is
    /// set.
    /// </summary>
    public bool bVisiteMenus()
    {
      return (TypeElementRecherche.IND_CHAMP == (this.m_eRecherche & TypeElementRecherche.IND_CHAMP));
    }

    public bool bVisiteOptionsMenu()
    {
      return (TypeElementRecherche.IND_CHAMP == (this.m_eRecherche & TypeElementRecherche.IND_CHAMP));
    }

    public eResultatVisite VisiteProcedure(String sNomLogique, String sNomGenere, Type typeObjet, Object instance)
    {
      return eResultatVisite.Termine;
    }
  }

  /// <summary>
  /// Compares only the root segment of the name, the text before the first '.', with each element
  /// it visits, and resolves the rest of the path with a descendant visitor started at that
  /// element.
  /// </summary>
  public class VisiteurIndirectionAscendant : VisiteurIndirectionBase
  {
    private String __sNomElementCourant
    {
      get
      {
        return m_sRacine;
      }
    }

    /// <summary>
    /// True when the name has no '.', so the root is the whole name; for "FEN.SAISIE" the root is
    /// "FEN" and this is false.
    /// </summary>
    private Boolean __bDernierElement
    {
      get
      {
            return this.NomRecherche.Length == this.m_sRacine.Length;
      }
    }

    String m_sRacine;
    
    public VisiteurIndirectionAscendant(String sRecherche,TypeElementRecherche eRecherche):base(sRecherche,eRecherche)
    {
      // Only the first '.' matters here; "A.B.C" gives the root "A", and the descendant visitors
      // receive the full name to handle the remaining segments.
      int nIndex = this.NomRecherche.IndexOfAny(new Char[] { '.' });
      if (nIndex >= 0)
      {
          this.m_sRacine = this.NomRecherche.Substring(0, nIndex);
      }
      else
      {
          this.m_sRacine = this.NomRecherche;
      }
    }

    /// <summary>
    /// At project level the whole path is resolved from the top with a strict descendant visitor;
    /// Abandon is returned only when that visitor found the object, Termine otherwise.
    /// </summary>
    public override eResultatVisite VisiteProjet(WDProjet projet)
    {
        VisiteurIndirectionDescendantStrict visiteur = new VisiteurIndirectionDescendantStrict(this.NomRecherche, this.Recherche);
      projet.Visite(visiteur);
      this.Resultat = visiteur.Resultat;
      if (visiteur.Trouve == false)
      {
        return eResultatVisite.Termine;
      }
      return eResultatVisite.Abandon;
    }

    public override eResultatVisite VisiteCollection(WDCollectionProcedure collection)
    {
        // A collection whose logical name equals the root, ignoring case, has the whole path
        // searched strictly inside it.
        if (collection.NomLogique.Equals(this.__sNomElementCourant, StringComparison.OrdinalIgnoreCase))
      {
        if (this.__bDernierElement == true)
          return eResultatVisite.Abandon;

        VisiteurIndirectionDescendantStrict visiteur = new VisiteurIndirectionDescendantStrict(this.NomRecherche, this.Recherche);
        collection.Visite(visiteur);
        this.Resultat = visiteur.Resultat;
        if (visiteur.Trouve == false)
        {
          return eResultatVisite.Termine;
        }
        return eResultatVisite.Abandon;
      }
      else
      {
        // A non-matching collection is still searched with the loose descendant visitor when it is
        // the object whose code is running in the current execution context.
        ContexteExecution execCourant = ContexteExecution.s_GetContexteExecutionCourant();
        if (execCourant.ObjetAPCodeEnExecution==collection)
        {
          VisiteurIndirectionDescendantSouple visiteur = new VisiteurIndirectionDescendantSouple(this.NomRecherche, this.Recherche);
          eResultatVisite result = collection.Visite(visiteur);
          // Resultat takes the loose visitor's result even when it did not abandon; only Abandon
          // stops here, otherwise Parent is returned.
          Resultat = visiteur.Resultat;
          if (result == eResultatVisite.Abandon)
            return result;
        }
      }

      return eResultatVisite.Parent;
    }

    public override eResultatVisite VisiteFenetre(IWDFenetre fenetre)
    {
      // Window matching needs the IND_FENETRE flag; otherwise the window is only searched loosely
      // for the name among its children.
      if((TypeElementRecherche.IND_FENETRE==(this.Recherche& TypeElementRecherche.IND_FENETRE))&& fenetre.NomLogique.Equals(this.__sNomElementCourant, StringComparison.OrdinalIgnoreCase))
      {
        // When the window is the whole name it is the result itself; for "FEN.SAISIE" the strict
        // visitor runs inside the window instead, and a failed strict search ends with Termine
        // without trying the loose search.
        if (this.__bDernierElement == true)
        {
          this.Resultat = fenetre as WDObjet;
          return eResultatVisite.Abandon;
        }
        VisiteurIndirectionDescendantStrict visiteur = new VisiteurIndirectionDescendantStrict(this.NomRecherche, this.Recherche);
        eResultatVisite result = fenetre.Visite(visiteur);
        Resultat = visiteur.Resultat;
        if (result == eResultatVisite.Abandon)
          return result;
        return eResultatVisite.Termine;
      }
      else
      {
          VisiteurIndirectionDescendantSouple visiteur = new VisiteurIndirectionDescendantSouple(this.NomRecherche, this.Recherche);
          eResultatVisite result = fenetre.Visite(visiteur);
          Resultat = visiteur.Resultat;
          if (result == eResultatVisite.Abandon)
              return result;
      }
      return eResultatVisite.Parent;
    }

    public override eResultatVisite VisiteChamp(IWDChamp champ)
    {
      return this.__VisiteChamp_Menu_OptionMenu(champ.NomLogique, champ);
    }

    public override eResultatVisite VisiteVariableGlobale(string sNom, WDObjet variable)
    {
        // A global variable matches only with IND_VARIABLE set and only as the last segment; a
        // qualified name whose root is a variable returns Termine, since variables are not
        // descended into here.
        if((TypeElementRecherche.IND_VARIABLE==(this.Recherche& TypeElementRecherche.IND_VARIABLE))&&ComparateurChaine.CompareNomLogique.Equals(sNom, this.__sNomElementCourant))
      {
        if (this.__bDernierElement == true)
        {
          this.Resultat = variable;
          return eResultatVisite.Abandon;
        }
        return eResultatVisite.Termine;
      }
      return eResultatVisite.Parent;
    }

    public override eResultatVisite VisiteMenu(IWDMenuPrincipal menu)
    {
      return this.__VisiteChamp_Menu_OptionMenu(menu.NomLogique, menu);
    }

    public override eResultatVisite VisiteOptionMenu(IWDOptionMenu OptionMenu)
    {
      return this.__VisiteChamp_Menu_OptionMenu(OptionMenu.NomLogique, OptionMenu);
    }

    /// <summary>
    /// Shared by controls, menus and menu options: a root match needs the IND_CHAMP flag,
    /// and without one the element is searched loosely.
    /// </summary>
    private eResultatVisite __VisiteChamp_Menu_OptionMenu(String sNomLogique, IVisitable visitable)
    {
      if((TypeElementRecherche.IND_CHAMP==(this.Recherche& TypeElementRecherche.IND_CHAMP))&& ComparateurChaine.CompareNomLogique.Equals(sNomLogique, this.__sNomElementCourant))
      {
        // Same outcome as for windows: the element itself when the name has one segment, otherwise
        // a strict search of its children.
        if (this.__bDernierElement == true)
        {
          this.Resultat = visitable as WDObjet;
          return eResultatVisite.Abandon;
        }
        VisiteurIndirectionDescendantStrict visiteur = new VisiteurIndirectionDescendantStrict(this.NomRecherche, this.Recherche);
        eResultatVisite result = visitable.Visite(visiteur);
        Resultat = visiteur.Resultat;
        if (result == eResultatVisite.Abandon)
          return result;
        return eResultatVisite.Termine;
      }
      else
      {
          VisiteurIndirectionDescendantSouple visiteur = new VisiteurIndirectionDescendantSouple(this.NomRecherche, this.Recherche);
          // In this loose branch Resultat is assigned only when the loose visitor abandoned,
          // whereas VisiteFenetre copies it unconditionally.
          if (visitable.Visite(visiteur) == eResultatVisite.Abandon)
          {
              this.Resultat = visiteur.Resultat;
              return eResultatVisite.Abandon;
          }
      }
      return eResultatVisite.Parent;
    }
  }

  /// <summary>
  /// Walks down the tree consuming one name segment per matched level; subclasses decide through
  /// _veActionSurElementNonTrouve what a non-matching element returns.
  /// </summary>
  public abstract class VisiteurIndirectionDescendantBase : VisiteurIndirectionBase
  {
    protected  String _sNomElementCourant
    {
      get
      {
        return m_QueueElements.Peek();
      }
    }

    protected  Boolean _bDernierElement
    {
      get
      {
        // The queue never empties: Split yields at least one segment, and _Depile is only called
        // after this property is false (more than one segment left), so Peek in
        // _sNomElementCourant cannot fail.
        return this.m_QueueElements.Count <= 1 ;
      }
    }

    Queue<String> m_QueueElements = new Queue<string>();
    
    public VisiteurIndirectionDescendantBase(String sRecherche,TypeElementRecherche eRecherche):base(sRecherche,eRecherche)
    {
        // "FEN.SAISIE" gives the queue FEN, SAISIE; an empty name gives a single empty segment.
        String[] tabs = this.NomRecherche.Split('.');
      foreach (String s in tabs)
      {
        m_QueueElements.Enqueue(s);
      }
    }

    /// <summary>
    /// The project is never a match itself; SousElement is returned so its children are visited
    /// with the first segment.
    /// </summary>
    public override eResultatVisite VisiteProjet(WDProjet projet)
    {
        return eResultatVisite.SousElement;
    }

    public override eResultatVisite VisiteCollection(WDCollectionProcedure collection)
    {
        if (collection.NomLogique.Equals(this._sNomElementCourant, StringComparison.OrdinalIgnoreCase))
      {
        if (this._bDernierElement == true)
          return eResultatVisite.Abandon;

        // Dropping the matched segment before returning SousElement makes the children compare
        // against the next one.
        this._Depile();
        return eResultatVisite.SousElement;
      }
      return this._veActionSurElementNonTrouve();
    }
    
    public override eResultatVisite VisiteFenetre(IWDFenetre fenetre)
    {
      if (fenetre.NomLogique.Equals(this._sNomElementCourant, StringComparison.OrdinalIgnoreCase))
      {
        if (this._bDernierElement == true)
        {
          Resultat = fenetre as WDObjet;
          return eResultatVisite.Abandon;
        }
        this._Depile();
        return eResultatVisite.SousElement;
      }
      return this._veActionSurElementNonTrouve();
    }

    public override eResultatVisite VisiteChamp(IWDChamp champ)
    {
      if (ComparateurChaine.CompareNomLogique.Equals(champ.NomLogique, this._sNomElementCourant))
      {
          if (this._bDernierElement == true)
          {
              Resultat = champ as WDObjet;
              return eResultatVisite.Abandon;
          }
          this._Depile();

        return eResultatVisite.SousElement;
      }
      return this._veActionSurElementNonTrouve();
    }

    public override eResultatVisite VisiteVariableGlobale(string sNom, WDObjet variable)
    {
        if (ComparateurChaine.CompareNomLogique.Equals(sNom, this._sNomElementCourant))
        {
            if (this._bDernierElement == true)
            {
                this.Resultat = variable;
                return eResultatVisite.Abandon;
            }
            // A variable matching a non-final segment ends with Termine: the remaining segments
            // are not resolved through the variable.
            return eResultatVisite.Termine;
        }
      return this._veActionSurElementNonTrouve();
    }

    public override eResultatVisite VisiteMenu(IWDMenuPrincipal menu)
    {
        if (ComparateurChaine.CompareNomLogique.Equals(menu.NomLogique, this._sNomElementCourant))
        {
            if (this._bDernierElement == true)
            {
                Resultat = menu as WDObjet;
                return eResultatVisite.Abandon;
            }
            this._Depile();
            return eResultatVisite.SousElement;
        }
        return this._veActionSurElementNonTrouve();
    }

    public override eResultatVisite VisiteOptionMenu(IWDOptionMenu OptionMenu)
    {
        if (ComparateurChaine.CompareNomLogique.Equals(OptionMenu.NomLogique, this._sNomElementCourant))
        {
            if (this._bDernierElement == true)
            {
                Resultat = OptionMenu as WDObjet;
                return eResultatVisite.Abandon;
            }
            this._Depile();
            return eResultatVisite.SousElement;
        }
        return this._veActionSurElementNonTrouve();
    }

    /// <summary>
    /// Called for every element whose name differs from the current segment; its result is what
    /// such an element returns.
    /// </summary>
    protected abstract eResultatVisite _veActionSurElementNonTrouve();

    protected void _Depile()
    {
      m_QueueElements.Dequeue();
    }
  }
}
