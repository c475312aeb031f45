using System;
using System.Collections.Generic;
using System.Windows;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.IHM.ChampALibelle;
using GARRIRO.Interne.IHM.ChampZR;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
namespace GARRIRO.Public.IHM.ChampZR
{
	/// <summary>
	/// Keeps two parallel sequences: m_ListeItems (the data) and the UI item collection, which must
	/// stay in the same order because UI edits reuse the C index of the data list. Positions
	/// exposed to callers are WL indices, 1-based; the list is 0-based and converted with UtilCore.
	/// </summary>
	public abstract class WDZoneRepetee : WDChampALibelle, IWDChampAItems
	{
		#region private fields

		private UIClientZoneRepetee m_UIZoneRepetee = null;

        private List<ItemZR> m_ListeItems = new List<ItemZR>();

        private List<AttributZR> m_ListeAttributs = new List<AttributZR>();

        private TriZR m_Tri = null;

        /// <summary>
        /// WL index of the selected row; -1 or any value outside 1..Occurrence means no valid
        /// selection. It is only updated by OnSelectionChanged, so deletes, moves and sorts do not
        /// shift it.
        /// </summary>
        private int m_nIndiceWLSelection = -1; // indice WL de la sélection

		//-----------------------------------------------------------------------------
		#endregion
		
		
		#region architecture
		
		protected abstract ItemZR GEN_vCreeItemZR();
		
		#endregion
		#region définition de l'objet (Champ)
		
		// Constructeur
		public WDZoneRepetee()
		{
            // The UI root is created first and linked both ways before the client area is read, so
            // m_UIZoneRepetee is never null after construction.
            UIZoneRepetee uiRoot = new UIZoneRepetee();
            base.UIControl = uiRoot;
            uiRoot.ChampWD = this;
            m_UIZoneRepetee = uiRoot.UIClientZoneRepetee;
		}
		
		// Type WL du champ
		public override string GetNomType()
		{
			return MSG.ChampZR.IDS_ZONEREPETEE ;
		}
		
		#region Exécution de code
		
		// Exécution du code
		protected override WDObjet _vDoExecute(PCodeEnCours PCode, params WDObjet[] parametres)
		{
			switch(PCode.Type)
			{
				// Entry, exit and selection each run their own trigger.
				// GEN_vPCODE_Modification is not reached from this switch.
				case GARRIRO.Interne.Constantes.TypePCODE.TRT_ENTREE:
					return GEN_vPCODE_Entree(PCode);
				
				case GARRIRO.Interne.Constantes.TypePCODE.TRT_SORTIE:
					return GEN_vPCODE_Sortie(PCode);
					
                case GARRIRO.Interne.Constantes.TypePCODE.TRT_SELECTION:
                    return GEN_vPCODE_Selection(PCode);
				default:
					return base._vDoExecute(PCode, parametres);
			}
		}
        // Trigger a executer (sélection)
		protected virtual WDObjet GEN_vPCODE_Selection(PCodeEnCours PCode)
		{return WDVoid.Instance;}
		
		// Trigger a executer (entrée)
		protected virtual WDObjet GEN_vPCODE_Entree(PCodeEnCours PCode)
		{return WDVoid.Instance;}
		
		// Trigger a executer (sortie)
		protected virtual WDObjet GEN_vPCODE_Sortie(PCodeEnCours PCode)
		{return WDVoid.Instance;}
		
		// Trigger a executer (modification)
		protected virtual WDObjet GEN_vPCODE_Modification(PCodeEnCours PCode)
		{return WDVoid.Instance;}
		
		#endregion
		#endregion
		
		#region interface IWDChampAItems

        // Hauteur des items en pixel
        public int GEN_HauteurLigne { get; set; }

		public int Occurrence 
		{ 
			get
			{ 
				return m_ListeItems.Count; 
			}
		}

        #region accesseurs propriétés, méthodes

		// propriété
		public override WDObjet GetPropriete(WDObjet.EPROPRIETE eProp)
		{
			switch(eProp)
			{
				case WDObjet.EPROPRIETE.PropHauteurLigne :
					return new WDEntier(GEN_HauteurLigne);

				default :
					return base.GetPropriete(eProp);
			}
		}
        
		// propriété
		public override void SetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			switch(eProp)
			{
				case WDObjet.EPROPRIETE.PropHauteurLigne :
					GEN_HauteurLigne = newValue.GetInt();
					break;
				
				default :
					base.SetPropriete(eProp, newValue);
					break;
			}
		}
		#endregion

        // crée et initialise un nouvel item dans le thread UI
        private ItemZR __CreeItem()
        {
            ItemZR item = null;
            // Item creation and initialisation run on the UI thread; item is read after the call,
            // so this relies on s_DansThreadUI completing before it returns, otherwise null would
            // be returned.
            SmartDispatch.s_DansThreadUI(() =>
                {
                    item = GEN_vCreeItemZR();
                    item.InitialiserObjet();
                });
            return item;
        }
        
        // ajout d'un item à la fin
        public int nAjouteNouvelItem(params WDObjet[] ValeursAttributs)
            { return __nAjouteNouvelItem( Occurrence + 1, ValeursAttributs ); }

        // insère un nouvel item à wlIndiceInsertion (le premier item existant à cette position (et suivants) sera décalé)
        public int nInsereNouvelItem(int nIndiceInsertionWL, params WDObjet[] ValeursAttributs)
        {
            // Valid range is 1..Occurrence; inserting at Occurrence + 1 must go through
            // nAjouteNouvelItem. On an empty list every index fails here.
            if(nIndiceInsertionWL <= 0 || Occurrence < nIndiceInsertionWL)
            {
                Erreur.ThrowFatal( ErreurCore.INDICE_INVALIDE, nIndiceInsertionWL, 1, Occurrence);
                return 0;
            }
            return __nAjouteNouvelItem(nIndiceInsertionWL, ValeursAttributs);
        }

        // insère un nouvel item juste avant l'item sélectionné (sélection inchangée)
        public int nInsereNouvelItemAvantSelection(params WDObjet[] ValeursAttributs)
            { return __nAjouteNouvelItem(-1, ValeursAttributs); }

        // cœur du code de __nAjouteNouvelItem
        private int __nAjouteNouvelItem(int nIndiceInsertionWL, params WDObjet[] ValeursAttributs)
        {
            // Attribute values are set before the item is added, so __nAddItem can sort on them
            // and ChampToUI shows them; post-binding triggers run last, once the item is in the
            // list.
            ItemZR item = __CreeItem();

            // met à jour les valeurs des attributs
            __SetValeursAttributs(item, ValeursAttributs);

            // Ajoute après le dernier élement (nIndiceInsertionWL > Occurrence) ou avant la sélection (nIndiceInsertionWL < 0)
            int nRetour = __nAddItem(nIndiceInsertionWL, item);

            // exécution des triggers éventuels des champs de l'item
            item.ExecuteTousFils(GARRIRO.Interne.Constantes.TypePCODE.TRT_INIT , new WDObjet[0]);

            return nRetour;
        }
		
        // cœur du code d'ajout d'un item dans la collection
        // ATTENTION : cette méthode appelle ChampToUI() sur l'item inséré !
        private int __nAddItem(int nIndiceInsertionWL, ItemZR item)
        {
            // Returns the WL index where the item really ended up, which may differ from the
            // requested one when a sort is active.
            int nIndiceInsertionReelC = -1;

            // Item ajouté tout à la fin de la collection (ou sélection à null si l'ajout doit se faire "Avant Selection" mais que la sélection est vide)
            if(nIndiceInsertionWL > Occurrence || (nIndiceInsertionWL < 0 && ! SelectionValide))
            {
                m_ListeItems.Add(item);
                nIndiceInsertionReelC = m_ListeItems.Count - 1;
            }
            else // insertion à l'indice voulu ou insertion avant l'élément sélectionné
            {
                // c'est la façon de signifier qu'il faut ajouter l'élement avant la selection
                if(nIndiceInsertionWL < 0)
                    nIndiceInsertionWL = m_nIndiceWLSelection;

                // indice i == 0 pour insertion au début
                if(nIndiceInsertionWL == 0)
                    nIndiceInsertionWL = 1;

                // Example: WL index 3 becomes C index 2, so the new item sits before the item that
                // was third, which shifts to fourth.
                nIndiceInsertionReelC = UtilCore.s_nToIndiceC(nIndiceInsertionWL);
                m_ListeItems.Insert(nIndiceInsertionReelC, item);
            }

            // With an active sort the requested position is discarded: the whole list is resorted
            // and the real index is looked up again.
            if(m_Tri != null)
            {
                // After this resort, other items may have changed place in the data list, so the
                // UI order is rebuilt from the data below.
                m_ListeItems.Sort(m_Tri);
                nIndiceInsertionReelC = m_ListeItems.IndexOf(item);
            }

            // The index is captured before the UI call; an insertion at C index Count - 1 appends
            // to the UI list, any other index inserts at the same position.
            SmartDispatch.s_DansThreadUI(() =>
                {
                    // mise à jour de la valeur de l'item sur l'interface
                    item.ChampToUI();

                    // si oui, ajout du contrôle sur l'UI
                    if(m_Tri != null)
                    {
                        m_UIZoneRepetee.Items.Clear();
                        foreach(ItemZR itemTrie in m_ListeItems)
                            m_UIZoneRepetee.Items.Add(itemTrie.UIControl);
                    }
                    else if(nIndiceInsertionReelC == m_ListeItems.Count - 1)   // ajout tout à la fin ?
                        m_UIZoneRepetee.Items.Add(item.UIControl);
                    else
                        m_UIZoneRepetee.Items.Insert(nIndiceInsertionReelC, item.UIControl);
                });

            return UtilCore.s_nToIndiceWL(nIndiceInsertionReelC);
        }

        // supprime l'item en position nIndiceWL
       public void SupprimeItem(int nIndiceWL)
        {
            int nIndiceC = UtilCore.s_nToIndiceC(nIndiceWL);

            // Checks the C index against 0..Count-1, which matches WL 1..Count; the error reports
            // the bounds in WL terms.
            if(nIndiceC < 0 || m_ListeItems.Count <= nIndiceC)
            {
                Erreur.ThrowFatal(ErreurCore.INDICE_INVALIDE, nIndiceWL, 1, m_ListeItems.Count );
                return;
            }

            // The UI row is removed at the same C index as the data row, which is correct only
            // while both lists are in step.
            SmartDispatch.s_DansThreadUI(() =>
                {
		            m_UIZoneRepetee.Items.RemoveAt(nIndiceC);
                });
            m_ListeItems.RemoveAt(nIndiceC);
		}

        // supprime l'item spécifié (doit être à un indice >= 0)
        public void SupprimeItem(ItemZR item)
        {
            SmartDispatch.s_DansThreadUI(() =>
                {
                    m_UIZoneRepetee.Items.Remove(item.UIControl);
                });
            // Removes by reference; an item not in the list is silently ignored by List.Remove.
            m_ListeItems.Remove(item);
        }

        // Vide la collection
        public void SupprimeTout()
        {
            SmartDispatch.s_DansThreadUI(() =>
                {
                    m_UIZoneRepetee.Items.Clear();
                });
            m_ListeItems.Clear();
        }

        // Positionne un élément en première position
        public void Positionne(int nIndexWL, bool bScrollingMinimum)
        {
            m_UIZoneRepetee.Positionne(nIndexWL, bScrollingMinimum);
        }

        // indice WL de la première ligne visible
        public int IndexWLPremierVisible
        {
            get
            {
                return m_UIZoneRepetee.IndexWLPremierVisible;
            }
        }

        // modifie l'item à l'indice WL spécifié (la sélection si nIndiceWL <= 0)
        // Surcharges
        public void Modifie(int nIndiceWL, params WDObjet[] args)
        {
            ItemZR item = null;

            // A zero or negative index targets the selection; without a valid selection the call
            // does nothing and raises no error.
            if(nIndiceWL <= 0)
            { 
                if(!this.SelectionValide) 
                    return;
                item = Selection; 
            }
            else
                item = GetItemParIndiceWL(nIndiceWL);

            Throw.IfNull(item);

            // met à jour les valeurs des attributs
            for(int i = 0; i < Math.Min(args.Length, m_ListeAttributs.Count); i++)
            {
                AttributZR attr = m_ListeAttributs[i];
                // annule le tri s'il n'est plus valide suite à un changement d'une des clés
                __AnnuleTri(attr);

                item.SetValeurAttribut( attr, args[i] );
            }
        }

        // modifie un attribut de l'item à l'indice WL spécifié (la sélection si nIndiceWL <= 0)
        // Surcharges
        internal void Modifie(AttributZR attribut, int nIndiceWL, WDObjet valeur)
        {
            ItemZR item = null;

            if(nIndiceWL <= 0)
            {
                if(!this.SelectionValide) 
                    return;
                item = Selection;
            }
            else
                item = GetItemParIndiceWL(nIndiceWL);

            Throw.IfNull(item);

                // annule le tri s'il n'est plus valide suite à un changement d'une des clés
            __AnnuleTri(attribut);
            item.SetValeurAttribut(attribut, valeur);
        }

        
        // Recherche, à partir de l'indice WL nIndiceWLDebut, l'item dont l'attribut correspond à la valeur recherchée
        // retourne l'index en WLangage, -1 si pas trouvé
        internal int nCherche(AttributZR attribut, string sValeurRecherchee, GARRIRO.Interne.IHM.ChampZR.RechercheZR.TypeRecherche eTypeRecherche, int nIndiceWLDebut)
        {
            GARRIRO.Interne.Util.Throw.IfNull(attribut);

            // A start past the last row returns -1 without error; a start below 1 is clamped to
            // the first row.
            if(nIndiceWLDebut > this.Occurrence)
                return -1;

            if(nIndiceWLDebut < 1)
                nIndiceWLDebut = 1;

            List<ItemZR> listeItemsParcourus;

            if(nIndiceWLDebut == 1)
                listeItemsParcourus = m_ListeItems;
            else
                listeItemsParcourus = m_ListeItems.GetRange( UtilCore.s_nToIndiceC(nIndiceWLDebut), this.Occurrence - nIndiceWLDebut + 1);

            RechercheZR recherche = new GARRIRO.Interne.IHM.ChampZR.RechercheZR(attribut, sValeurRecherchee, eTypeRecherche);

            ItemZR item = recherche.Cherche(listeItemsParcourus);

            if(item == null)
                return -1;
            
            return UtilCore.s_nToIndiceWL( m_ListeItems.IndexOf(item) );
		}

		// Retourne l'indice WL du d'item à la position (x,y)
        public int nGetIndexWLItemXY(int x, int y, bool bCoordonneesAbsolues)
        {
            return m_UIZoneRepetee.nGetIndexWLItemXY(x, y, bCoordonneesAbsolues);
        }

        // Retourne le champ à la position (x,y)
        public IWDChamp GetChampXY(int x, int y, bool bCoordonneesAbsolues)
        {
            IUIControl uiChamp = m_UIZoneRepetee.GetChampXY(x, y, bCoordonneesAbsolues);
            if(uiChamp == null)
                return null;

            // !! soit c'est un Item de Zone répétée, soit c'est un champ contenu dans l'item (ou un sous champ du champ de l'item !)
            return uiChamp.ChampWD as IWDChamp;
        }
        
		// déplace l'item source (-1 = sélection) à la position destination
		public int nDeplace(int nIndiceWLSource, int nIndiceWLDestination)
		{
            // -1 means the selection; if there is no valid selection GetItemParIndiceWL raises the
            // invalid index error.
            if(nIndiceWLSource == -1)
                nIndiceWLSource = m_nIndiceWLSelection;

            ItemZR item = GetItemParIndiceWL(nIndiceWLSource);

            if(nIndiceWLDestination < 1 || this.Occurrence < nIndiceWLDestination)
            {
                Erreur.ThrowFatal(ErreurCore.INDICE_INVALIDE, nIndiceWLDestination, 1, this.Occurrence);
                return -1;
            }

            if(nIndiceWLSource == nIndiceWLDestination)
                return nIndiceWLDestination;

            // Removing before inserting makes the destination index refer to the list without the
            // item, so the item ends exactly at the destination; the UI applies the same two
            // steps.
            m_ListeItems.Remove(item);
			m_ListeItems.Insert(UtilCore.s_nToIndiceC(nIndiceWLDestination), item);

            SmartDispatch.s_DansThreadUI(() =>
                {
                    m_UIZoneRepetee.Items.Remove(item.UIControl);
                    m_UIZoneRepetee.Items.Insert(UtilCore.s_nToIndiceC(nIndiceWLDestination), item.UIControl);
                });

            return nIndiceWLDestination;
        }
		
		// échange l'item source (-1 = sélection) et l'item destination
		public int nEchange(int nIndiceWLSource, int nIndiceWLDestination)
		{
            if(nIndiceWLSource == -1)
                nIndiceWLSource = m_nIndiceWLSelection;

            ItemZR itemSrc = GetItemParIndiceWL(nIndiceWLSource);
            ItemZR itemDest = GetItemParIndiceWL(nIndiceWLDestination);

            // Both lookups run first, so an invalid index on either side raises an error even when
            // source equals destination.
            if(nIndiceWLSource == nIndiceWLDestination)
                return nIndiceWLDestination;

            m_ListeItems.Remove(itemSrc);
            m_ListeItems.Remove(itemDest);
            // The lower index is refilled first: with both items removed, inserting at the lower
            // position first keeps the higher target valid. Example: swap 2 and 5 in 6 items puts
            // item 5 at C index 1, then item 2 at C index 4.
            if(nIndiceWLSource < nIndiceWLDestination)
            {
                m_ListeItems.Insert(UtilCore.s_nToIndiceC(nIndiceWLSource), itemDest);
                m_ListeItems.Insert(UtilCore.s_nToIndiceC(nIndiceWLDestination), itemSrc);

                SmartDispatch.s_DansThreadUI(() =>
                    {
                        m_UIZoneRepetee.Items.Remove(itemDest.UIControl);
                        m_UIZoneRepetee.Items.Remove(itemSrc.UIControl);
                        m_UIZoneRepetee.Items.Insert(UtilCore.s_nToIndiceC(nIndiceWLSource), itemDest.UIControl);
                        m_UIZoneRepetee.Items.Insert(UtilCore.s_nToIndiceC(nIndiceWLDestination), itemSrc.UIControl);
                    });
            }
            else
            {
                m_ListeItems.Insert(UtilCore.s_nToIndiceC(nIndiceWLDestination), itemSrc);
                m_ListeItems.Insert(UtilCore.s_nToIndiceC(nIndiceWLSource), itemDest);

                SmartDispatch.s_DansThreadUI(() =>
                    {
                        m_UIZoneRepetee.Items.Remove(itemSrc.UIControl);
                        m_UIZoneRepetee.Items.Remove(itemDest.UIControl);
                        m_UIZoneRepetee.Items.Insert(UtilCore.s_nToIndiceC(nIndiceWLDestination), itemSrc.UIControl);
                        m_UIZoneRepetee.Items.Insert(UtilCore.s_nToIndiceC(nIndiceWLSource), itemDest.UIControl);
                    });
            }
            return nIndiceWLDestination;
		}

        // raisonement en indice WL
        // Source position vaut -1 -> position de la selection
        public int nGetIndiceWLDeplacementRelatif(int nIndiceWLSource, string sDeplacementRelatif)
        {
            if(nIndiceWLSource == -1)
                nIndiceWLSource = m_nIndiceWLSelection;

            // The source is checked here but the relative move itself is resolved by the UI layer,
            // which sees the visible order.
            if (nIndiceWLSource < 1 || Occurrence < nIndiceWLSource)
            {
                Erreur.ThrowFatal(ErreurCore.INDICE_INVALIDE, nIndiceWLSource, 1, this.Occurrence);
                return -1;
            }

            return m_UIZoneRepetee.nGetIndiceWLDeplacementRelatif(nIndiceWLSource, sDeplacementRelatif);
        }

        #region accesseurs attributs (en Wlangage, on utilise l'indice, en WDR, on peut directement le nom :: )

        // utilisé par ::
        internal System.Collections.Generic.IList<AttributZR> ListeAttributs
        {
            // The live list is returned; callers must not modify it, since attribute positions
            // match value positions in Modifie and __SetValeursAttributs.
            get
            {
                // !! ReadOnly !!
                return m_ListeAttributs;
            }
        }
        
        // Retourne l'attribut de nom spécifié (erreur si pas trouvé)
        public AttributZR GEN_GetAttributParNom(string sNomAttribut)
        {
            AttributZR attrTrouve;
            if(bTryGetAttributParNom(sNomAttribut, out attrTrouve))
                return attrTrouve;

            Erreur.ThrowFatal( ErreurCore.ELEMENT_INCONNU, sNomAttribut);
            return null;
        }

        public bool bTryGetAttributParNom(string sNomAttribut, out AttributZR AttributTrouve)
        {
            // Linear search with the logical name comparer; the first match wins if two attributes
            // share a name.
            foreach(AttributZR attr in m_ListeAttributs)
                if(ComparateurChaine.CompareNomLogique.Equals(sNomAttribut, attr.NomLogique))
                {
                    AttributTrouve = attr;
                    return true;
                }
            AttributTrouve = null;
            return false;
        }
            
        // code commun à tous les items
        protected void GEN_DeclareAttribut(string sNomAttribut, string sNomChampCible, WDObjet.EPROPRIETE ePropriete)
        {
            AttributZR attr = new AttributZR(this, sNomAttribut, sNomChampCible, ePropriete);

            m_ListeAttributs.Add(attr);
        }

        // Met à jour les valeurs des attributs d'un item (appelé à la construction d'un item)
        private void __SetValeursAttributs(ItemZR item, WDObjet[] ValeursAttributs)
        {
            // il peut y avoir plus d'arguments passé en paramètre que le nb d'attributs défini
            // -> par conséquent, on n'autorise pas le passage de paramètres "implicites"
            int Length = Math.Min(ValeursAttributs.Length, m_ListeAttributs.Count);

            for(int i = 0; i < Length; i++)
            {
                AttributZR attr = m_ListeAttributs[i];

                // duplique la valeur (on un conteneur par valeur)
                WDObjet valeur = ValeursAttributs[i].Clone();

                item.SetValeurAttribut(attr, valeur);
            }

        }

        #endregion

        #region Tri

        // Déclenche le tri spécifié
        internal void Trie(GARRIRO.Interne.IHM.ChampZR.TriZR tri)
        {
            m_Tri = tri;
            // A null sort only clears the current sort; the existing order of rows is kept.
            if(m_Tri == null)
                return;

            m_ListeItems.Sort(m_Tri);
            SmartDispatch.s_DansThreadUI(() =>
                {
                    // The UI list is rebuilt entirely from the sorted data, restoring the
                    // invariant that both lists share one order.
                    m_UIZoneRepetee.Items.Clear();
                    foreach(ItemZR item in m_ListeItems)
		                m_UIZoneRepetee.Items.Add(item.UIControl);
                });
        }

        public bool bTrieToutAttribut(bool bCroissant)
        {
            TriZR tri = new TriZR();
            // If any attribute cannot be added as a key the method returns false and the current
            // sort is left unchanged.
            foreach(AttributZR attr in m_ListeAttributs)
                if(! tri.bAjouteTri(attr.NomLogique, bCroissant) )
                    return false;

            this.Trie(tri);

            return true;
        }

        // annule le tri s'il n'est plus valide suite à un changement d'une des clés, lancement par SetValeurAttribut
        private void __AnnuleTri(AttributZR attribut)
        {
            if(m_Tri != null)
                m_Tri.AnnuleTri(attribut.NomLogique);
        }

        #endregion
        
        #region sélection

        // surcharge l'accesseur override de WDObjet
        public override WDObjet GetSousElement(int Indice)
        {
            return GetItemParIndiceWL(Indice);
        }
        
        public override WDObjet GetSousElement(String Nom)
        {
            // retourne le sous-élément de nom spécifié de la sélection
            if(this.SelectionValide)
                return Selection.GetSousElement(Nom);

            return null;
        }

        public override WDObjet GetSousElement(WDObjet SousElement)
        {
            // A numeric sub-element is an item index; a string is a name looked up in the
            // selection. Otherwise the wrapped value is tried the same way before raising an
            // error.
            if(SousElement.EstTypeNumerique())
                return GetSousElement( SousElement.GetInt() );

            if(SousElement.EstTypeChaine())
                return GetSousElement( SousElement.GetString() );

            WDObjet value = SousElement.Valeur;
            if(value != null)
            {
                if(value.EstTypeNumerique())
                    return GetSousElement( value.GetInt() );

                if(value.EstTypeChaine())
                    return GetSousElement( value.GetString() );
            }
            
            Erreur.ThrowFatal(ErreurCore.ELEMENT_INCONNU, SousElement.GetString());
            return null;

        }

        // Récupère l'item à la position spécifiée
        public ItemZR GetItemParIndiceWL(int nIndiceWL)
		{
            int nIndiceC = UtilCore.s_nToIndiceC(nIndiceWL);

            // appel de GetItemParIndiceC inline
            if(nIndiceC < 0 || m_ListeItems.Count <= nIndiceC)
            {
                // The error reports the allowed range 1..Count in WL indices.
                Erreur.ThrowFatal( ErreurCore.INDICE_INVALIDE, nIndiceWL, 1, m_ListeItems.Count);
                return null;
            }
   
            return m_ListeItems[nIndiceC];
		}

        #region Selection

		public int IndiceWLSelection { get {return m_nIndiceWLSelection;} }
		
        // appelé lors d'un changement de position de la sélection
		public void OnSelectionChanged(int nNouvelIndiceC)
		{
            // Receives a C index from the UI and stores it as WL, so -1 from the UI becomes 0,
            // which SelectionValide treats as no selection.
            m_nIndiceWLSelection = UtilCore.s_nToIndiceWL(nNouvelIndiceC);
		}

        public void SetSelection(WDChamp NouvelleSelection)
        {
            m_UIZoneRepetee.SetSelection(NouvelleSelection.UIControl);
        }

        // Retourne l'item sélectionné
        public ItemZR Selection { get { return GetItemParIndiceWL(m_nIndiceWLSelection); } }
        
        // Retourne true s'il y a une selection valide
        public bool SelectionValide { get { return 0 < m_nIndiceWLSelection && m_nIndiceWLSelection <= this.Occurrence; } }

        #endregion

        #endregion


        #region overrides de WDObjet
        
		// retourne la valeur de l'attribut de la sélection (null si pas de sélection valide)
        public WDObjet GEN_GetValeurAttribut(string sNomAttribut)
		{
            if(! SelectionValide)
                return null;

            ItemZR item = Selection;

            return item.GEN_GetValeurAttribut(sNomAttribut);
		}
		#endregion
		#endregion
		
		#region méthodes implémentée de l'interface IDescriptionComposant
		
        // Visitor pattern :
        // renvoie Abandon + Termine
		protected override GARRIRO.Interne.Util.eResultatVisite GEN_vVisite(GARRIRO.Interne.Util.IVisiteur visiteur)
		{
			GARRIRO.Interne.Util.eResultatVisite eRetour = base.GEN_vVisite(visiteur);

			// On SousElement the attributes are visited, then the selected item; any Abandon
			// stops at once, otherwise the visit continues.
			if(eRetour == GARRIRO.Interne.Util.eResultatVisite.SousElement)
			{
				foreach(AttributZR attr in m_ListeAttributs)
				{
					eRetour = attr.Visite(visiteur);
					if(eRetour == GARRIRO.Interne.Util.eResultatVisite.Abandon)
						return eRetour;
				}
                // Descend dans la visite de la sélection
                if(SelectionValide)
                {
                    eRetour = this.Selection.VisiteSousElement(visiteur);
                    if(eRetour == GARRIRO.Interne.Util.eResultatVisite.Abandon)
                        return eRetour;
                }


                return GARRIRO.Interne.Util.eResultatVisite.Termine;
            }
			
			// Parent hands the visit to the parent; with no parent the visit ends (Termine).
			if(eRetour == GARRIRO.Interne.Util.eResultatVisite.Parent)
			{
				GARRIRO.Interne.Core.ObjetAPCode.CObjetAPCode Parent = GEN_Parent;

				
				if(Parent != null)
					return Parent.Visite(visiteur);

				return GARRIRO.Interne.Util.eResultatVisite.Termine;
			}

			return eRetour;
		}

        #region Ancrages

        public override void vAppliqueAncrage(double dOffsetX, double dOffsetY)
        {
            base.vAppliqueAncrage(dOffsetX, dOffsetY);
            // Anchoring is applied to every item after the control itself.
            foreach(ItemZR item in m_ListeItems)
                item.vAppliqueAncrage(dOffsetX, dOffsetY);

        }
        #endregion
		#endregion	
	}
}
