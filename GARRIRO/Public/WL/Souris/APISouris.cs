/*
 * Returns the mouse position relative to the field under the cursor as WL integers, read from the
 * global mouse context. Each call is wrapped in a WL function notification scope.
 */
namespace GARRIRO.Public.WL.Souris {

	using GARRIRO.Interne.WL.Souris;
	using GARRIRO.MSG;
	using GARRIRO.Public.Core.Contexte;
	using GARRIRO.Public.Core.Types;


	public static class APISouris {

		#region méthodes statiques

		#region GEN_

		public static WDObjet GEN_SourisPosX() {
			WDObjet wdRes;
			using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.SourisPosX, false)) {
				// When no window is running, -1 is returned instead of a coordinate.
				if (ContexteExecution.s_GetContexteExecutionCourant().FenetreEnExecution == null) {
					wdRes = WDObjet.Create(-1);
				} else {
					// The cast truncates toward zero, so 12.7 gives 12.
					wdRes = new WDEntier((int)ContexteSouris.Instance.PositionRelative.X);
				}
			}
			return wdRes;
		}

		public static WDObjet GEN_SourisPosY() {
			WDObjet wdRes;
			using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.SourisPosY, false)) {
				if (ContexteExecution.s_GetContexteExecutionCourant().FenetreEnExecution == null) {
					wdRes = WDObjet.Create(-1);
				} else {
					// Same as GEN_SourisPosX, on the vertical axis.
					wdRes = new WDEntier((int)ContexteSouris.Instance.PositionRelative.Y);
				}
			}
			return wdRes;
		}

		#endregion

		#endregion
	}
}
