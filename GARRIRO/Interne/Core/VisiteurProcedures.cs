/*
 * Finds a procedure by its logical name, optionally prefixed by the window or collection that
 * holds it, and wraps the matching .NET method in a WDCallback. VisiteurProcedureBase keeps the
 * name, the expected parameter count and the result, limits the walk to windows, collections and
 * procedures, and turns a match into a MethodInfo through reflection. VisiteurProcedureAscendant
 * compares only the root segment and starts a VisiteurProcedureDescendant at the matching element,
 * or at the project to resolve the full path. The descendant consumes leading segments from a
 * queue as it enters matching windows and collections, and it accepts a procedure only when that
 * procedure is the last segment left.
 */
using System;
using System.Collections.Generic;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Interne.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;
using System.Reflection;
using GARRIRO.Public.Core;
using GARRIRO.Interne.Core.Types;

namespace GARRIRO.Interne.Core
{
  public abstract class VisiteurProcedureBase : IVisiteur
  {
    String m_sNomRecherche;
    /// <summary>
    /// -1 accepts any number of parameters; any other value must equal the method's parameter count
    /// exactly.
    /// </summary>
    Int32 m_nNbParametres;
    
    public abstract eResultatVisite VisiteProjet(WDProjet projet);
    public abstract eResultatVisite VisiteFenetre(IWDFenetre fenetre);
    public abstract eResultatVisite VisiteChamp(IWDChamp champ);
    public abstract eResultatVisite VisiteVariableGlobale(String sNom, WDObjet variable);
    public abstract eResultatVisite VisiteCollection(WDCollectionProcedure collection);
    public abstract eResultatVisite VisiteProcedure(String sNomLogique, String sNomGenere, Type typeObjet, Object instance);
    public abstract eResultatVisite VisiteMenu(IWDMenuPrincipal menu);
    public abstract eResultatVisite VisiteOptionMenu(IWDOptionMenu OptionMenu);
    public String NomRecherche
    {
      get
      {
        return m_sNomRecherche;
      }
    }

    public Int32 NbParametres
    {
      get
      {
        return m_nNbParametres;
      }
    }
        
    public WDCallback Resultat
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

    protected VisiteurProcedureBase(String sRecherche, Int32 nNbParametres)
    {
      m_sNomRecherche = sRecherche;
      m_nNbParametres = nNbParametres;
    }

    public bool bVisiteFenetres()
    {
      return true;
    }

    public bool bVisiteChamps()
    {
      return false;
    }

    public bool bVisiteVariables()
    {
      return false;
    }

    public bool bVisiteCollections()
    {
      return true;
    }
    

    public bool bVisiteProcedures()
    {
      return true;
    }
    
    public bool bVisiteMenus()
    {
      return false;
    }

    public bool bVisiteOptionsMenu()
    {
      return false;
    }

    /// <summary>
    /// Looks for a public method whose name equals sNomGenereMethode, case-sensitively: static
    /// methods always, and instance methods too when an instance is given. The first one with the
    /// required parameter count becomes Resultat; GetMethods returns methods in no guaranteed
    /// order, so with overloads and NbParametres -1 the chosen overload is not fixed. Returns false
    /// and leaves Resultat untouched when nothing fits.
    /// </summary>
    protected Boolean _bInitMethodeInfo(String sNomLogiqueMethode,String sNomGenereMethode,Type typeObjet,Object instance)
    {
      BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.Static;
      if (instance != null)
      {
        bindingFlags |= BindingFlags.Instance;
      }
      MethodInfo[] tabMethodInfo = typeObjet.GetMethods(bindingFlags);

      foreach (MethodInfo infoMethode in tabMethodInfo)
      {
        if (infoMethode.Name.Equals(sNomGenereMethode))
        {
          if (NbParametres==-1 || infoMethode.GetParameters().Length == NbParametres)
          {
            this.Resultat = new WDCallback(sNomLogiqueMethode, infoMethode, instance);
            return true;
          }
        }
      }
      return false;
    }
  }

  /// <summary>
  /// Compares the text before the first '.' with the element being visited; controls, variables and
  /// menus never match and return Parent.
  /// </summary>
  public class VisiteurProcedureAscendant : VisiteurProcedureBase
  {
    private String __sNomElementCourant
    {
      get
      {
          return this.m_sRacine;
      }
    }

    private Boolean __bDernierElement
    {
      get
      {
          return this.NomRecherche.Length == this.m_sRacine.Length;
      }
    }

    String m_sRacine;

    public VisiteurProcedureAscendant(String sRecherche, Int32 nNbParametres)
      : base(sRecherche, nNbParametres)
    {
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

    public override eResultatVisite VisiteProjet(WDProjet projet)
    {
      // Resolves the full path from the project root; Termine when the descendant found nothing,
      // Abandon otherwise.
      VisiteurProcedureDescendant visiteurDesc = new VisiteurProcedureDescendant(this.NomRecherche,this.NbParametres);
      projet.Visite(visiteurDesc);
      this.Resultat = visiteurDesc.Resultat;
      if (visiteurDesc.Trouve==false)
      {
        return eResultatVisite.Termine;
      }
      return eResultatVisite.Abandon;
    }

    public override eResultatVisite VisiteCollection(WDCollectionProcedure collection)
    {
      // Only a qualified name can match a collection here: for "COL.Proc" the collection COL is
      // searched with a descendant visitor, while the bare name "COL" is not treated as a
      // collection.
      if (!this.__bDernierElement && ComparateurChaine.CompareNomLogique.Equals(collection.NomLogique, this.__sNomElementCourant))
      {
        VisiteurProcedureDescendant visiteur = new VisiteurProcedureDescendant(this.NomRecherche,this.NbParametres);
        collection.Visite(visiteur);
        this.Resultat = visiteur.Resultat;
        if (visiteur.Trouve == false)
        {
          return eResultatVisite.Termine;
        }
        return eResultatVisite.Abandon;
      }
      return eResultatVisite.Parent;
    }

    public override eResultatVisite VisiteFenetre(IWDFenetre fenetre)
    {
      if (!this.__bDernierElement && ComparateurChaine.CompareNomLogique.Equals(fenetre.NomLogique, this.__sNomElementCourant))
      {
        VisiteurProcedureDescendant visiteur = new VisiteurProcedureDescendant(this.NomRecherche,this.NbParametres);
        eResultatVisite result = fenetre.Visite(visiteur);
        Resultat = visiteur.Resultat;
        if (result == eResultatVisite.Abandon)
          return result;
        return eResultatVisite.Termine;
      }
      else
      {
        // A window that does not match the root is still searched for the full name from its own
        // level; only a successful search stops the walk, otherwise Parent is returned.
        VisiteurProcedureDescendant visiteur = new VisiteurProcedureDescendant(this.NomRecherche,this.NbParametres);
        eResultatVisite result = fenetre.Visite(visiteur);
        Resultat = visiteur.Resultat;
        if (result == eResultatVisite.Abandon)
          return result;
      }
      return eResultatVisite.Parent;
    }

    public override eResultatVisite VisiteChamp(IWDChamp champ)
    {
      return eResultatVisite.Parent;
    }

    public override eResultatVisite VisiteVariableGlobale(string sNom, WDObjet variable)
    {
      return eResultatVisite.Parent;
    }

    public override eResultatVisite VisiteProcedure(String sNomLogique, String sNomGenere, Type typeObjet, Object instance)
    {
      // Only an unqualified name is compared with procedures at this level, ignoring case. A name
      // match returns Abandon even when _bInitMethodeInfo found no method with the expected
      // parameter count, in which case Resultat stays null.
      if (this.__bDernierElement && sNomLogique.Equals(this.__sNomElementCourant, StringComparison.OrdinalIgnoreCase))
      {
        this._bInitMethodeInfo(sNomLogique, sNomGenere, typeObjet, instance);
        return eResultatVisite.Abandon;
      }
      return eResultatVisite.Termine;
    }

    public override eResultatVisite VisiteMenu(IWDMenuPrincipal menu)
    {
      return eResultatVisite.Parent;
    }

    public override eResultatVisite VisiteOptionMenu(IWDOptionMenu OptionMenu)
    {
      return eResultatVisite.Parent;
    }
  }

  public class VisiteurProcedureDescendant : VisiteurProcedureBase
  {
    public VisiteurProcedureDescendant(String sRecherche, Int32 nNbParametres)
      : base(sRecherche, nNbParametres)
    {
        // "FEN.Proc" is split into FEN then Proc; the queue keeps at least one segment because
        // _Depile runs only while more than one remains.
        String[] tabs = this.NomRecherche.Split('.');
      foreach (String s in tabs)
      {
        m_QueueElements.Enqueue(s);
      }
    }

    public override eResultatVisite VisiteProjet(WDProjet projet)
    {
      return eResultatVisite.SousElement;
    }

    public override eResultatVisite VisiteCollection(WDCollectionProcedure collection)
    {
      // Entering a collection or window drops the leading segment only when it matches; either way
      // SousElement is returned, so non-matching containers are searched too, still with the same
      // segment.
      if (!this._bDernierElement && collection.NomLogique.Equals(this._sNomElementCourant, StringComparison.OrdinalIgnoreCase))
      {
        this._Depile();
        return eResultatVisite.SousElement;
      }
      return eResultatVisite.SousElement;
    }

    public override eResultatVisite VisiteFenetre(IWDFenetre fenetre)
    {
      if (!this._bDernierElement && fenetre.NomLogique.Equals(this._sNomElementCourant, StringComparison.OrdinalIgnoreCase))
      {
        this._Depile();
        return eResultatVisite.SousElement;
      }
      return eResultatVisite.SousElement;
    }

    /// <summary>
    /// Controls, variables, menus and menu options are not searched below and end with Termine.
    /// </summary>
    public override eResultatVisite VisiteChamp(IWDChamp champ)
    {
      return eResultatVisite.Termine;
    }

    public override eResultatVisite VisiteVariableGlobale(string sNom, WDObjet variable)
    {
      return eResultatVisite.Termine;
    }

    public override eResultatVisite VisiteProcedure(String sNomLogique, String sNomGenere, Type typeObjet, Object instance)
    {
      // A procedure matches only once every container segment has been consumed: "COL.Proc"
      // matches Proc after COL was entered, while a procedure named COL is skipped because two
      // segments remain.
      if (this._bDernierElement && sNomLogique.Equals(this._sNomElementCourant, StringComparison.OrdinalIgnoreCase))
      {
        this._bInitMethodeInfo(sNomLogique, sNomGenere, typeObjet, instance);
        return eResultatVisite.Abandon;
      }
      return eResultatVisite.Termine;
    }
    public override eResultatVisite VisiteMenu(IWDMenuPrincipal menu)
    {
      return eResultatVisite.Termine;
    }

    public override eResultatVisite VisiteOptionMenu(IWDOptionMenu OptionMenu)
    {
      return eResultatVisite.Termine;
    }

    protected  String _sNomElementCourant
    {
      get
      {
          return this.m_QueueElements.Peek();
      }
    }

    protected Boolean _bDernierElement
    {
      get
      {
        return this.m_QueueElements.Count <= 1;
      }
    }
    Queue<String> m_QueueElements = new Queue<string>();

    protected void _Depile()
    {
      this.m_QueueElements.Dequeue();
    }
  }
}
