/*
 * Hands out stopwatches by number, with one table per context. ContexteChronometre registers
 * itself with ContexteManager in its static constructor, Instance looks it up in the current
 * manager, and GetChronometre returns the stopwatch stored for a number or creates one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using GARRIRO.Interne.Core;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Core.Contexte;

namespace GARRIRO.Interne.WL.VM
{
    public class Chronometre : Stopwatch
    {
        public Chronometre() : base()
        { 
        }
    }

    public class ContexteChronometre : IWDContexte
    {
        public override TypeContexte Type
        {
            get
            {
                return TypeContexte.CTX_CHRONOMETRE;
            }
        }

        public override bool Global
        {
            get
            {
                return false;
            }
        }

        static ContexteChronometre()
        {
            ContexteManager.s_DeclareContexte(TypeContexte.CTX_CHRONOMETRE, typeof(ContexteChronometre));
        }

        public static ContexteChronometre Instance
        {
            get { return ContexteManager.Current.GetContexte(TypeContexte.CTX_CHRONOMETRE) as ContexteChronometre; }
        }

        private Dictionary<int, Chronometre> m_TableChronometre = new Dictionary<int, Chronometre>();

        public Chronometre GetChronometre(int nChronometre)
        {
            Chronometre Chronometre;
            if(m_TableChronometre.TryGetValue(nChronometre, out Chronometre))
                return Chronometre;
            // An unknown number gets a new stopwatch that is not yet running, and it is stored so
            // that later calls with that number reach the same instance.
            Chronometre = new Chronometre();
            m_TableChronometre.Add(nChronometre, Chronometre);
            return Chronometre;
        }
    }
}
