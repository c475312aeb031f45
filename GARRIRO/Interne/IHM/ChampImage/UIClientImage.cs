/*
 * Client area of an image field: a transparent Grid catches taps and holds an Image that ignores
 * hit tests. A value assigned through ValeurChampImage is shown on the UI thread, either decoded
 * from a binary buffer or taken as a name that is looked up first as an application resource and
 * then as a normalized disk path. While an IDessinChamp is attached between DebutDessinChampImage
 * and FinDessinChampImage, assigned values are only stored and the drawer's Source is shown
 * instead. When the drawer is detached, the stored value is loaded again.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.Core.ObjetAPCode;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.IHM.ChampALibelle;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.DiskFile;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;
using Microsoft.Phone.Controls;

namespace GARRIRO.Interne.IHM.ChampImage
{
	/// <summary>
	/// UI de base des champs
	/// </summary>
	internal class UIClientImage : UIClientBase
	{
		/// <summary>
		/// Starts as an empty string, so until a value is assigned the empty-name branch leaves the
		/// Image without a source.
		/// </summary>
		private WDObjet m_ValeurAffectee = new WDChaine("");

		private UIPropManager_Image m_UIPropManager;
		private IDessinChamp m_IDessinChamp;
		private System.Windows.Controls.Image m_Image;
		private System.Windows.Controls.Grid m_CaptureClic;

		static UIClientImage()
		{
			// Registering the type with TiltEffect lets the tilt feedback, enabled later for the
			// click family, apply to instances of this control.
			TiltEffect.TiltableItems.Add(typeof(UIClientImage));
		}

		public System.Windows.Controls.Image ImageControl
		{
			get { return m_Image; }
		}

		public UIClientImage()
		{
			m_Image = new System.Windows.Controls.Image();
			m_Image.IsHitTestVisible = false;
			this.HorizontalContentAlignment = HorizontalAlignment.Stretch;
			this.VerticalContentAlignment = VerticalAlignment.Stretch;

			m_UIPropManager = new UIPropManager_Image(this);

			m_CaptureClic = new System.Windows.Controls.Grid();
			m_CaptureClic.IsHitTestVisible = true;
			// A fully transparent brush rather than no background, so the whole Grid area still
			// receives taps while the Image itself ignores them.
			m_CaptureClic.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 255, 255, 255));

			m_CaptureClic.Children.Add(m_Image);
			this.Content = m_CaptureClic;
		}

		/************************************************************************************/
		/************************************************************************************/

		public override void  ActiveFamilleEvenement(IHMCore.FAMILLEEVENT eFamille)
		{
			switch (eFamille)
			{
				case IHMCore.FAMILLEEVENT.EvtClic:
					{
						TiltEffect.SetIsTiltEnabled(this, true);
						// The EvtClic family turns on both the tilt feedback and the click, which
						// runs the field's click code (TRT_CLIC).
						this.EmuleClicEvent += this.UIImage_OnClic;
						break;
					}

				case IHMCore.FAMILLEEVENT.EvtSouris:
					// Activation des évènements souris
					this._ActiveEvenementSouris();
					break;
			}
		}

		public override void UpdateLayoutContenuZoneCliente()
		{
			base.UpdateLayoutContenuZoneCliente();

			// An attached drawer is told about every relayout so it can redraw at the new size.
			if (m_IDessinChamp != null)
				m_IDessinChamp.OnUpdateLayout();
		}

		/************************************************************************************/
		/************************************************************************************/

		private void UIImage_OnClic(object sender, MouseButtonEventArgs e)
		{
			this.ChampWD.Execute(TypePCODE.TRT_CLIC);
		}

		public override FrameworkElement MainControl
		{
			get { return m_Image; }
		}

		protected override UIPropManagerBase _UIPropManager
		{
			get { return m_UIPropManager; }
		}

		public WDObjet ValeurChampImage
		{
			get { return m_ValeurAffectee; }
			set
			{
				// The value is stored through Clone() and then immediately shown again.
				this.m_ValeurAffectee = value.Clone();
				__OnChangeValeurAffectee();
			}
		}

		private void __OnChangeValeurAffectee()
		{
			// While a drawer is attached, the value is only stored; FinDessinChampImage shows it
			// once the drawer is released.
			if (m_IDessinChamp != null)
				return;

			// Creating a BitmapImage and setting Source must happen on the UI thread, whichever
			// thread assigned the value.
			SmartDispatch.s_DansThreadUI(() =>
			{
				if (this.m_ValeurAffectee is WDBuffer)
				{
					MemoryStream _memoryStream = new MemoryStream(this.m_ValeurAffectee.GetDonneeBinaire());
					BitmapImage bmpImg = new BitmapImage();
					try
					{
						// Undecodable bytes are ignored; the empty BitmapImage is still assigned,
						// so the previous picture disappears.
						bmpImg.SetSource(_memoryStream);
					}
					catch (Exception)
					{
					}

					ImageControl.Source = bmpImg;
				}
				else
				{
					string sFichierImage = this.m_ValeurAffectee.GetString();

					if (string.IsNullOrEmpty(sFichierImage))
					{
						ImageControl.Source = null;
						return;
					}

					BitmapSource _bmp = null;

					ContexteRessources contexteSite = ContexteRessources.GEN_Instance;

					// An application resource takes precedence over a disk file of the same name;
					// if neither exists, _bmp stays null and the image is cleared.
					if (contexteSite.bRessourceExiste(sFichierImage))
					{
						_bmp = new BitmapImage(contexteSite.GetUriRessource(sFichierImage));
					}
					else
					{
						// Normalise le chemin
						sFichierImage = DiskFile.s_NormaliseChemin(sFichierImage);

						// Si le fichier exite
						if (DiskFile.s_bFichierExiste(sFichierImage))
						{
							using (var fichierImage = new DiskFile())
							{
								fichierImage.Ouvre(sFichierImage, DiskFile.eModeAcces.READ,
								                   DiskFile.eModePartage.DENYNONE);

								_bmp = new BitmapImage();
								try
								{
									// An unreadable file leaves an empty bitmap, which is still
									// assigned below.
									_bmp.SetSource(fichierImage.FileStream);
								}
								catch (Exception)
								{
									// Image illisible => pas d'image
								}

								// Fermeture du fichier
								fichierImage.Ferme();
							}
						}
					}

					ImageControl.Source = _bmp;
				}
			});
		}

		/// <summary>
		/// Début du dessin de l'image du champ
		/// </summary>
		/// <param name="iDessin"></param>
		public void DebutDessinChampImage(IDessinChamp iDessin)
		{
			m_IDessinChamp = iDessin;

			// NB. : si la source est directement disponible, on l'applique tout de suite
			// (cas des polices d'icône, par exemple, non disponibles pour les autres types de dessins)
			if (iDessin.bSourceValide())
				SmartDispatch.s_DansThreadUI(() => { m_Image.Source = iDessin.Source; });
		}

		/// <summary>
		/// Fin du dessin de l'image du champ
		/// </summary>
		public void FinDessinChampImage()
		{
			if (m_IDessinChamp == null)
				return;
			m_IDessinChamp = null;
			// Calling this without an attached drawer does nothing; otherwise the stored value is
			// displayed again.
			__OnChangeValeurAffectee();
		}

		/// <summary>
		/// Notifie au champ que sa source a changé
		/// </summary>
		public void NotifieChangementSourceDessinChampImage()
		{
			// Ignored when no drawer is attached or its source is not valid yet.
			if (m_IDessinChamp != null && m_IDessinChamp.bSourceValide())
				m_Image.Source = m_IDessinChamp.Source;
		}
	}
}
