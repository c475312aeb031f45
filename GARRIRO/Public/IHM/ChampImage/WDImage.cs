/*
 * Public image field object. It creates a UIImage, links it back to this field and keeps its
 * client area. The TRT_CLIC p-code is routed to the overridable GEN_vPCODE_Clic, whose default
 * returns WDVoid, and other p-codes go to the base field. The drawing methods forward to the
 * client area.
 */
using System;
using System.Windows.Controls;

using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.IHM.ChampImage;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;

namespace GARRIRO.Public.IHM.ChampImage
{
	public class WDImage : GARRIRO.Interne.IHM.ChampALibelle.WDChampALibelle
	{
		private GARRIRO.Interne.IHM.ChampImage.UIClientImage m_UIClientImage;

		public WDImage()
		{
			UIImage uiImage = new UIImage();
			this.UIControl = uiImage;
			// The back link lets the UI run this field's click code when tapped.
			this.UIControl.ChampWD = this;
			this.m_UIClientImage = uiImage.UIClientImage;
		}

		//-1===============================================================
		public override string GetNomType()
		{
			// The type name comes from the localized "Image" resource string.
			return GARRIRO.MSG.ChampImage.Image;
		}

		//-2===============================================================
		protected override WDObjet _vDoExecute(PCodeEnCours PCode, params WDObjet[] parametres)
		{
			switch (PCode.Type)
			{
				case TypePCODE.TRT_CLIC:
					// Subclasses override GEN_vPCODE_Clic to give the click its behaviour.
					return GEN_vPCODE_Clic(PCode);
			}

			return base._vDoExecute(PCode, parametres);
		}

		//-2-A-1===============================================================
		protected virtual WDObjet GEN_vPCODE_Clic(PCodeEnCours PCode)
		{
			return WDVoid.Instance;
		}

		#region 18.0 : AFFICHAGE PNG ALPHA
		public void DebutDessinChampImage(IDessinChamp iDessin)
		{
			m_UIClientImage.DebutDessinChampImage(iDessin);
		}

		public void FinDessinChampImage()
		{
			m_UIClientImage.FinDessinChampImage();
		}

		public void NotifieChangementSourceDessinChampImage()
		{
			m_UIClientImage.NotifieChangementSourceDessinChampImage();
		}

		public System.Windows.FrameworkElement GetFrameworkElementDessinChampImage()
		{
			// Returns the client area containing the Image, rather than the inner Image control.
			return m_UIClientImage;
		}
		#endregion
	} // WDImage
}
