/*
 * Exception for WL-level errors. Each constructor snapshots the current ContexteExecution: its
 * PCode stack and the name of the running WL function. It can also keep an Erreur whose
 * unformatted message is filled in with the given arguments. sFormateMessageComplet turns that
 * snapshot into the text that ErreurWL shows. GEN_Reset clears the fatal-error state of the
 * current context.
 */
namespace GARRIRO.Public.Core
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using GARRIRO.Interne.Core;
    using GARRIRO.Public.Core.Contexte;
    using GARRIRO.Interne.Util;
    using GARRIRO.MSG;

    public class WDException : Exception
    {
        public Stack<PCodeEnCours> Pile { get; private set; }
        public String FonctionWLEnCours { get; private set; }
        public Erreur Erreur { get; private set; }

        #region Constructeurs

        public WDException()
            : base()
        {
            __InitPile();
        }

        public WDException(String sMessage)
            : base(sMessage)
        {
            __InitPile();
        }

        /// <summary>
        /// The message is MessageNonFormate formatted with args, so placeholders in the message
        /// must match the arguments.
        /// </summary>
        public WDException(Erreur e, params object[] args)
            : base(String.Format(e.MessageNonFormate, args))
        {
            Erreur = e;
            __InitPile();
        }

        public WDException(String sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
            __InitPile();
        }

        public WDException(Erreur e, Exception innerException, params object[] args)
            : base(String.Format(e.MessageNonFormate, args), innerException)
        {
            Erreur = e;
            __InitPile();
        }

        #endregion

        private void __InitPile()
        {
            Pile = new Stack<PCodeEnCours>();
            var ctx = ContexteExecution.s_GetContexteExecutionCourant();
            // ToArray lists the stack top first. Pushing from the last element back to the first
            // rebuilds the same order: a context stack C, B, A (top C) gives [C, B, A], pushed as
            // A, B, C, so Peek returns C.
            PCodeEnCours[] pile = ctx.PilePCode.ToArray();
            for (int i = 0; i < pile.Length; ++i)
            {
                Pile.Push(pile[pile.Length - 1 - i]);
            }

            FonctionWLEnCours = ctx.FonctionWLEnCours;
        }

        public static void GEN_Reset()
        {
            var ctx = ContexteExecution.s_GetContexteExecutionCourant();
            Throw.IfNull(ctx);

            ctx.RAZErreurFatale(null);
        }

        public String sFormateMessageComplet()
        {
            // Peek throws on an empty Pile; AfficheErreur sends only exceptions with a non-empty
            // Pile here.
            PCodeEnCours pCodeEnCours = Pile.Peek();

            StringBuilder sb = new StringBuilder();
            // The header names either the running WL function or, when there is none, the top
            // PCode entry.
            if (string.IsNullOrEmpty(FonctionWLEnCours))
            {
                sb.AppendLine(pCodeEnCours.GEN_Libelle);
            }
            else
            {
                sb.AppendFormat(Core.IDS_ERRPASSE, FonctionWLEnCours);
                sb.AppendLine();
            }

            // An empty message with an inner exception shows only the inner message. Otherwise the
            // own message comes first, then any inner message after a separator.
            if (Message.Length == 0 && InnerException != null)
            {
                sb.AppendLine();
                sb.AppendLine(InnerException.Message);
            }
            else
            {
                sb.AppendLine();
                sb.AppendLine(Message);

                if (InnerException != null)
                {
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.AppendLine("-----------------------------------------------------");
                    sb.AppendLine();
                    sb.AppendLine(InnerException.Message);
                }
            }

            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("-----------------------------------------------------");
            sb.AppendLine(Core.IDS_PILEDESAPPELS);
            // Enumerates from the top of the stack down, so the innermost call is listed first.
            foreach (PCodeEnCours p in Pile)
            {
                sb.AppendLine(p.GEN_Libelle);
            }

            return sb.ToString();
        }
    }
}
