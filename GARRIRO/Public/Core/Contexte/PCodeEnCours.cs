/*
 * Records which kind of p-code is running and the object that contains it; both are set once by
 * the constructor, while GEN_Libelle stays writable afterwards.
 */
using System;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.Constantes;

namespace GARRIRO.Public.Core.Contexte 
{
    public class PCodeEnCours
    {
        public TypePCODE Type {
            get;
            private set ;
        }
        public CObjetAPCode ObjetACodeConteneur {
            get;
            private set;
        }
        public String GEN_Libelle
        {
            get;
            set;
        }
        public PCodeEnCours(TypePCODE type, CObjetAPCode ObjetContenantLePCode)
        {
            Type = type;
            ObjetACodeConteneur = ObjetContenantLePCode;
        }
    }
}
