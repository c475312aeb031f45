/*
 * Exposes the drawing functions as static entry points that turn their WDObjet arguments into
 * image controls and forward them to the current DrawingSurface. GEN_DDebutDessin selects the
 * target image; point, line and rectangle calls then draw on it, GEN_DStylo sets the shared pen,
 * and GEN_DFinDessin ends drawing on one image or on all of them. The start, end, point, line and
 * rectangle functions wrap their work in an AutoNotifieFonctionWL that is disposed in finally. The
 * hue, saturation and lightness functions run AdjustImage on the UI thread and send it there
 * through SmartDispatch when they are called from another thread.
 */
using System;
using GARRIRO.Public.Core.Types;
using static GARRIRO.Public.Core.Contexte.ContexteExecution;
using GARRIRO.Public.IHM.ChampImage;
using GARRIRO.Imaging.Effects;
using GARRIRO.Interne.IHM.IHMCore;
using GARRIRO.Interne.Util;
namespace GARRIRO.Public.WL.Dessin;

public static class APIDessin
{
    public static WDBooleen GEN_DDebutDessin(WDObjet champ, int nOptions = 0)
    {
        // The notification is created before the try and disposed in finally, so it is also
        // released on the early False return and on exceptions.
        AutoNotifieFonctionWL notification = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.dDebutDessin, false);
        try
        {
            WDImage wDImage = UtilIHMCore.s_WDObjet2Champ(champ, typeof(WDImage)) as WDImage;
            if (wDImage == null)
            {
                // An argument that is not an image is reported as False instead of raising.
                return WDBooleen.False;
            }
            DrawingSurface surface = DrawingSurface.GetInstance();
            // GetInstance yields null when the current context is of another type; that case goes
            // to Throw.IfNull instead of being drawn on.
            Throw.IfNull(surface);
            // nOptions passes through as DrawOptions bits: 1 keeps an existing surface and 2 makes
            // it visible.
            surface.DrawImage(wDImage, nOptions);
            return WDBooleen.True;
        }
        finally
        {
            if (notification != null)
            {
                ((IDisposable)notification).Dispose();
            }
        }
    }

    public static void GEN_DFinDessin(WDObjet champ = null)
    {
        AutoNotifieFonctionWL notification = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.dFinDessin, false);
        try
        {
            // A null argument, or one that is not an image, leaves wDImage null, and drawing then
            // ends on every image.
            WDImage wDImage = champ != null ? UtilIHMCore.s_WDObjet2Champ(champ, typeof(WDImage)) as WDImage : null;
            DrawingSurface surface = DrawingSurface.GetInstance();
            Throw.IfNull(surface);
            if (wDImage != null)
            {
                surface.RemoveImage(wDImage);
            }
            else
            {
                surface.RemoveAllImages();
            }
        }
        finally
        {
            if (notification != null)
            {
                ((IDisposable)notification).Dispose();
            }
        }
    }

    /// <summary>
    /// The default colour is the sentinel that makes DrawingSurface use the pen from GEN_DStylo;
    /// the uint cast keeps the bit pattern, so the int comparison there still matches.
    /// </summary>
    public static void GEN_DPoint(
      int nX,
      int nY,
      int couleur = -72498978,
      int opacite = 255)
    {
        AutoNotifieFonctionWL notification = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.dPoint, false);
        try
        {
            DrawingSurface surface = DrawingSurface.GetInstance();
            Throw.IfNull(surface);
            surface.DrawPoint(nX, nY, (uint)couleur, opacite);
        }
        finally
        {
            if (notification != null)
            {
                ((IDisposable)notification).Dispose();
            }
        }
    }

    /// <summary>
    /// The width defaults to 1; an explicit colour draws opaque whatever the pen's opacity is.
    /// </summary>
    public static void GEN_DLigne(
      int nX1,
      int nY1,
      int nX2,
      int nY2,
      int couleur = -72498978,
      int nEpaisseur = 1)
    {
        AutoNotifieFonctionWL notification = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.dLigne, false);
        try
        {
            DrawingSurface surface = DrawingSurface.GetInstance();
            Throw.IfNull(surface);
            surface.DrawLine(nX1, nY1, nX2, nY2, (uint)couleur, nEpaisseur);
        }
        finally
        {
            if (notification != null)
            {
                ((IDisposable)notification).Dispose();
            }
        }
    }

    public static void GEN_DRectangle(
      int nX1,
      int nY1,
      int nX2,
      int nY2,
      int nCouleurFond = -72498978,
      int nCouleurTrait = -72498978)
    {
        AutoNotifieFonctionWL notification = new AutoNotifieFonctionWL(GARRIRO.MSG.WL.dRectangle, false);
        try
        {
            DrawingSurface surface = DrawingSurface.GetInstance();
            Throw.IfNull(surface);
            // The corners are normalised: (10,20) and (4,5) give x 4, y 5, width 6 and height 15.
            int nX3 = Math.Min(nX1, nX2);
            int nY3 = Math.Min(nY1, nY2);
            int nWidth = Math.Abs(nX1 - nX2);
            int nHeight = Math.Abs(nY1 - nY2);
            surface.DrawRectangle(nX3, nY3, nWidth, nHeight, (uint)nCouleurFond, (uint)nCouleurTrait);
        }
        finally
        {
            if (notification != null)
            {
                ((IDisposable)notification).Dispose();
            }
        }
    }

    public static void GEN_DStylo(
      int nCouleur,
      int nStyleTrait = 0,
      int nLargeurTrait = 1,
      int nOpacite = 255)
    {
        DrawingSurface surface = DrawingSurface.GetInstance();
        Throw.IfNull(surface);
        // Changes only the shared pen, which affects later calls that pass the sentinel colour.
        surface.SetStyle((uint)nCouleur, nStyleTrait, nLargeurTrait, nOpacite);
    }

    private static void AdjustImage(
      WDObjet imageOrigine,
      int variationT,
      int variationS,
      int variationL,
      WDObjet imageDestination = null)
    {
        // Returns without effect when the source is not an image, or when a destination is given
        // but is not an image.
        WDImage source = UtilIHMCore.s_WDObjet2Champ(imageOrigine, typeof(WDImage)) as WDImage;
        if (source == null)
        {
            return;
        }
        WDImage destination = null;
        if (imageDestination != null)
        {
            destination = UtilIHMCore.s_WDObjet2Champ(imageDestination, typeof(WDImage)) as WDImage;
            if (destination == null)
            {
                return;
            }
        }
        DrawingSurface surface = DrawingSurface.GetInstance();
        Throw.IfNull(surface);
        // A null destination means the source is adjusted in place.
        surface.AdjustHsl(source, variationT, variationS, variationL, destination);
    }

    public static void GEN_DModifieTSL(
      WDObjet ImageOrigine,
      int nVariationT,
      int nVariationS,
      int nVariationL,
      WDObjet ImageDestination = null)
    {
        // Runs directly on the UI thread; otherwise AdjustImage is sent there with its arguments
        // boxed in the order of the delegate's parameters.
        if (UtilCore.bDansThreadUI())
        {
            AdjustImage(ImageOrigine, nVariationT, nVariationS, nVariationL, ImageDestination);
        }
        else
        {
            SmartDispatch.s_ExecuteDansThreadUI(new ImageAdjustDelegate(AdjustImage), new object[] { ImageOrigine, nVariationT, nVariationS, nVariationL, ImageDestination });
        }
    }

    public static void GEN_DModifieTeinte(
      WDObjet ImageOrigine,
      int nVariationT,
      WDObjet ImageDestination = null)
    {
        if (UtilCore.bDansThreadUI())
        {
            // Hue only: the saturation and lightness variations are 0.
            AdjustImage(ImageOrigine, nVariationT, 0, 0, ImageDestination);
        }
        else
        {
            SmartDispatch.s_ExecuteDansThreadUI(new ImageAdjustDelegate(AdjustImage), new object[] { ImageOrigine, nVariationT, 0, 0, ImageDestination });
        }
    }

    public static void GEN_DModifieSaturation(
      WDObjet ImageOrigine,
      int nVariationS,
      WDObjet ImageDestination = null)
    {
        if (UtilCore.bDansThreadUI())
        {
            // Saturation only: the hue and lightness variations are 0.
            AdjustImage(ImageOrigine, 0, nVariationS, 0, ImageDestination);
        }
        else
        {
            SmartDispatch.s_ExecuteDansThreadUI(new ImageAdjustDelegate(AdjustImage), new object[] { ImageOrigine, 0, nVariationS, 0, ImageDestination });
        }
    }

    public static void GEN_DModifieLuminosite(
      WDObjet ImageOrigine,
      int nVariationL,
      WDObjet ImageDestination = null)
    {
        if (UtilCore.bDansThreadUI())
        {
            // Lightness only: the hue and saturation variations are 0.
            AdjustImage(ImageOrigine, 0, 0, nVariationL, ImageDestination);
        }
        else
        {
            SmartDispatch.s_ExecuteDansThreadUI(new ImageAdjustDelegate(AdjustImage), new object[] { ImageOrigine, 0, 0, nVariationL, ImageDestination });
        }
    }

    /// <summary>
    /// Has the same signature as AdjustImage so it can wrap it for SmartDispatch; the argument
    /// arrays above follow this parameter order.
    /// </summary>
    private delegate void ImageAdjustDelegate(
      WDObjet ImageOrigine,
      int nVariationT,
      int nVariationS,
      int nVariationL,
      WDObjet ImageDestination = null);
}
