/*
 * Keeps a container field's children in a dictionary keyed by field name, compared with
 * ComparateurChaine.CompareNomLogique, and links itself to the UIConteneur that displays them.
 * Derived classes register children through GEN_AjouteChamp during initialisation.
 * Post-initialisation then asks the UI to rebuild its panel from that list. Release, PCODE
 * execution, visitor traversal and anchoring are each passed on to every child in dictionary
 * order.
 */
using System.Collections.Generic;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.IHM;

namespace GARRIRO.Interne.IHM.ChampConteneur
{
    // Classe de base pour les champs contenant d'autres fils
    // Contient les méthode pour manipuler les listes de fils
    public abstract partial class WDConteneur : WDChamp
    {
        public WDConteneur(UIConteneur uiConteneur)
        {
            // Les fils du conteneurs sont sockés sous la forme "Nom champ" =  WDChamp
            m_DicoChamps = new Dictionary<string, WDChamp>(Util.ComparateurChaine.CompareNomLogique);

            // The same UIConteneur serves as both the container UI and the field's general UI
            // control.
            this.UIControlConteneur = uiConteneur;
            this.UIControl = uiConteneur;

            Throw.IfNull(UIControl);
            // This back-link lets the UIConteneur read ListeChamps through ChampWD when it
            // rebuilds its panel.
            UIControl.ChampWD = this;
        }

        public override void Release()
        {
            // Children are released before the container's own base release.
            foreach (var champ in this.ListeChamps)
            {
                champ.Release();
            }
            base.Release();
        }

        #region Chargement et Initialisation
        protected override void _vInitialiserObjet()
        {
            // The container's own objects are initialised before its sub-objects, which register
            // the children.
            GEN_vInitialiserObjet();
            this.GEN_vInitialiserSousObjets();
        }

        protected virtual void GEN_vInitialiserSousObjets()
        {
        }

        protected override void _vPostInitialiserObjet()
        {
            // The UI is rebuilt only after initialisation, so every child added by GEN_AjouteChamp
            // is shown.
            this.UIControlConteneur.OnChangeListeChamps();
            base._vPostInitialiserObjet();
        }
        #endregion

        #region Champs(x)
        public Dictionary<string, WDChamp>.ValueCollection ListeChamps
        {
            // This is a live view of the dictionary's values, so later additions show up in it.
            // Adding a child while the view is being enumerated throws.
            get { return m_DicoChamps.Values; }
        }
        public WDChamp GetChamp(string nom)
        {
            WDChamp champ = null;
            // Returns null for an unknown name. A null name makes TryGetValue throw
            // ArgumentNullException.
            if (m_DicoChamps.TryGetValue(nom, out champ))
            {
                return champ;
            }
            return null;
        }

        // GEN_AjouteChamp : à appeler par les fils après l'appel à leur base
        // Cette méthode se charge d'ajouter le champ à la liste
        protected virtual void GEN_AjouteChamp(WDChamp champ)
        {
            // Add throws ArgumentException if another child already has a name that is equal under
            // CompareNomLogique.
            m_DicoChamps.Add(champ.GEN_Nom, champ);
        }

        public void ChampToUI()
        {
			this.UIControlConteneur.OnChangeListeChamps();
        }
        #endregion

        #region Gestion des événements concernés par les conteneurs
        public void ExecuteTousFils(TypePCODE eType, params WDObjet[] args)
        {
            foreach (var champs in this.ListeChamps)
            {
                // The same args array goes to every child.
                champs.Execute(eType, args);
            }
        }
        #endregion

        #region Visite
        protected override eResultatVisite GEN_vVisite(IVisiteur visiteur)
        {
            eResultatVisite eResVisite = base.GEN_vVisite(visiteur);

            switch (eResVisite)
            {
                case eResultatVisite.SousElement:
                    // Children are visited only if the visitor asks for fields. The result is then
                    // Termine unless a child returns Abandon.
                    if (visiteur.bVisiteChamps())
                    {
                        foreach (KeyValuePair<string, WDChamp> paire in m_DicoChamps)
                        {
                            eResVisite = paire.Value.Visite(visiteur);
                            if (eResVisite == eResultatVisite.Abandon)
                            {
                                return eResVisite;
                            }
                        }
                    }
                    return eResultatVisite.Termine;

                case eResultatVisite.Parent:
                    CObjetAPCode parent = GEN_Parent;
                    if (parent != null)
                    {
                        // Parent hands the visit up to the parent, or finishes if there
                        // is none.
                        return parent.Visite(visiteur);
                    }
                    return eResultatVisite.Termine;
            }
            // Any other result from the base visit is returned unchanged.
            return eResVisite;

        }
        public eResultatVisite VisiteSousElement(IVisiteur visiteur)
        {
            foreach (KeyValuePair<string, WDChamp> paire in m_DicoChamps)
            {
                eResultatVisite eResVisite = paire.Value.Visite(visiteur);
                // As in GEN_vVisite, only Abandon ends the loop: a child that does not match
                // reports Termine and its siblings are still visited.
                if (eResVisite == eResultatVisite.Abandon)
                {
                    return eResVisite;
                }
            }
            return eResultatVisite.Termine;
        }
        #endregion

        #region Ancrage
        public override void vAppliqueAncrage(double dOffsetX, double dOffsetY)
        {
            base.vAppliqueAncrage(dOffsetX, dOffsetY);

            // Only anchored dimensions pass an offset to the children. For example, dOffsetX 10
            // with dLargeur 0.5 gives each child an offset of 5.
            double dOffsetXToApply = 0, dOffsetYToApply = 0;

            if (Ancrage().bAncreLargeur)
            {
                dOffsetXToApply = (dOffsetX * Ancrage().dLargeur);
            }
            if (Ancrage().bAncreHauteur)
            {
                dOffsetYToApply = (dOffsetY * Ancrage().dHauteur);
            }

            // When neither dimension is anchored, or both offsets are zero, the children are left
            // untouched.
            if (dOffsetXToApply == 0 && dOffsetYToApply == 0)
            {
                return;
            }

            foreach (WDChamp champ in this.ListeChamps)
            {
                champ.vAppliqueAncrage(dOffsetXToApply, dOffsetYToApply);
            }
        }
        #endregion


    }
}
