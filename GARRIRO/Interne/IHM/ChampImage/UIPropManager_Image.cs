/*
 * Handles the value and image-mode properties of an image client and passes every other property
 * to the base manager. The mode is kept as an int and checked on assignment against the accepted
 * mode numbers. It is then turned into Stretch, alignment and a DPI scale on the Image control.
 * The mode is applied again in the constructor, on each assignment, and each time an image
 * finishes opening, because the "adapt" modes depend on the loaded bitmap's pixel size.
 */
using System.Windows;
using System.Windows.Media;
using GARRIRO.Interne.Constantes;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util.DiskFile;
using GARRIRO.Public.Core.Types;
using System.Windows.Media.Imaging;
using GARRIRO.Interne.Util;

namespace GARRIRO.Interne.IHM.ChampImage
{
	internal class UIPropManager_Image : UIPropManager
	{
		/// <summary>
		/// The client whose inner Image control is configured by the mode logic.
		/// </summary>
		private UIClientImage m_UIImage;

		public UIPropManager_Image(UIClientImage uiImage) : base(uiImage)
		{
			this.m_UIImage = uiImage;

			// Applies the default mode (imgNormal) before any value or mode is set; the field
			// initializer has already run at this point.
			__UpdateImageMode();

			// Les modes visuels sont différents selon la source chargée
			m_UIImage.ImageControl.ImageOpened += ImageControl_ImageOpened;
		}

		private void ImageControl_ImageOpened(object sender, System.Windows.RoutedEventArgs e)
		{
			__UpdateImageMode();
		}

		/// <summary>
		/// Retourne la propriété
		/// </summary>
		/// <param name="eProp"></param>
		/// <param name="outValue"></param>
		/// <returns></returns>
		protected override bool _vbTryGetPropriete(WDObjet.EPROPRIETE eProp, out WDObjet outValue)
		{
			switch (eProp)
			{
				case WDObjet.EPROPRIETE.PropValeur:
					// Returns the stored object itself, not a copy.
					outValue = this.m_UIImage.ValeurChampImage;
					return true;

				case WDObjet.EPROPRIETE.PropImageMode:
					outValue = new WDEntier(__nGetImageMode());
					return true;
			}

			return base._vbTryGetPropriete(eProp, out outValue);
		}

		/// <summary>
		/// Affecte la propriété
		/// </summary>
		/// <param name="eProp"></param>
		/// <param name="newValue"></param>
		protected override bool _vbTrySetPropriete(WDObjet.EPROPRIETE eProp, WDObjet newValue)
		{
			switch (eProp)
			{
				case WDObjet.EPROPRIETE.PropValeur:
					// The setter clones the unwrapped value and redraws the image.
					this.m_UIImage.ValeurChampImage = newValue.GetValeur();
					return true;

				case WDObjet.EPROPRIETE.PropImageMode:
					// An unaccepted mode raises a fatal error instead of returning false.
					this.__SetImageMode(newValue.GetInt());
					return true;
			}

			return base._vbTrySetPropriete(eProp, newValue);
		}

		#region IMAGE MODE

		/// <summary>
		/// Holds the full assigned value, alignment and flag bits included; defaults to imgNormal
		/// (1).
		/// </summary>
		private int m_nImageMode = (int) ChampImageConst.ImageMode.imgNormal;

		private int __nGetImageMode()
		{
			return m_nImageMode;
		}

		private void __SetImageMode(int nMode)
		{
			// Only the low 16 bits are checked, so alignment and flag bits never cause rejection;
			// for example 0x40006 masks to 6 (imgHomothetiqueCentre) and is accepted.
			ChampImageConst.ImageMode eMode = (ChampImageConst.ImageMode) (nMode & (int) ChampImageConst.ImageMode.imgMasqueMode);

			switch (eMode)
			{
				case ChampImageConst.ImageMode.imgNormal:
				case ChampImageConst.ImageMode.imgNormal55:
				case ChampImageConst.ImageMode.imgCentre:
				case ChampImageConst.ImageMode.imgCentre55:
				case ChampImageConst.ImageMode.imgHomothetique:
				case ChampImageConst.ImageMode.imgHomothetiqueCentre:
				case ChampImageConst.ImageMode.imgHomothetiqueLarge:
				case ChampImageConst.ImageMode.imgHomothetiqueCentreLarge:
				case ChampImageConst.ImageMode.imgEtire:
				case ChampImageConst.ImageMode.imgEtire55:
				case ChampImageConst.ImageMode.imgHC55:
				case ChampImageConst.ImageMode.imgAdapte:
				case ChampImageConst.ImageMode.imgAdapteCentre:
				case ChampImageConst.ImageMode.imgHomothetiqueSansAgrandissementCentre:
					break;
				default:
					// Modes such as imgRepete (4), imgMosaique55 (77) or imgModeSplash (100) are
					// rejected here, and m_nImageMode is not updated on this path.
					Erreur.ThrowFatal(ErreurCore.VALEUR_PROPRIETE_INVALIDE, nMode,
									  WDObjet.s_GetNomPropriete(WDObjet.EPROPRIETE.PropImageMode));
					return;
			}

			// The full value, flag bits included, is kept, so reading PropImageMode returns what was
			// set.
			m_nImageMode = nMode;

			__UpdateImageMode();
		}

		/// <summary>
		/// Applique les paramètres de modification d'image (mode d'affichage)
		/// </summary>
		private void __UpdateImageMode()
		{
			// Clears any scale left from a previous normal or centred mode, so the stretched modes
			// below start without a transform.
			m_UIImage.ImageControl.RenderTransform = null;
			m_UIImage.ImageControl.RenderTransformOrigin = new System.Windows.Point(0, 0);

			ChampImageConst.ImageMode _modeImage = (ChampImageConst.ImageMode) (m_nImageMode & (int) ChampImageConst.ImageMode.imgMasqueMode);
			// The centred variant keeps its alignment bits above the mask (0x50009), so it is
			// matched on the whole value; masked, it would run as imgAdapte.
			if (m_nImageMode == (int) ChampImageConst.ImageMode.imgHomothetiqueSansAgrandissementCentre)
				_modeImage = ChampImageConst.ImageMode.imgHomothetiqueSansAgrandissementCentre;
			switch (_modeImage)
			{
				case ChampImageConst.ImageMode.imgNormal:
				case ChampImageConst.ImageMode.imgNormal55:
					// Drawn at its pixel size, then scaled by the DPI factor from the top-left
					// corner.
					m_UIImage.ImageControl.Stretch = Stretch.None;
					m_UIImage.ImageControl.HorizontalAlignment = HorizontalAlignment.Left;
					m_UIImage.ImageControl.VerticalAlignment = VerticalAlignment.Top;
					m_UIImage.ImageControl.RenderTransform = new ScaleTransform()
					{ScaleX = DPI.dFacteurDPI2Exec, ScaleY = DPI.dFacteurDPI2Exec};
					m_UIImage.ImageControl.RenderTransformOrigin = new System.Windows.Point(0, 0);
					break;
				case ChampImageConst.ImageMode.imgCentre:
				case ChampImageConst.ImageMode.imgCentre55:
					m_UIImage.ImageControl.Stretch = Stretch.None;
					m_UIImage.ImageControl.HorizontalAlignment = HorizontalAlignment.Center;
					m_UIImage.ImageControl.VerticalAlignment = VerticalAlignment.Center;
					m_UIImage.ImageControl.RenderTransform = new ScaleTransform()
					{ScaleX = DPI.dFacteurDPI2Exec, ScaleY = DPI.dFacteurDPI2Exec};
					// Scaling about the centre keeps a centred picture centred after the DPI
					// scale.
					m_UIImage.ImageControl.RenderTransformOrigin = new System.Windows.Point(0.50, 0.50);
					break;
				case ChampImageConst.ImageMode.imgEtire:
				case ChampImageConst.ImageMode.imgEtire55:
					// Fills the whole area, so the aspect ratio is not kept.
					m_UIImage.ImageControl.Stretch = Stretch.Fill;
					m_UIImage.ImageControl.HorizontalAlignment = HorizontalAlignment.Left;
					m_UIImage.ImageControl.VerticalAlignment = VerticalAlignment.Top;
					break;
				case ChampImageConst.ImageMode.imgHomothetique:
					// Fits inside the area while keeping the aspect ratio.
					m_UIImage.ImageControl.Stretch = Stretch.Uniform;
					m_UIImage.ImageControl.HorizontalAlignment = HorizontalAlignment.Left;
					m_UIImage.ImageControl.VerticalAlignment = VerticalAlignment.Top;
					break;
				case ChampImageConst.ImageMode.imgHC55:
				case ChampImageConst.ImageMode.imgHomothetiqueCentre:
					m_UIImage.ImageControl.Stretch = Stretch.Uniform;
					m_UIImage.ImageControl.HorizontalAlignment = HorizontalAlignment.Center;
					m_UIImage.ImageControl.VerticalAlignment = VerticalAlignment.Center;
					break;
				case ChampImageConst.ImageMode.imgHomothetiqueLarge:
					// Covers the whole area while keeping the aspect ratio, cropping whatever
					// overflows.
					m_UIImage.ImageControl.Stretch = Stretch.UniformToFill;
					m_UIImage.ImageControl.HorizontalAlignment = HorizontalAlignment.Left;
					m_UIImage.ImageControl.VerticalAlignment = VerticalAlignment.Top;
					break;
				case ChampImageConst.ImageMode.imgHomothetiqueCentreLarge:
					m_UIImage.ImageControl.Stretch = Stretch.UniformToFill;
					m_UIImage.ImageControl.HorizontalAlignment = HorizontalAlignment.Center;
					m_UIImage.ImageControl.VerticalAlignment = VerticalAlignment.Center;
					break;
				case ChampImageConst.ImageMode.imgAdapte:
					// Depends on the bitmap already being loaded, which is why ImageOpened calls
					// the update again.
					__StretchHomothetiqueSansAgrandissement();
					m_UIImage.ImageControl.HorizontalAlignment = HorizontalAlignment.Left;
					m_UIImage.ImageControl.VerticalAlignment = VerticalAlignment.Top;
					break;
				case ChampImageConst.ImageMode.imgHomothetiqueSansAgrandissementCentre:
				case ChampImageConst.ImageMode.imgAdapteCentre:
					__StretchHomothetiqueSansAgrandissement();
					m_UIImage.ImageControl.HorizontalAlignment = HorizontalAlignment.Center;
					m_UIImage.ImageControl.VerticalAlignment = VerticalAlignment.Center;
					break;
				default:
					break;
			}
		}

		private void __StretchHomothetiqueSansAgrandissement()
		{
			// With no source, or a source that is not a BitmapImage, Stretch keeps whatever value
			// it had before.
			BitmapImage bitmapImage = m_UIImage.ImageControl.Source as BitmapImage;
			if (bitmapImage == null)
				return;

			// Example: an 800×600 bitmap in a 400×300 client gets Uniform and shrinks to fit,
			// while a 200×100 one gets None and keeps its size. Before the first layout
			// ActualWidth and ActualHeight are 0, so any non-empty bitmap gets Uniform.
			if (bitmapImage.PixelHeight > m_UIImage.ActualHeight ||
			    bitmapImage.PixelWidth > m_UIImage.ActualWidth)
				m_UIImage.ImageControl.Stretch = Stretch.Uniform;
			else
				m_UIImage.ImageControl.Stretch = Stretch.None;
		}

		#endregion
	}
}
