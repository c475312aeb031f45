/*
 * Shows one image, or one frame of a horizontal strip of state frames, chosen by the visual state
 * of the enclosing root field. The image is either drawn at its pixel size times the DPI factor or
 * stretched to the arranged size of the control. The BitmapSource setter builds a BitmapImage from
 * a binary buffer, a resource path or a disk path, and hooks its load events. A new source, a
 * changed state count, an arrange pass, a completed load and a state change of the root all call
 * __UpdateImageAffichee. That method hides the image until a bitmap has loaded and a size has been
 * arranged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
using GARRIRO.Interne.Util.DiskFile;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.ChampBouton
{
    public class UIImageCtrlEx : UserControl
    {
        public enum ModeAffichage
        {
            /// <summary>
            /// The frame keeps its pixel size times the DPI factor, and the control resizes itself
            /// to match.
            /// </summary>
            e100pc,
            /// <summary>
            /// The frame is scaled separately in X and Y to fill the arranged size, so its aspect
            /// ratio is not kept.
            /// </summary>
            eStretchConteneur
        }

        //-----------------------------------------------------------------------
        public UIImageCtrlEx(ModeAffichage eMode)
        {
            m_eModeAffichage = eMode;
            Canvas panel = new Canvas();

            UtilIHMCore.BindSizeToSource(panel, this);
            // The Image is the Canvas's only child and is placed by its RenderTransform rather
            // than by layout.
            panel.Children.Add(m_ImageAffichee);
            Content = panel;

            // The transforms must exist before any call to __UpdateImageAffichee, because that
            // method writes to them.
            __InitTransformImageEtatVisuel();
        }

        //-----------------------------------------------------------------------
        private void __InitTransformImageEtatVisuel()
        {
            TransformGroup transform = new TransformGroup();

            m_TransformCropEtatVisuel = new TranslateTransform();
            // The translate comes before the scale in the group, so the crop offset is in bitmap
            // pixels and the scale is applied to the frame once it has been moved to the origin.
            transform.Children.Add(m_TransformCropEtatVisuel);

            m_TransformScale = new ScaleTransform();
            // In stretch mode the scale stays at identity until __UpdateImageAffichee computes it
            // from the arranged size.
            if (m_eModeAffichage == ModeAffichage.e100pc)
            {
                m_TransformScale.ScaleX = GARRIRO.Interne.Util.DPI.dFacteurDPI2Exec;
                m_TransformScale.ScaleY = GARRIRO.Interne.Util.DPI.dFacteurDPI2Exec;
                m_TransformScale.CenterX = 0;
                m_TransformScale.CenterY = 0;
            }

            transform.Children.Add(m_TransformScale);
            m_ImageAffichee.RenderTransform = transform;
        }

        //-----------------------------------------------------------------------
        protected override Size ArrangeOverride(Size finalSize)
        {
            // Arrange runs many times. Detaching first keeps the handler from being added again on
            // each pass, or left attached to a former root after the control moves.
            if (m_ChampRoot != null)
            {
                m_ChampRoot.EtatVisuelChanged -= __OnEtatVisuelChanged;
            }
            m_ChampRoot = UtilIHMCore.GetUIChampRoot(this);
            if (m_ChampRoot != null)
            {
                m_ChampRoot.EtatVisuelChanged += __OnEtatVisuelChanged;
            }

            // The arranged size is stored here, and until the first arrange it stays Size.Empty,
            // which keeps the image hidden.
            m_stSize = base.ArrangeOverride(finalSize);
            __UpdateImageAffichee();
            return m_stSize;
        }

        //-----------------------------------------------------------------------
        private void __OnEtatVisuelChanged(IHMCoreConst.eEtatVisuel eAncienEtat, IHMCoreConst.eEtatVisuel eNouvelEtat)
        {
            __UpdateImageAffichee();
        }

        //-----------------------------------------------------------------------
        public int nNbEtats
        {
            get { return m_nNbEtats; }
            set
            {
                if (m_nNbEtats != value)
                {
                    m_nNbEtats = value;
                    __UpdateImageAffichee();
                }
            }
        }

        //-----------------------------------------------------------------------
        public int nNbEtapeAnimation { get; set; }

        //-----------------------------------------------------------------------
        public WDObjet BitmapSource
        {
            get { return m_ValeurAffectee; }
            set
            {
                // The raw value is kept for the getter and EstVide, even when no bitmap can be
                // built from it.
                m_ValeurAffectee = value;

                // Detaching from the old bitmap stops its late load events from changing
                // m_bImageLoaded or redrawing with the new one.
                if (m_BitmapSource != null)
                {
                    m_BitmapSource.ImageOpened -= m_BitmapSource_ImageOpened;
                    m_BitmapSource.ImageFailed -= m_BitmapSource_ImageFailed;
                    m_bImageLoaded = false;
                    m_BitmapSource = null;
                }

                BitmapImage image = null;
                if (value is WDBuffer)
                {
                    // A buffer is decoded from memory, and any exception from SetSource is caught,
                    // so the setter carries on with the BitmapImage as it stands.
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(value.GetDonneeBinaire());
                    image = new BitmapImage();
                    try
                    {
                        image.SetSource(ms);
                    }catch(Exception){}
                }
                else
                {
                    // Any other value is treated as a path: a resource is tried first, then a disk
                    // file. An empty path leaves image null, so the display is cleared.
                    string sChemin = value.GetString();
                    if (!string.IsNullOrEmpty(sChemin))
                    {
                        ContexteRessources iPUI = ContexteRessources.GEN_Instance;
                        if (iPUI.bRessourceExiste(sChemin))
                        {
                            image = new BitmapImage() {
                                                          CreateOptions = BitmapCreateOptions.BackgroundCreation
                            };
                            // A resource loads through UriSource, and its completion is reported
                            // through ImageOpened, which is hooked further down.
                            image.UriSource = iPUI.GetUriRessource(sChemin);
                        }
                        else
                        {
                            sChemin = DiskFile.s_NormaliseChemin(sChemin);
                            if (DiskFile.s_bFichierExiste(sChemin))
                            {
                                using (DiskFile dsk = new DiskFile())
                                {
                                    dsk.Ouvre(sChemin, DiskFile.eModeAcces.READ,
                                                                    DiskFile.eModePartage.DENYWRITE,
                                                                    DiskFile.eModeOuverture.OPEN);
                                    // BackgroundCreation is not used here because the file is
                                    // closed right after SetSource.
                                    image = new BitmapImage() { CreateOptions = BitmapCreateOptions.None };
                                    try
                                    {
                                        image.SetSource(dsk.FileStream);
                                    }catch(Exception){}
                                    dsk.Ferme();
                                }
                            }
                        }
                    }
                }

                m_BitmapSource = image;
                if (m_BitmapSource != null)
                {
                    m_BitmapSource.ImageOpened += m_BitmapSource_ImageOpened;
                    m_BitmapSource.ImageFailed += m_BitmapSource_ImageFailed;
                }
                // m_bImageLoaded is false at this point, so this call clears the display until
                // ImageOpened fires.
                __UpdateImageAffichee();
            }
        }

        //-----------------------------------------------------------------------
        public bool EstVide
        {
            get { return m_ValeurAffectee == null || string.IsNullOrEmpty(m_ValeurAffectee.GetString()); }
        }

        //-----------------------------------------------------------------------
        void m_BitmapSource_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // No redraw is needed, since nothing is displayed while the flag is false.
            m_bImageLoaded = false;
        }

        //-----------------------------------------------------------------------
        void m_BitmapSource_ImageOpened(object sender, RoutedEventArgs e)
        {
            m_bImageLoaded = true;
            __UpdateImageAffichee();
        }

        //-----------------------------------------------------------------------
        private void __UpdateImageAffichee()
        {
            // Each of the three conditions alone hides the image.
            if ((m_BitmapSource == null) || !m_bImageLoaded || m_stSize == Size.Empty)
            {
                m_ImageAffichee.Source = null;
                return;
            }

            Rect rectCrop = __GetRectCropSelonEtat();
            // Example: a 300x100 strip with 3 states in state 2 gives a crop of (200,0,100,100),
            // and translating by -200 puts that frame at x 0.
            m_TransformCropEtatVisuel.X = -rectCrop.X;
            m_TransformCropEtatVisuel.Y = -rectCrop.Y;
            if (m_eModeAffichage == ModeAffichage.eStretchConteneur)
            {
                // Example: an arranged size of 50x80 with a 100x100 frame gives ScaleX 0.5 and
                // ScaleY 0.8.
                m_TransformScale.ScaleX = m_stSize.Width / rectCrop.Width;
                m_TransformScale.ScaleY = m_stSize.Height / rectCrop.Height;
                m_TransformScale.CenterX = 0;
                m_TransformScale.CenterY = 0;
            }

            // The clip is in the image's own pixel coordinates, before the transforms, and it
            // hides the neighbouring frames.
            m_ImageAffichee.Clip = new RectangleGeometry() { Rect = rectCrop };
            if(m_eModeAffichage == ModeAffichage.e100pc)
            {
                // Setting Width and Height invalidates layout, so another arrange pass and redraw
                // follow.
                this.Width = rectCrop.Width * GARRIRO.Interne.Util.DPI.dFacteurDPI2Exec;
                this.Height = rectCrop.Height * GARRIRO.Interne.Util.DPI.dFacteurDPI2Exec;
            }
            m_ImageAffichee.Source = m_BitmapSource;
        }

        //-----------------------------------------------------------------------
        private Rect __GetRectCropSelonEtat()
        {
            // A count of 0 or below is also shown as one frame, the whole bitmap.
            if (nNbEtats <= 1)
            {
                return new Rect(0, 0, m_BitmapSource.PixelWidth, m_BitmapSource.PixelHeight);
            }

            int nw = 0, nh = 0;
            nh = m_BitmapSource.PixelHeight;
            if (nNbEtapeAnimation > 1)
            {
                // Animation steps only split the height, and since Y is always 0 only the top row
                // of frames is shown.
                nh = nh / nNbEtapeAnimation;
            }

            // This is integer division. Example: 301 pixels over 3 states gives 100, and the last
            // pixel column is never shown.
            nw = m_BitmapSource.PixelWidth / nNbEtats;

            // With no root found, the first frame is used.
            int nx = (m_ChampRoot != null ? (int)m_ChampRoot.EtatVisuel : 0) * nw;
            return new Rect(nx, 0d, nw, nh);
        }

        //-----------------------------------------------------------------------
        private ModeAffichage m_eModeAffichage;
        /// <summary>
        /// The root is resolved again on each arrange, and its EtatVisuel selects the frame.
        /// </summary>
        private IUIControl m_ChampRoot;
        private TranslateTransform m_TransformCropEtatVisuel;
        private ScaleTransform m_TransformScale;

        private Image m_ImageAffichee = new Image();
        private Size m_stSize = Size.Empty;
        private int m_nNbEtats = 1;

        private BitmapImage m_BitmapSource;
        private WDObjet m_ValeurAffectee;
        /// <summary>
        /// Only ImageOpened sets this to true.
        /// </summary>
        private bool m_bImageLoaded = false;
    }
}
